using System;
using System.Text;

namespace lib.streaming
{
	/// <summary>
	/// One message of the header protocol: a 9-byte header (the type byte, the subject and the body
	/// length, both 4-byte little-endian ints) and the body, UTF-8 text for TYPE_STRING.
	/// </summary>
	public class HeaderMessage
	{
		public const int HEADER_LENGTH = 9;

		public HeaderMessageType type;
		public int subject;
		public string body = "";
		public byte[] data;

		public HeaderMessage(HeaderMessageType a_type)
		{
			type = a_type;
		}

		/// <summary>The body as sent: the text's UTF-8 bytes, or the binary data.</summary>
		public byte[] getContent()
		{
			if (type == HeaderMessageType.TYPE_STRING)
			{
				return Encoding.UTF8.GetBytes(body == null ? "" : body);
			}
			return data == null ? new byte[0] : data;
		}

		/// <summary>The message with its header, ready for the socket.</summary>
		public byte[] toBytes()
		{
			byte[] l_content = getContent();
			byte[] l_bytes = new byte[HEADER_LENGTH + l_content.Length];
			l_bytes[0] = (byte)type;
			Array.Copy(BitConverter.GetBytes(subject), 0, l_bytes, 1, 4);
			Array.Copy(BitConverter.GetBytes(l_content.Length), 0, l_bytes, 5, 4);
			Array.Copy(l_content, 0, l_bytes, HEADER_LENGTH, l_content.Length);
			return l_bytes;
		}
	}
}
