using System;
using System.Data;

namespace Dapfor.Net.Util
{
	/// <summary>
	/// Helpers of the tables the grids show.
	/// </summary>
	public class DatasourceUtil
	{
		/// <summary>a_table with the sort of its default view taken off (the rows in their own order).</summary>
		public static DataTable removeSort(DataTable a_table)
		{
			a_table.DefaultView.Sort = "";
			return a_table;
		}

		/// <summary>The index of the first row of a_table whose a_column is a_value (as text); -1 when none is.</summary>
		public static int findRow(DataTable a_table, string a_column, string a_value)
		{
			for (int l_i = 0; l_i < a_table.Rows.Count; l_i++)
			{
				if (Convert.ToString(a_table.Rows[l_i][a_column]) == a_value)
				{
					return l_i;
				}
			}
			return -1;
		}
	}
}
