using System;
using System.Reflection;
using System.Text;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// Writes values one after another into a byte buffer, numbers in machine byte order (as
	/// BitConverter reads them back), strings as ASCII, and a message part by its own toByte().
	/// </summary>
	public class MemoryOut
	{
		private byte[] m_buffer;
		private int m_position;

		/// <summary>Writes into the caller's buffer, which keeps its size.</summary>
		public MemoryOut(ref byte[] a_buffer)
		{
			m_buffer = a_buffer;
		}

		public MemoryOut(int a_size)
		{
			m_buffer = new byte[a_size];
		}

		public int position
		{
			get { return m_position; }
		}

		public byte[] array()
		{
			return m_buffer;
		}

		public void fill(byte[] a_data)
		{
			Array.Copy(a_data, 0, m_buffer, m_position, a_data.Length);
			m_position += a_data.Length;
		}

		public void fill(byte a_data)
		{
			m_buffer[m_position++] = a_data;
		}

		public void fill(short a_data)
		{
			fill(BitConverter.GetBytes(a_data));
		}

		public void fill(ushort a_data)
		{
			fill(BitConverter.GetBytes(a_data));
		}

		public void fill(int a_data)
		{
			fill(BitConverter.GetBytes(a_data));
		}

		public void fill(uint a_data)
		{
			fill(BitConverter.GetBytes(a_data));
		}

		public void fill(long a_data)
		{
			fill(BitConverter.GetBytes(a_data));
		}

		public void fill(ulong a_data)
		{
			fill(BitConverter.GetBytes(a_data));
		}

		public void fill(string a_data)
		{
			fill(Encoding.ASCII.GetBytes(a_data == null ? "" : a_data));
		}

		/// <summary>A message part (ChartMirolixVol, SInt ...) is written as its toByte() gives it.</summary>
		public void fill(object a_data)
		{
			MethodInfo l_method = a_data.GetType().GetMethod("toByte", Type.EmptyTypes);
			if (l_method == null)
			{
				throw new ArgumentException("MemoryOut cannot write a " + a_data.GetType().Name);
			}
			fill((byte[])l_method.Invoke(a_data, null));
		}
	}
}
