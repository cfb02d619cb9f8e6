using System;
using System.Data;
using System.IO;
using System.Text;

namespace lib.util
{
	/// <summary>
	/// Data set helpers the report screens call on the report's data set.
	/// </summary>
	public static class DataSetExt
	{
		/// <summary>Writes a table to a CSV file: a header line of its column names, then a line a row (values with a comma, quote or line break quoted).</summary>
		public static void writeCSV(this DataSet a_dataset, DataTable a_table, string a_path)
		{
			StringBuilder l_csv = new StringBuilder();
			string[] l_values = new string[a_table.Columns.Count];
			for (int i = 0; i < l_values.Length; i++)
			{
				l_values[i] = quote(a_table.Columns[i].ColumnName);
			}
			l_csv.AppendLine(string.Join(",", l_values));
			foreach (DataRow l_row in a_table.Rows)
			{
				for (int i = 0; i < l_values.Length; i++)
				{
					l_values[i] = quote(Convert.ToString(l_row[i]));
				}
				l_csv.AppendLine(string.Join(",", l_values));
			}
			File.WriteAllText(a_path, l_csv.ToString(), Encoding.UTF8);
		}

		private static string quote(string a_value)
		{
			return a_value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0 ? a_value : "\"" + a_value.Replace("\"", "\"\"") + "\"";
		}
	}
}
