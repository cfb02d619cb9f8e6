using System;
using System.Collections.Generic;

namespace lib.data
{
	/// <summary>
	/// One named statement of a transaction with its parameters.
	/// </summary>
	[Serializable]
	public class SqlStatementTransactionObject
	{
		public string statementName;
		public ParameterRow parameters;
		/// <summary>The rows of parameters added one by one: the statement runs once for each (none: once with parameters).</summary>
		public List<ParameterRow> parameterRows = new List<ParameterRow>();

		public SqlStatementTransactionObject(string a_statementName)
			: this(a_statementName, null)
		{
		}

		public SqlStatementTransactionObject(string a_statementName, ParameterRow a_parameters)
		{
			statementName = a_statementName;
			parameters = a_parameters ?? new ParameterRow();
		}

		public void addParameter(string a_name, object a_value)
		{
			parameters.addParameter(a_name, a_value);
		}

		public void addParameter(ParameterRow a_parameters)
		{
			parameterRows.Add(a_parameters);
		}
	}
}
