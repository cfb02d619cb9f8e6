using System;
using System.Data;
using System.Globalization;

namespace lib.common
{
	/// <summary>
	/// Helpers of the maintenance screens: computed columns added to their tables, and numbers read from
	/// text as the screens hold them.
	/// </summary>
	public static class globalUtil
	{
		/// <summary>
		/// Adds to the table of a_view the column a_name (caption a_caption) of type a_type computed by
		/// a_expression, unless the table has it or there is no view.
		/// </summary>
		public static void appendColumn(DataView a_view, string a_name, string a_caption, Type a_type, string a_expression)
		{
			if (a_view == null || a_view.Table == null)
			{
				return;
			}
			appendColumn(a_view.Table, a_name, a_type, a_expression);
			a_view.Table.Columns[a_name].Caption = a_caption;
		}

		/// <summary>
		/// Adds to a_table the column a_name of type a_type computed by a_expression, unless it has it.
		/// </summary>
		public static void appendColumn(DataTable a_table, string a_name, Type a_type, string a_expression)
		{
			if (!a_table.Columns.Contains(a_name))
			{
				a_table.Columns.Add(a_name, a_type, a_expression);
			}
		}

		/// <summary>
		/// The number in a_value (a number or its text, thousands separators allowed); 0 for null, empty
		/// or text that is not a number.
		/// </summary>
		public static double parseDouble(object a_value)
		{
			if (a_value == null || a_value == DBNull.Value)
			{
				return 0;
			}
			if (a_value is IConvertible && !(a_value is string))
			{
				return Convert.ToDouble(a_value, CultureInfo.InvariantCulture);
			}
			double l_value;
			return double.TryParse(Convert.ToString(a_value).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
		}

		/// <summary>
		/// A row index as the grid's linker takes it: the index, or -1 for a row not found (any negative).
		/// </summary>
		public static int Rad(int a_index)
		{
			return a_index < 0 ? -1 : a_index;
		}

		/// <summary>A text as a whole number; a text that is no number gives 0.</summary>
		public static int parseInt(string a_text)
		{
			int l_value;
			return int.TryParse(a_text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
		}

		/// <summary>Writes the columns and values of a row to the debug output.</summary>
		public static void dumpDataRowContent(DataRow a_row)
		{
			if (a_row == null)
			{
				return;
			}
			foreach (DataColumn l_column in a_row.Table.Columns)
			{
				lib.util.Library.debugOut(typeof(globalUtil), "{0}={1}", l_column.ColumnName, a_row.RowState == DataRowState.Deleted ? null : a_row[l_column]);
			}
		}
	}
}
