using System;
using System.Data;

namespace lib.fdap
{
	/// <summary>
	/// Reads the cells of a data row as text.
	/// </summary>
	public static class DataRowExtension
	{
		/// <summary>The cell of column a_column as trimmed text; "" for DBNull.</summary>
		public static string getString(this DataRow a_row, string a_column)
		{
			return Convert.ToString(a_row[a_column]).Trim();
		}
	}
}
