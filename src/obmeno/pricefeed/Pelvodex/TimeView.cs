namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// The fields of a 4-byte wire time seen through its buffer (the bytes hold the value in machine
	/// order, as the C union did): the hour in the high byte, the minute next; setting a field writes the
	/// buffer, reading one reads it. Time_t and Time_thm name the two low bytes.
	/// </summary>
	public class TimeView
	{
		protected byte[] m_bytes;

		public TimeView(byte[] a_bytes)
		{
			m_bytes = a_bytes;
		}

		public byte hour
		{
			get { return m_bytes[3]; }
			set { m_bytes[3] = value; }
		}

		public byte min
		{
			get { return m_bytes[2]; }
			set { m_bytes[2] = value; }
		}
	}
}
