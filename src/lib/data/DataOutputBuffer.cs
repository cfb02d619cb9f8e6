using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace lib.data
{
	/// <summary>
	/// The reply of a server stub's call: the values written, in order, turned into bytes as one array
	/// (read back by DataInputBuffer).
	/// </summary>
	public class DataOutputBuffer
	{
		private List<object> m_values = new List<object>();

		public void write(object a_value)
		{
			m_values.Add(a_value);
		}

		public byte[] getBytes()
		{
			MemoryStream l_stream = new MemoryStream();
			new BinaryFormatter().Serialize(l_stream, m_values.ToArray());
			return l_stream.ToArray();
		}
	}
}
