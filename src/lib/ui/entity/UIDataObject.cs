using System;
using System.Collections.Generic;
using System.Data;
using lib.data;
using lib.info;

namespace lib.ui.entity
{
	/// <summary>
	/// The data object of a view (dbo): the rows of the view's source (a named query of that name) read with
	/// its conditions. retrieve sets a condition and reads at once, unless the view is between Begin and End,
	/// which read once with all the conditions given. Retrieved is raised after each read.
	/// </summary>
	public class UIDataObject
	{
		#region fields
		private readonly Func<string> m_source;
		private readonly Dictionary<string, object> m_conditions = new Dictionary<string, object>();
		private bool m_inBatch;
		private DataTable m_table;
		#endregion

		public event EventHandler Retrieved;

		public UIDataObject(Func<string> a_source)
		{
			m_source = a_source;
		}

		/// <summary>The rows of the last read, or null before the first.</summary>
		public DataTable Table
		{
			get { return m_table; }
		}

		/// <summary>Reads the rows whose a_name is a_value (with the other conditions given).</summary>
		public void retrieve(string a_name, object a_value)
		{
			m_conditions[a_name] = a_value;
			if (!m_inBatch)
			{
				execute();
			}
		}

		/// <summary>Starts a batch of conditions; a_reset drops those given before.</summary>
		public void begin(bool a_reset)
		{
			if (a_reset)
			{
				m_conditions.Clear();
			}
			m_inBatch = true;
		}

		/// <summary>Ends the batch and reads with its conditions.</summary>
		public void end()
		{
			m_inBatch = false;
			execute();
		}

		/// <summary>Reads with the conditions of a_parameters (a_reset: only those).</summary>
		public void read(ParameterRow a_parameters, bool a_reset)
		{
			if (a_reset)
			{
				m_conditions.Clear();
			}
			foreach (string l_name in a_parameters.names)
			{
				m_conditions[l_name] = a_parameters[l_name];
			}
			execute();
		}

		private void execute()
		{
			ParameterRow l_conditions = new ParameterRow();
			foreach (KeyValuePair<string, object> l_condition in m_conditions)
			{
				if (l_condition.Value != null)
				{
					l_conditions.addParameter(l_condition.Key, l_condition.Value);
				}
			}
			SqlParameterRow l_seek = new SqlParameterRow();
			string l_seekCondition = SeekCondition == null ? null : SeekCondition();
			if (!string.IsNullOrEmpty(l_seekCondition))
			{
				l_seek.addSqlReplaceParameter("seek_condition", l_seekCondition);
			}
			m_table = ClientInfo.CurrentDBEngine.retrieveTable(m_source(), l_conditions, l_seek);
			// the rows as read are unchanged: save writes only those edited after
			m_table.AcceptChanges();
			if (Retrieved != null)
			{
				Retrieved(this, EventArgs.Empty);
			}
		}

		#region first execute and save
		/// <summary>The extra piece of the read's WHERE clause that the screen's seek box holds (null: none).</summary>
		public Func<string> SeekCondition { get; set; }

		/// <summary>Reads the first rows with the conditions given (ending a batch); true when the read went through.</summary>
		public bool FirstExecute()
		{
			m_inBatch = false;
			execute();
			return m_table != null;
		}

		/// <summary>The rows read, to walk from First.</summary>
		public Dapfor.Net.Dbo.IDboCollection QC
		{
			get { return new UIDataObjectCollection(m_table); }
		}

		/// <summary>
		/// Writes the rows changed since the read by the statement "&lt;source&gt;.Save" (their values as its
		/// parameters); a_accept takes them as read after.
		/// </summary>
		public void save(bool a_accept)
		{
			DataTable l_changes = m_table == null ? null : m_table.GetChanges(DataRowState.Modified);
			if (l_changes == null)
			{
				return;
			}
			SqlStatementTransactionObject l_statement = new SqlStatementTransactionObject(m_source() + ".Save");
			foreach (DataRow l_row in l_changes.Rows)
			{
				ParameterRow l_values = new ParameterRow();
				foreach (DataColumn l_column in l_changes.Columns)
				{
					l_values.addParameter(l_column.ColumnName, l_row[l_column]);
				}
				l_statement.parameterRows.Add(l_values);
			}
			Transaction l_transaction = new Transaction();
			l_transaction.addSqlStatement(l_statement);
			ClientInfo.CurrentDBEngine.executeTransaction(l_transaction);
			if (a_accept)
			{
				m_table.AcceptChanges();
			}
		}
		#endregion
	}
}
