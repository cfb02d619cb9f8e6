using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Payload helpers of the feed's messages: parts of a body, and the XML bodies (news) as text.</summary>
	public class SolaceUtils
	{
		/// <summary>Most bytes of one message payload (a segment of a long one). No file gives the value: the project's own.</summary>
		public const int MAX_PAYLOAD = 65536;

		/// <summary>a_len bytes of a_buf from a_offset.</summary>
		public static byte[] GetSubBuf(byte[] a_buf, int a_offset, int a_len)
		{
			byte[] l_sub = new byte[a_len];
			Array.Copy(a_buf, a_offset, l_sub, 0, a_len);
			return l_sub;
		}

		/// <summary>The same, for a length given as a two-byte count.</summary>
		public static byte[] GetSubBufUInt16(byte[] a_buf, int a_offset, int a_len)
		{
			return GetSubBuf(a_buf, a_offset, (ushort)a_len);
		}

		/// <summary>The bytes as UTF-8 text, up to a terminating zero.</summary>
		public static string asString(byte[] a_bytes)
		{
			string l_text = Encoding.UTF8.GetString(a_bytes);
			int l_end = l_text.IndexOf('\0');
			return l_end < 0 ? l_text : l_text.Substring(0, l_end);
		}

		/// <summary>Reads an object of type T from its XML text.</summary>
		public static T FromXml<T>(string a_xml)
		{
			XmlSerializer l_serializer = new XmlSerializer(typeof(T));
			using (StringReader l_reader = new StringReader(a_xml))
			{
				return (T)l_serializer.Deserialize(l_reader);
			}
		}

		/// <summary>Writes the object as XML text, without the XML declaration when a_omitDeclare.</summary>
		public static string SerializeToString(object a_obj, bool a_omitDeclare)
		{
			XmlSerializer l_serializer = new XmlSerializer(a_obj.GetType());
			XmlWriterSettings l_settings = new XmlWriterSettings();
			l_settings.OmitXmlDeclaration = a_omitDeclare;
			StringBuilder l_sb = new StringBuilder();
			using (XmlWriter l_writer = XmlWriter.Create(l_sb, l_settings))
			{
				l_serializer.Serialize(l_writer, a_obj);
			}
			return l_sb.ToString();
		}
	}
}
