using System;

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

		public SqlStatementTransactionObject(string a_statementName, ParameterRow a_parameters)
		{
			statementName = a_statementName;
			parameters = a_parameters ?? new ParameterRow();
		}

		public void addParameter(string a_name, object a_value)
		{
			parameters.addParameter(a_name, a_value);
		}
	}
}
