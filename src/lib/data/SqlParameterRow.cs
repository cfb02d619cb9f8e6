using System;
using System.Collections.Generic;

namespace lib.data
{
	/// <summary>
	/// A parameter row that also carries pieces of SQL text: addSqlReplaceParameter names a place
	/// holder of the query's SQL (e.g. type_condition) and the text put in its place; sql is the SQL of
	/// the data set the conditions are for, when the caller has one.
	/// </summary>
	[Serializable]
	public class SqlParameterRow : ParameterRow
	{
		private string m_sql;
		private Dictionary<string, string> m_sqlReplace = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public SqlParameterRow()
		{
		}

		public SqlParameterRow(string a_sql)
		{
			m_sql = a_sql;
		}

		public string sql
		{
			get { return m_sql; }
		}

		public void Set(string a_name, object a_value)
		{
			addParameter(a_name, a_value);
		}

		/// <summary>Puts a_sqlText in the place of the query's place holder a_name.</summary>
		public void addSqlReplaceParameter(string a_name, string a_sqlText)
		{
			m_sqlReplace[a_name] = a_sqlText;
		}

		/// <summary>The place holders and their texts.</summary>
		public IDictionary<string, string> sqlReplaceParameters
		{
			get { return m_sqlReplace; }
		}
	}
}
