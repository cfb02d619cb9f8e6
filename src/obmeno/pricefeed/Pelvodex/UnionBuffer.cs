using System;
using System.Threading;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// The bytes of a C union, one buffer a thread (the codec runs on the worker threads of the feed), and
	/// the bytes read as one int or long in machine byte order.
	/// </summary>
	public class UnionBuffer
	{
		private readonly ThreadLocal<byte[]> m_initial;

		public UnionBuffer(int a_size)
		{
			m_initial = new ThreadLocal<byte[]>(() => new byte[a_size]);
		}

		public byte[] initial
		{
			get { return m_initial.Value; }
		}

		public int intValue
		{
			get { return BitConverter.ToInt32(initial, 0); }
			set { Array.Copy(BitConverter.GetBytes(value), initial, 4); }
		}

		public long longValue
		{
			get { return BitConverter.ToInt64(initial, 0); }
			set { Array.Copy(BitConverter.GetBytes(value), initial, 8); }
		}
	}
}
