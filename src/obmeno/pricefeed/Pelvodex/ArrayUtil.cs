using System;
using System.Text;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// Byte array helpers of the feed's message codec, and the read cursor over an indexed table body:
	/// a two-byte entry count, then per entry a four-byte index and a value of fixed width.
	/// The cursor is kept per thread, as the readers run on the worker threads of the feed.
	/// </summary>
	public class ArrayUtil
	{
		#region Cursor
		[ThreadStatic]
		private static byte[] s_buf;
		[ThreadStatic]
		private static int s_pos;
		[ThreadStatic]
		private static int s_left;
		[ThreadStatic]
		private static int s_width;

		/// <summary>Sets the cursor on a_buf at a_offset, where the entry count stands; a_width is the byte width of one value.</summary>
		public static void setBufOffset(byte[] a_buf, int a_offset, int a_width)
		{
			s_buf = a_buf;
			s_width = a_width;
			s_left = 0;
			s_pos = a_offset;
			if (a_buf != null && a_offset + sizeof(ushort) <= a_buf.Length)
			{
				s_left = BitConverter.ToUInt16(a_buf, a_offset);
				s_pos = a_offset + sizeof(ushort);
			}
		}

		/// <summary>Reads the index of the next entry; false when no entry is left or the body ends.</summary>
		public static bool getIdx(out int a_idx)
		{
			a_idx = 0;
			if (s_buf == null || s_left <= 0 || s_pos + sizeof(int) > s_buf.Length)
			{
				return false;
			}
			a_idx = BitConverter.ToInt32(s_buf, s_pos);
			s_pos += sizeof(int);
			s_left--;
			return true;
		}

		/// <summary>Gives the position of the value of the entry just read and moves past it.</summary>
		public static int getNextArrayPtr()
		{
			int l_ptr = s_pos;
			s_pos += s_width;
			return l_ptr;
		}
		#endregion

		#region Copy
		/// <summary>Copies a_src into a_dst at a_offset and moves a_offset past it.</summary>
		public static void copy(ref byte[] a_dst, byte[] a_src, ref int a_offset)
		{
			Array.Copy(a_src, 0, a_dst, a_offset, a_src.Length);
			a_offset += a_src.Length;
		}

		/// <summary>Copies a_len signed bytes of a_src into a_dst at a_offset and moves a_offset past them.</summary>
		public static void copy(byte[] a_dst, sbyte[] a_src, ref int a_offset, int a_len)
		{
			Buffer.BlockCopy(a_src, 0, a_dst, a_offset, a_len);
			a_offset += a_len;
		}

		/// <summary>Copies a_src to the start of a_dst.</summary>
		public static void copy(byte[] a_dst, byte[] a_src)
		{
			copy(a_dst, a_src, 0);
		}

		/// <summary>Copies a_src into a_dst at a_offset.</summary>
		public static void copy(byte[] a_dst, byte[] a_src, int a_offset)
		{
			Array.Copy(a_src, 0, a_dst, a_offset, a_src.Length);
		}

		/// <summary>The bytes as two hex digits each, the form the text streams show a body in.</summary>
		public static string convertByteArray2String(ref byte[] a_bytes)
		{
			if (a_bytes == null)
			{
				return "";
			}
			StringBuilder l_sb = new StringBuilder(a_bytes.Length * 2);
			foreach (byte l_b in a_bytes)
			{
				l_sb.Append(l_b.ToString("X2"));
			}
			return l_sb.ToString();
		}
		#endregion
	}
}
