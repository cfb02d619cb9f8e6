using System;
using System.Collections.Generic;

namespace lib.data
{
	/// <summary>
	/// The statements that IDBEngine.executeTransaction runs together, in order.
	/// </summary>
	[Serializable]
	public class Transaction
	{
		private List<SqlStatementTransactionObject> m_statements = new List<SqlStatementTransactionObject>();

		public void addSqlStatement(string a_statementName, ParameterRow a_parameters)
		{
			m_statements.Add(new SqlStatementTransactionObject(a_statementName, a_parameters));
		}

		public void addSqlStatement(SqlStatementTransactionObject a_statement)
		{
			m_statements.Add(a_statement);
		}

		public IList<SqlStatementTransactionObject> statements
		{
			get { return m_statements; }
		}
	}
}
