using System;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Joins encoded parts of a feed message.</summary>
	public static class ByteArrayExtension
	{
		/// <summary>A new array of a_first followed by a_second.</summary>
		public static byte[] AddRangeF(this byte[] a_first, byte[] a_second)
		{
			byte[] l_all = new byte[a_first.Length + a_second.Length];
			Array.Copy(a_first, l_all, a_first.Length);
			Array.Copy(a_second, 0, l_all, a_first.Length, a_second.Length);
			return l_all;
		}
	}
}
