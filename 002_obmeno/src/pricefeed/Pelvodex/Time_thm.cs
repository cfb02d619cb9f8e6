using System;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// The fields of a 4-byte wire value seen through its buffer (the bytes hold the value in machine
	/// order, as the C union did): setting a field writes the buffer, reading one reads it.
	/// </summary>
	public class Time_thm
	{
		private byte[] m_bytes;

		public Time_thm(byte[] a_bytes)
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

		public static Time_thm theValue
		{
			get { return new Time_thm(initial); }
		}
	}
}
