using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace lib.message
{
	/// <summary>The arguments or the reply of a marshalled call: its values in order, as bytes (getData / initFromBuffer).</summary>
	[Serializable]
	public class ArrayMessage : IMarshalableMessage
	{
		private List<IMarshalableMessage> m_values = new List<IMarshalableMessage>();

		public void addValue(IMarshalableMessage a_value)
		{
			m_values.Add(a_value);
		}

		public IMarshalableMessage getValue(int a_index)
		{
			return m_values[a_index];
		}

		public byte[] getData()
		{
			MemoryStream l_stream = new MemoryStream();
			new BinaryFormatter().Serialize(l_stream, m_values);
			return l_stream.ToArray();
		}

		public void initFromBuffer(byte[] a_data)
		{
			m_values = (List<IMarshalableMessage>)new BinaryFormatter().Deserialize(new MemoryStream(a_data));
		}
	}
}
