using System.Text;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Text of the feed's text lines: one byte a character (their lengths count both), Latin-1.</summary>
	public class BlockUtility
	{
		private static readonly Encoding s_encoding = Encoding.GetEncoding(28591);

		public static string ByteArray2String(byte[] a_bytes)
		{
			return s_encoding.GetString(a_bytes);
		}

		public static byte[] String2ByteArray(string a_text)
		{
			return s_encoding.GetBytes(a_text);
		}
	}
}
