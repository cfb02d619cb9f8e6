using System;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// The fields of a 4-byte wire value seen through its buffer (the bytes hold the value in machine
	/// order, as the C union did): setting a field writes the buffer, reading one reads it.
	/// </summary>
	public class Date_t
	{
		private byte[] m_bytes;

		public Date_t(byte[] a_bytes)
		{
			m_bytes = a_bytes;
		}

		public ushort yr
		{
			get { return BitConverter.ToUInt16(m_bytes, 2); }
			set { Array.Copy(BitConverter.GetBytes(value), 0, m_bytes, 2, 2); }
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

		/// <summary>The four bytes read as one number (seconds since 1970 when the sender writes that form).</summary>
		public uint epoch
		{
			get { return BitConverter.ToUInt32(m_bytes, 0); }
			set { Array.Copy(BitConverter.GetBytes(value), 0, m_bytes, 0, 4); }
		}
	}

	/// <summary>
	/// The buffer of a Date_t (date_t.initial) and the Date_t view on it, one buffer a thread.
	/// </summary>
	public static class date_t
	{
		private static readonly UnionBuffer s_buffer = new UnionBuffer(4);

		public static byte[] initial
		{
			get { return s_buffer.initial; }
		}

		public static Date_t theValue
		{
			get { return new Date_t(initial); }
		}
	}
}
