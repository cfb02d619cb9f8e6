using System;
using System.Globalization;

namespace lib.common
{
	/// <summary>Conversions the screens make of the texts they read: a text that is no number gives 0.</summary>
	public class GlobalUtil
	{
		public double parseDouble(string a_text)
		{
			double l_value;
			return double.TryParse(a_text, NumberStyles.Any, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
		}

		public int parseInt(string a_text)
		{
			int l_value;
			return int.TryParse(a_text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
		}

		/// <summary>Writes the columns and values of a row to the debug output.</summary>
		public void dumpDataRowContent(System.Data.DataRow a_row)
		{
			if (a_row == null)
			{
				return;
			}
			foreach (System.Data.DataColumn l_column in a_row.Table.Columns)
			{
				lib.util.Library.debugOut(this, "{0}={1}", l_column.ColumnName, a_row.RowState == System.Data.DataRowState.Deleted ? null : a_row[l_column]);
			}
		}
	}
}
