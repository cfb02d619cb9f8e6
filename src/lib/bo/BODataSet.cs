using System.Data;

namespace lib.bo
{
	/// <summary>
	/// The rows a screen has retrieved for one business object, read row by row.
	/// </summary>
	public class BODataSet
	{
		private DataTable m_table;

		public BODataSet(DataTable a_table)
		{
			m_table = a_table;
		}

		/// <summary>The row at a_index of the retrieved rows.</summary>
		public BODataRow getDataRow(int a_index)
		{
			return new BODataRow(m_table.Rows[a_index]);
		}
	}
}
