using System;

namespace lib.streaming
{
	/// <summary>A message a DataMessageSocketReader received: its subject and its bytes (null when the socket closed).</summary>
	public class DataMessageSocketReaderEventArgs : EventArgs
	{
		public int subject;
		public byte[] content;

		public DataMessageSocketReaderEventArgs(int a_subject, byte[] a_content)
		{
			subject = a_subject;
			content = a_content;
		}
	}
}
