namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// The fields of a 2-byte wire value seen through its buffer (the bytes hold the value in machine
	/// order, as the C union did): setting a field writes the buffer, reading one reads it.
	/// </summary>
	public class Month_day_t
	{
		private byte[] m_bytes;

		public Month_day_t(byte[] a_bytes)
		{
			m_bytes = a_bytes;
		}

		public byte month
		{
			get { return m_bytes[1]; }
			set { m_bytes[1] = value; }
		}

		public byte day
		{
			get { return m_bytes[0]; }
			set { m_bytes[0] = value; }
		}
	}

	/// <summary>
	/// The buffer of a Month_day_t (month_day_t.initial) and the Month_day_t view on it, one buffer a thread.
	/// </summary>
	public static class month_day_t
	{
		private static readonly UnionBuffer s_buffer = new UnionBuffer(2);

		public static byte[] initial
		{
			get { return s_buffer.initial; }
		}

		public static Month_day_t theValue
		{
			get { return new Month_day_t(initial); }
		}
	}
}
