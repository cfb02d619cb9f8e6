using System;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// A 4-byte buffer read as one int in machine byte order (a C union of the bytes and the value),
	/// one buffer a thread.
	/// </summary>
	public static class inti
	{
		[ThreadStatic]
		private static byte[] s_initial;

		public static byte[] initial
		{
			get
			{
				if (s_initial == null)
				{
					s_initial = new byte[4];
				}
				return s_initial;
			}
		}

		public static int value
		{
			get { return BitConverter.ToInt32(initial, 0); }
			set { Array.Copy(BitConverter.GetBytes(value), initial, 4); }
		}
	}
}
