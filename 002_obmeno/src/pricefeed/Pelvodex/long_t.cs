using System;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// A 8-byte buffer read as one long in machine byte order (a C union of the bytes and the value),
	/// one buffer a thread.
	/// </summary>
	public static class long_t
	{
		[ThreadStatic]
		private static byte[] s_initial;

		public static byte[] initial
		{
			get
			{
				if (s_initial == null)
				{
					s_initial = new byte[8];
				}
				return s_initial;
			}
		}

		public static long value
		{
			get { return BitConverter.ToInt64(initial, 0); }
			set { Array.Copy(BitConverter.GetBytes(value), initial, 8); }
		}
	}
}
