using System.ComponentModel;
using System.Net.Sockets;
using System.Threading;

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

		private Socket m_socket;

		/// <summary>A reader of an accepted socket (StartListening reads it).</summary>
		public RawMessageSocketReader(Socket a_socket)
		{
			m_socket = a_socket;
		}

		/// <summary>Reads the socket on a thread of its own until it closes: each read is one message.</summary>
		public void StartListening()
		{
			Socket l_socket = m_socket;
			Thread l_thread = new Thread(delegate ()
			{
				byte[] l_buffer = new byte[8192];
				try
				{
					int l_count;
					while ((l_count = l_socket.Receive(l_buffer)) > 0)
					{
						byte[] l_message = new byte[l_count];
						System.Array.Copy(l_buffer, l_message, l_count);
						raiseMessageReceived(l_message);
					}
				}
				catch (SocketException)
				{
				}
				catch (System.ObjectDisposedException)
				{
				}
				raiseSocketDisconnected();
			});
			l_thread.IsBackground = true;
			l_thread.Start();
		}
	}
}
