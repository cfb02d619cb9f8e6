using System.ComponentModel;

namespace lib.streaming
{
	/// <summary>
	/// Takes the bytes of a SocketConnector as they come, unframed: each read of the socket is one message
	/// (set it as the connector's socketReader; the connector then also sends its messages unframed).
	/// </summary>
	public class RawMessageSocketReader : Component
	{
		public event SocketReaderEventHandler MessageReceived;
		public event SocketReaderEventHandler SocketDisconnected;

		public RawMessageSocketReader()
		{
		}

		public RawMessageSocketReader(IContainer a_container)
		{
			a_container.Add(this);
		}

		internal void raiseMessageReceived(byte[] a_message)
		{
			if (MessageReceived != null)
			{
				MessageReceived(this, new SocketReaderEventArgs(a_message));
			}
		}

		internal void raiseSocketDisconnected()
		{
			if (SocketDisconnected != null)
			{
				SocketDisconnected(this, new SocketReaderEventArgs(null));
			}
		}
	}
}
