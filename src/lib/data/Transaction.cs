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

		#region request
		/// <summary>The answer to a transaction sent: MessageType "ERR" when it failed, with the reason as Message.</summary>
		[Serializable]
		public class Response
		{
			public string MessageType;
			public string Message;
		}

		public delegate void ResponseCallback(Response a_response);

		/// <summary>The service and function the transaction is addressed to.</summary>
		public string accessNo;
		public string functionNo;
		private Dictionary<string, object> m_values = new Dictionary<string, object>();
		[NonSerialized]
		private ResponseCallback m_callback;

		public void putValue(string a_name, object a_value)
		{
			m_values[a_name] = a_value;
		}

		public void put(string a_name, object a_value)
		{
			putValue(a_name, a_value);
		}

		public IDictionary<string, object> values
		{
			get { return m_values; }
		}

		/// <summary>The changed rows of a table: kept as the value a_tranId and saved as statements a_table.Insert/Update/Delete.</summary>
		public void rowChanges(string a_tranId, string a_table, DataTable a_changes)
		{
			putValue(a_tranId, a_changes);
			addTableChanges(a_table, a_changes);
		}

		/// <summary>As rowChanges, the value a_tranId being the rows as JSON.</summary>
		public void rowChangesJson(string a_tranId, string a_table, DataTable a_changes)
		{
			putValue(a_tranId, Newtonsoft.Json.JsonConvert.SerializeObject(a_changes));
			addTableChanges(a_table, a_changes);
		}

		private void addTableChanges(string a_table, DataTable a_changes)
		{
			if (a_changes == null)
			{
				return;
			}
			DataSet l_set = new DataSet();
			l_set.Tables.Add(a_changes.DataSet == null ? a_changes : a_changes.Copy());
			addDataSet(a_table, l_set);
		}

		/// <summary>What is called with the response once the transaction has been sent.</summary>
		public void SetCallback(ResponseCallback a_callback)
		{
			m_callback = a_callback;
		}

		[NonSerialized]
		private SortedList<short, List<lib.bizlet.RemoteCall>> m_steps;

		/// <summary>A call the transaction makes when it runs (order 0).</summary>
		public void addStep(lib.bizlet.RemoteCall a_step)
		{
			addStep(0, a_step);
		}

		/// <summary>A call the transaction makes when it runs, the lower orders first.</summary>
		public void addStep(short a_order, lib.bizlet.RemoteCall a_step)
		{
			if (m_steps == null)
			{
				m_steps = new SortedList<short, List<lib.bizlet.RemoteCall>>();
			}
			if (!m_steps.ContainsKey(a_order))
			{
				m_steps.Add(a_order, new List<lib.bizlet.RemoteCall>());
			}
			m_steps[a_order].Add(a_step);
		}

		/// <summary>The calls, in their order.</summary>
		public IList<lib.bizlet.RemoteCall> steps
		{
			get
			{
				List<lib.bizlet.RemoteCall> l_steps = new List<lib.bizlet.RemoteCall>();
				if (m_steps != null)
				{
					foreach (List<lib.bizlet.RemoteCall> l_order in m_steps.Values)
					{
						l_steps.AddRange(l_order);
					}
				}
				return l_steps;
			}
		}

		public void respond(Response a_response)
		{
			if (m_callback != null)
			{
				m_callback(a_response);
			}
		}
		#endregion
	}
}
