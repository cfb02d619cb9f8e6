using System;
using System.Data;
using Janus.Windows.GridEX;

namespace lib.util
{
	/// <summary>
	/// Reading values of rows and grids.
	/// </summary>
	public class DataUtil
	{
		/// <summary>The value of column a_column of a_row as text ("" for null).</summary>
		public static string getColValueString(DataRow a_row, string a_column)
		{
			return getColValueString(a_row, a_column, DataRowVersion.Default);
		}

		/// <summary>The value of version a_version of column a_column of a_row as text ("" for null).</summary>
		public static string getColValueString(DataRow a_row, string a_column, DataRowVersion a_version)
		{
			object l_value = a_row[a_column, a_version];
			return l_value == null || l_value == DBNull.Value ? "" : Convert.ToString(l_value);
		}

		/// <summary>The data row of the first row a_grid shows, or null.</summary>
		public static DataRow getFirstDataRow(GridEX a_grid)
		{
			if (a_grid.RowCount == 0)
			{
				return null;
			}
			DataRowView l_view = a_grid.GetRow(0).DataRow as DataRowView;
			return l_view == null ? a_grid.GetRow(0).DataRow as DataRow : l_view.Row;
		}
	}
}
