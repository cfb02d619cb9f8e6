namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// A 4-byte wire time (TimeView) whose two low bytes are the second and a reserved byte (r_1).
	/// </summary>
	public class Time_t : TimeView
	{
		public Time_t(byte[] a_bytes) : base(a_bytes)
		{
		}

		public byte sec
		{
			get { return m_bytes[1]; }
			set { m_bytes[1] = value; }
		}

		public byte r_1
		{
			get { return m_bytes[0]; }
			set { m_bytes[0] = value; }
		}
	}

	/// <summary>
	/// The buffer of a Time_t (time_t.initial) and the Time_t view on it, one buffer a thread.
	/// </summary>
	public static class time_t
	{
		private static readonly UnionBuffer s_buffer = new UnionBuffer(4);

		public static byte[] initial
		{
			get { return s_buffer.initial; }
		}

		public static Time_t theValue
		{
			get { return new Time_t(initial); }
		}
	}
}
