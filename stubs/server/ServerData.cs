// Stand-in for the trading back end: its tables, read from the tab-separated files in data/.
// The first line of a file names the columns ("name" or "name:type", type one of string, int,
// decimal, datetime, bool); changes made by the services stay in memory.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

namespace obmeno.server
{
	public static class ServerData
	{
		private static Dictionary<string, DataTable> s_tables = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

		public static string dataFolder
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"); }
		}

		public static DataTable getTable(string a_name)
		{
			lock (s_tables)
			{
				DataTable l_table;
				if (!s_tables.TryGetValue(a_name, out l_table))
				{
					l_table = load(a_name, Path.Combine(dataFolder, a_name + ".tsv"));
					s_tables[a_name] = l_table;
				}
				return l_table;
			}
		}

		public static bool hasTable(string a_name)
		{
			return s_tables.ContainsKey(a_name) || File.Exists(Path.Combine(dataFolder, a_name + ".tsv"));
		}

		private static DataTable load(string a_name, string a_file)
		{
			DataTable l_table = new DataTable(a_name);
			string[] l_lines = File.ReadAllLines(a_file);
			foreach (string l_header in l_lines[0].Split('\t'))
			{
				string[] l_parts = l_header.Split(':');
				l_table.Columns.Add(l_parts[0], getType(l_parts.Length > 1 ? l_parts[1] : "string"));
			}
			for (int i = 1; i < l_lines.Length; i++)
			{
				if (l_lines[i].Trim().Length == 0)
				{
					continue;
				}
				string[] l_values = l_lines[i].Split('\t');
				DataRow l_row = l_table.NewRow();
				for (int c = 0; c < l_table.Columns.Count && c < l_values.Length; c++)
				{
					l_row[c] = convert(l_values[c], l_table.Columns[c].DataType);
				}
				l_table.Rows.Add(l_row);
			}
			l_table.AcceptChanges();
			return l_table;
		}

		private static Type getType(string a_type)
		{
			switch (a_type)
			{
				case "int": return typeof(int);
				case "decimal": return typeof(decimal);
				case "datetime": return typeof(DateTime);
				case "bool": return typeof(bool);
				default: return typeof(string);
			}
		}

		public static object convert(object a_value, Type a_type)
		{
			if (a_value == null || a_value == DBNull.Value || (a_value is string && ((string)a_value).Length == 0 && a_type != typeof(string)))
			{
				return DBNull.Value;
			}
			if (a_type == typeof(DateTime) && a_value is string)
			{
				return DateTime.Parse((string)a_value, CultureInfo.InvariantCulture);
			}
			return Convert.ChangeType(a_value, a_type, CultureInfo.InvariantCulture);
		}

		/// <summary>The rows whose columns equal every condition that names a column of the table.</summary>
		public static DataTable select(DataTable a_table, IDictionary<string, object> a_conditions)
		{
			DataTable l_result = a_table.Clone();
			lock (a_table)
			{
			foreach (DataRow l_row in a_table.Rows)
			{
				if (l_row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				bool l_match = true;
				foreach (KeyValuePair<string, object> l_condition in a_conditions)
				{
					if (!a_table.Columns.Contains(l_condition.Key) || l_condition.Value == null || l_condition.Value == DBNull.Value)
					{
						continue;
					}
					object l_value = convert(l_condition.Value, a_table.Columns[l_condition.Key].DataType);
					object l_cell = l_row[l_condition.Key];
					// a date (no time of day) given for a date-time column matches that day
					if (l_value is DateTime && ((DateTime)l_value).TimeOfDay == TimeSpan.Zero && l_cell is DateTime)
					{
						l_cell = ((DateTime)l_cell).Date;
					}
					if (!object.Equals(l_cell, l_value))
					{
						l_match = false;
						break;
					}
				}
				if (l_match)
				{
					l_result.ImportRow(l_row);
				}
			}
			}
			// rows stored are read back as stored (Unchanged), not as the service added or changed them
			l_result.AcceptChanges();
			return l_result;
		}
	}
}
