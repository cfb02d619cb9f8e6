namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// A 4-byte wire time (TimeView) whose two low bytes are two reserved bytes (r_1, r_2).
	/// </summary>
	public class Time_thm : TimeView
	{
		public Time_thm(byte[] a_bytes) : base(a_bytes)
		{
		}

		public byte r_1
		{
			get { return m_bytes[1]; }
			set { m_bytes[1] = value; }
		}

		public byte r_2
		{
			get { return m_bytes[0]; }
			set { m_bytes[0] = value; }
		}
	}

	/// <summary>
	/// The buffer of a Time_thm (time_thm.initial) and the Time_thm view on it, one buffer a thread.
	/// </summary>
	public static class time_thm
	{
		private static readonly UnionBuffer s_buffer = new UnionBuffer(4);

		public static byte[] initial
		{
			get { return s_buffer.initial; }
		}

		public static Time_thm theValue
		{
			get { return new Time_thm(initial); }
		}
	}
}
