using System;

namespace lib.streaming
{
	/// <summary>The bytes a socket reader received (null when the socket closed).</summary>
	public class SocketReaderEventArgs : EventArgs
	{
		public byte[] message;

		public SocketReaderEventArgs(byte[] a_message)
		{
			message = a_message;
		}
	}
}
