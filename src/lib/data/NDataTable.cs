using System;
using System.Data;

namespace lib.data
{
	/// <summary>
	/// The current table of an NDataSource: Global is the whole table, all its rows, as the data set holds it.
	/// </summary>
	public class NDataTable
	{
		private NDataSet m_dataSet;

		public NDataTable(NDataSet a_dataSet)
		{
			m_dataSet = a_dataSet;
		}

		/// <summary>The first table of the data set, or null while it has none.</summary>
		public DataTable Global
		{
			get { return m_dataSet.Tables.Count > 0 ? m_dataSet.Tables[0] : null; }
		}
	}
}
