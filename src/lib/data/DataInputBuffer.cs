using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace lib.data
{
	/// <summary>
	/// The arguments of a server stub's call: the bytes of the array of values the caller packed
	/// (as DataOutputBuffer writes them).
	/// </summary>
	public class DataInputBuffer
	{
		private byte[] m_data;

		public DataInputBuffer(byte[] a_data)
		{
			m_data = a_data;
		}

		/// <summary>The packed values; none when there are no bytes.</summary>
		public void read(out object[] a_values)
		{
			if (m_data == null || m_data.Length == 0)
			{
				a_values = new object[0];
				return;
			}
			a_values = (object[])new BinaryFormatter().Deserialize(new MemoryStream(m_data));
		}
	}
}
