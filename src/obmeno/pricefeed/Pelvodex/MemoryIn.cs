using System;
using System.Reflection;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// Reads values one after another from a byte buffer: the reverse of MemoryOut.
	/// </summary>
	public class MemoryIn : IDisposable
	{
		private byte[] m_buffer;
		private int m_position;

		public MemoryIn(byte[] a_buffer)
		{
			m_buffer = a_buffer;
		}

		public int position
		{
			get { return m_position; }
		}

		public int nextInt()
		{
			int l_value = BitConverter.ToInt32(m_buffer, m_position);
			m_position += 4;
			return l_value;
		}

		/// <summary>
		/// A number is read by its size; a message part (a class with a byte[] constructor) is built
		/// from the bytes left and the reader moves on by the length of its own toByte().
		/// </summary>
		public T next<T>()
		{
			Type l_type = typeof(T);
			if (l_type.IsPrimitive)
			{
				int l_size = System.Runtime.InteropServices.Marshal.SizeOf(l_type);
				byte[] l_bytes = new byte[8];
				Array.Copy(m_buffer, m_position, l_bytes, 0, l_size);
				m_position += l_size;
				object l_value;
				switch (Type.GetTypeCode(l_type))
				{
					case TypeCode.Byte: l_value = l_bytes[0]; break;
					case TypeCode.Int16: l_value = BitConverter.ToInt16(l_bytes, 0); break;
					case TypeCode.UInt16: l_value = BitConverter.ToUInt16(l_bytes, 0); break;
					case TypeCode.Int32: l_value = BitConverter.ToInt32(l_bytes, 0); break;
					case TypeCode.UInt32: l_value = BitConverter.ToUInt32(l_bytes, 0); break;
					case TypeCode.Int64: l_value = BitConverter.ToInt64(l_bytes, 0); break;
					case TypeCode.UInt64: l_value = BitConverter.ToUInt64(l_bytes, 0); break;
					case TypeCode.Single: l_value = BitConverter.ToSingle(l_bytes, 0); break;
					case TypeCode.Double: l_value = BitConverter.ToDouble(l_bytes, 0); break;
					default: throw new NotSupportedException("MemoryIn cannot read a " + l_type.Name);
				}
				return (T)l_value;
			}
			byte[] l_rest = new byte[m_buffer.Length - m_position];
			Array.Copy(m_buffer, m_position, l_rest, 0, l_rest.Length);
			T l_part = (T)Activator.CreateInstance(l_type, new object[] { l_rest });
			byte[] l_used = (byte[])l_type.GetMethod("toByte", Type.EmptyTypes).Invoke(l_part, null);
			m_position += l_used.Length;
			return l_part;
		}

		public void Dispose()
		{
			m_buffer = null;
		}
	}
}
