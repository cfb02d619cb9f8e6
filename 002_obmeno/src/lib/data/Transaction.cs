using System;
using System.Collections.Generic;
using System.Data;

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

		/// <summary>
		/// The changes of a_dataSet as statements a_name.Insert, a_name.Update and a_name.Delete, a row
		/// each, with the row's values; an update and a delete also pass the values the row had as old_X.
		/// </summary>
		public void addDataSet(string a_name, DataSet a_dataSet)
		{
			foreach (DataTable l_table in a_dataSet.Tables)
			{
				foreach (DataRow l_row in l_table.Rows)
				{
					ParameterRow l_parameters = new ParameterRow();
					if (l_row.RowState == DataRowState.Added || l_row.RowState == DataRowState.Modified)
					{
						foreach (DataColumn l_column in l_table.Columns)
						{
							l_parameters.addParameter(l_column.ColumnName, l_row[l_column, DataRowVersion.Current]);
						}
					}
					if (l_row.RowState == DataRowState.Modified || l_row.RowState == DataRowState.Deleted)
					{
						foreach (DataColumn l_column in l_table.Columns)
						{
							l_parameters.addParameter("old_" + l_column.ColumnName, l_row[l_column, DataRowVersion.Original]);
						}
					}
					switch (l_row.RowState)
					{
						case DataRowState.Added:
							addSqlStatement(a_name + ".Insert", l_parameters);
							break;
						case DataRowState.Modified:
							addSqlStatement(a_name + ".Update", l_parameters);
							break;
						case DataRowState.Deleted:
							addSqlStatement(a_name + ".Delete", l_parameters);
							break;
					}
				}
			}
		}

		public IList<SqlStatementTransactionObject> statements
		{
			get { return m_statements; }
		}
	}
}
