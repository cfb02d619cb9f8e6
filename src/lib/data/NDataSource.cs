using System;
using System.Data;

namespace lib.data
{
	/// <summary>
	/// The data a screen's controls show (orderEnqDataSet, orderDataSet): its data set, the current table of
	/// it, and its tables by name.
	/// </summary>
	public class NDataSource
	{
		private NDataSet m_dataSet = new NDataSet();

		public NDataSet CurrentDataSet
		{
			get { return m_dataSet; }
		}

		public NDataTable CurrentTable
		{
			get { return new NDataTable(m_dataSet); }
		}

		/// <summary>The table of the name (compared without case when only one matches), or null.</summary>
		public DataTable get(string a_table_name)
		{
			return m_dataSet.Tables[a_table_name];
		}
	}
}
