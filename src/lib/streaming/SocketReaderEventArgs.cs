using System;

namespace lib.streaming
{
	/// <summary>The bytes a socket reader received (null when the socket closed).</summary>
	public class SocketReaderEventArgs : EventArgs
	{
		public byte[] message;

		/// <summary>The message as a queue of one (null when the socket closed).</summary>
		public lib.streaming.message.MessageQueue data;

		public SocketReaderEventArgs(byte[] a_message)
		{
			message = a_message;
			if (a_message != null)
			{
				data = new lib.streaming.message.MessageQueue();
				data.enqueue(a_message);
			}
		}
	}
}
