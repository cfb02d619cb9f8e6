using System;
using System.Text;

namespace lib.streaming
{
	/// <summary>A message a HeaderMessageSocketReader received (content null when the socket closed).</summary>
	public class HeaderMessageSocketReaderEventArgs : EventArgs
	{
		public int subject;
		public HeaderMessageType type;
		public byte[] content;

		public HeaderMessageSocketReaderEventArgs(int a_subject, HeaderMessageType a_type, byte[] a_content)
		{
			subject = a_subject;
			type = a_type;
			content = a_content;
		}

		/// <summary>The body as text.</summary>
		public string getString()
		{
			return content == null ? null : Encoding.UTF8.GetString(content);
		}
	}
}
