using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace lib.model
{
	/// <summary>The conditions of a data object's request: a column equal to a value, or compared to it (=, &lt;, &lt;=, &gt;, &gt;=, &lt;&gt;).</summary>
	public class DapperFilters
	{
		private List<string[]> m_filters = new List<string[]>();
		private List<object> m_values = new List<object>();

		public void Add(string a_column, object a_value)
		{
			Add(a_column, "=", a_value);
		}

		public void Add(string a_column, string a_operator, object a_value)
		{
			m_filters.Add(new string[] { a_column, a_operator });
			m_values.Add(a_value);
		}

		/// <summary>Whether the row meets every condition: dates and numbers compare as such, else as texts.</summary>
		public bool matches(DataRow a_row)
		{
			for (int i = 0; i < m_filters.Count; i++)
			{
				string l_column = m_filters[i][0];
				if (!a_row.Table.Columns.Contains(l_column))
				{
					return false;
				}
				int l_compare = compare(a_row[l_column], m_values[i]);
				switch (m_filters[i][1])
				{
					case "<": if (!(l_compare < 0)) return false; break;
					case "<=": if (!(l_compare <= 0)) return false; break;
					case ">": if (!(l_compare > 0)) return false; break;
					case ">=": if (!(l_compare >= 0)) return false; break;
					case "<>": if (l_compare == 0) return false; break;
					default: if (l_compare != 0) return false; break;
				}
			}
			return true;
		}

		private static int compare(object a_value, object a_to)
		{
			string l_value = Convert.ToString(a_value, CultureInfo.InvariantCulture);
			string l_to = Convert.ToString(a_to, CultureInfo.InvariantCulture);
			DateTime l_date1, l_date2;
			if (DateTime.TryParse(l_value, out l_date1) && DateTime.TryParse(l_to, out l_date2))
			{
				return l_date1.Date.CompareTo(l_date2.Date);
			}
			decimal l_num1, l_num2;
			if (decimal.TryParse(l_value, NumberStyles.Any, CultureInfo.InvariantCulture, out l_num1) && decimal.TryParse(l_to, NumberStyles.Any, CultureInfo.InvariantCulture, out l_num2))
			{
				return l_num1.CompareTo(l_num2);
			}
			return string.CompareOrdinal(l_value, l_to);
		}
	}
}
