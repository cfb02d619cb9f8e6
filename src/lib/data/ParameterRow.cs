using System;
using System.Collections.Generic;
using System.Data;
using lib.util;

namespace lib.data
{
	/// <summary>
	/// Named parameters of a query or a statement: the conditions of IDBEngine.retrieveTable and the values of
	/// a transaction step. Names compare without case.
	/// </summary>
	[Serializable]
	public class ParameterRow
	{
		private Dictionary<string, object> m_values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private List<string> m_names = new List<string>();

		public void addParameter(string a_name, object a_value)
		{
			if (!m_values.ContainsKey(a_name))
			{
				m_names.Add(a_name);
			}
			m_values[a_name] = a_value ?? DBNull.Value;
		}

		public void add(string a_name, object a_value)
		{
			addParameter(a_name, a_value);
		}

		public void setValue(string a_name, object a_value)
		{
			addParameter(a_name, a_value);
		}

		public void SetValue(string a_name, object a_value)
		{
			addParameter(a_name, a_value);
		}

		public void addNullParameter(string a_name)
		{
			addParameter(a_name, DBNull.Value);
		}

		public bool contains(string a_name)
		{
			return m_values.ContainsKey(a_name);
		}

		public object this[string a_name]
		{
			get
			{
				object l_value;
				return m_values.TryGetValue(a_name, out l_value) ? l_value : null;
			}
			set { addParameter(a_name, value); }
		}

		public IList<string> names
		{
			get { return m_names; }
		}

		/// <summary>A parameter row of the listed columns of a data row; a_skipEmpty leaves out empty values.</summary>
		public static ParameterRow createParameterRow(DataRow a_row, string a_columns, bool a_skipEmpty)
		{
			ParameterRow l_result = new ParameterRow();
			foreach (string l_column in a_columns.Split(','))
			{
				string l_name = l_column.Trim();
				object l_value = a_row[l_name];
				if (!a_skipEmpty || !Library.isEmpty(l_value))
				{
					l_result.addParameter(l_name, l_value);
				}
			}
			return l_result;
		}
	}
}
