using System;
using System.Data;

namespace lib.message
{
	/// <summary>A table argument or reply of a marshalled call.</summary>
	[Serializable]
	public class DataTableMessage : IMarshalableMessage
	{
		private DataTable m_value;

		public void setValue(DataTable a_value)
		{
			m_value = a_value;
		}

		public DataTable getValue()
		{
			return m_value;
		}
	}
}
