namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// A 8-byte buffer read as one long in machine byte order (a C union of the bytes and the value),
	/// one buffer a thread.
	/// </summary>
	public static class long_t
	{
		private static readonly UnionBuffer s_buffer = new UnionBuffer(8);

		public static byte[] initial
		{
			get { return s_buffer.initial; }
		}

		public static long value
		{
			get { return s_buffer.longValue; }
			set { s_buffer.longValue = value; }
		}
	}
}
