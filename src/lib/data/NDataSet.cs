using System;
using System.Collections;
using System.Data;

namespace lib.data
{
	/// <summary>
	/// The data set behind an NDataSource: tables are put in by addNewTable, each one replacing the table of
	/// its name.
	/// </summary>
	public class NDataSet : DataSet
	{
		/// <summary>
		/// Adds a copy of each DataTable of the list (a table belongs to one data set only); a table of the
		/// same name already here is replaced.
		/// </summary>
		public void addNewTable(ArrayList a_tables)
		{
			foreach (DataTable l_table in a_tables)
			{
				if (Tables.Contains(l_table.TableName))
				{
					Tables.Remove(l_table.TableName);
				}
				Tables.Add(l_table.Copy());
			}
		}
	}
}
