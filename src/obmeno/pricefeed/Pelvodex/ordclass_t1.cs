namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// A 4-byte buffer read as one int in machine byte order (a C union of the bytes and the value),
	/// one buffer a thread.
	/// </summary>
	public static class ordclass_t1
	{
		private static readonly UnionBuffer s_buffer = new UnionBuffer(4);

		public static byte[] initial
		{
			get { return s_buffer.initial; }
		}

		public static int theValue
		{
			get { return s_buffer.intValue; }
			set { s_buffer.intValue = value; }
		}
	}
}
