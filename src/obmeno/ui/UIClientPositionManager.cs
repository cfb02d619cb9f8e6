using System;
using System.Data;
using lib.data;
using lib.info;
using lib.util;
using obmeno.info;
using obmeno.ui.view;

namespace obmeno.ui
{
	/// <summary>
	/// The work behind the calls page of the client position (ViewClientPositionCalls): reads the
	/// calls of an account, adds a call, marks the last contact with the client and refreshes the
	/// calls' status and their orders' details. The order details (status, executed quantity of the
	/// call's order) are filled into the call rows while the page's order refresh mode is "fill".
	/// </summary>
	public class UIClientPositionManager
	{
		#region constants
		public const string ORDER_REFRESH_FILL = "fill";

		private const string QUERY_CALLS = "UIClientPositionManager.GetCalls";
		private const string QUERY_ORDER = "Orders.GetById";
		private const string STATEMENT_INSERT = "ClientCall.Insert";
		private const string STATEMENT_MARK_LAST_CONTACT = "ClientCall.MarkLastContact";

		private static readonly string[] STATUS_COLUMNS = { "call_status", "status", "last_contact", "contact_user" };
		#endregion

		#region fields
		/// <summary>The account whose calls the page shows.</summary>
		private string m_cacc_id;
		#endregion

		#region methods
		/// <summary>
		/// Reads the calls of the account, newest first, and shows them. The view takes its form
		/// tag and status message from the first call, so an account without calls keeps the
		/// cleared page.
		/// </summary>
		public void fetchClientCallData(ViewClientPositionCalls a_view, string a_cacc_id)
		{
			this.m_cacc_id = a_cacc_id;
			DataTable l_calls = retrieveCalls(a_cacc_id);
			if (l_calls.Rows.Count > 0)
			{
				a_view.setData(l_calls);
			}
		}

		/// <summary>
		/// Reads the status of the shown calls again (status, last contact) and, in fill mode, the
		/// details of their orders.
		/// </summary>
		public void refreshClientCallStatus(ViewClientPositionCalls a_view)
		{
			DataTable l_calls = a_view.getCalls();
			if (l_calls == null || this.m_cacc_id == null)
			{
				return;
			}
			DataTable l_current = retrieveCalls(this.m_cacc_id);
			foreach (DataRow l_row in l_calls.Rows)
			{
				if (l_row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				DataRow l_read = findCall(l_current, l_row["call_id"]);
				if (l_read != null)
				{
					foreach (string l_column in STATUS_COLUMNS)
					{
						setShownValue(l_row, l_column, l_read[l_column]);
					}
				}
				if (isFillMode(a_view))
				{
					fillOrderDetails(l_row);
				}
			}
		}

		/// <summary>Fills the details of the current call's order into its row, in fill mode.</summary>
		public void refreshClientCallOrderDetails(ViewClientPositionCalls a_view)
		{
			DataRow l_row = a_view.gridData.getSelectedRow();
			if (l_row != null && l_row.RowState != DataRowState.Deleted && isFillMode(a_view))
			{
				fillOrderDetails(l_row);
			}
		}

		/// <summary>Records now as the last contact with the client on the current call.</summary>
		public void markLastContact(ViewClientPositionCalls a_view)
		{
			DataRow l_row = a_view.gridData.getSelectedRow();
			if (l_row == null || l_row.RowState == DataRowState.Deleted)
			{
				return;
			}
			DateTime l_now = ClientLib.getServerSysDateTime();
			SqlStatementTransactionObject l_statement = new SqlStatementTransactionObject(STATEMENT_MARK_LAST_CONTACT, null);
			l_statement.addParameter("call_id", l_row["call_id"]);
			l_statement.addParameter("last_contact", l_now);
			l_statement.addParameter("contact_user", ClientInfo.CurrentLogonUser);
			Transaction l_transaction = new Transaction();
			l_transaction.addSqlStatement(l_statement);
			ClientInfo.CurrentDBEngine.executeTransaction(l_transaction);
			setShownValue(l_row, "last_contact", l_now);
			setShownValue(l_row, "contact_user", ClientInfo.CurrentLogonUser);
		}

		/// <summary>
		/// Adds an open call of the chosen action on the account, made now by the logged-on user,
		/// and reads the calls again.
		/// </summary>
		public void addCall(ViewClientPositionCalls a_view)
		{
			if (Library.isEmpty(this.m_cacc_id) || a_view.icValue1.SelectedValue == null)
			{
				return;
			}
			DataRow l_cacc = MTSClientInfo.getClientAccById(this.m_cacc_id);
			DateTime l_now = ClientLib.getServerSysDateTime();
			SqlStatementTransactionObject l_statement = new SqlStatementTransactionObject(STATEMENT_INSERT, null);
			l_statement.addParameter("call_id", ClientInfo.CurrentDBEngine.newSeqGuid());
			l_statement.addParameter("client_acc_id", this.m_cacc_id);
			l_statement.addParameter("client_code", l_cacc == null ? this.m_cacc_id : l_cacc["client_acc_code"]);
			l_statement.addParameter("call_date", l_now);
			l_statement.addParameter("action_code", a_view.icValue1.SelectedValue);
			l_statement.addParameter("call_status", "O");
			l_statement.addParameter("status", "N");
			l_statement.addParameter("remark", a_view.icValue1.Text);
			l_statement.addParameter("last_contact", l_now);
			l_statement.addParameter("contact_user", ClientInfo.CurrentLogonUser);
			Transaction l_transaction = new Transaction();
			l_transaction.addSqlStatement(l_statement);
			ClientInfo.CurrentDBEngine.executeTransaction(l_transaction);
			fetchClientCallData(a_view, this.m_cacc_id);
		}
		#endregion

		#region helpers
		private static DataTable retrieveCalls(string a_cacc_id)
		{
			ParameterRow l_param = new ParameterRow();
			l_param.addParameter("client_acc_id", a_cacc_id);
			return ClientInfo.CurrentDBEngine.retrieveTable(QUERY_CALLS, l_param, "call_date DESC", 0);
		}

		private static DataRow findCall(DataTable a_calls, object a_call_id)
		{
			foreach (DataRow l_row in a_calls.Rows)
			{
				if (Library.toString(l_row["call_id"]) == Library.toString(a_call_id))
				{
					return l_row;
				}
			}
			return null;
		}

		private static bool isFillMode(ViewClientPositionCalls a_view)
		{
			return Library.toString(a_view.cmbOrderRefreshMode.SelectedValue) == ORDER_REFRESH_FILL;
		}

		/// <summary>The status and executed quantity of the call's order, when it has one.</summary>
		private static void fillOrderDetails(DataRow a_call)
		{
			if (Library.isEmpty(a_call["order_id"]))
			{
				return;
			}
			ParameterRow l_param = new ParameterRow();
			l_param.addParameter("order_id", a_call["order_id"]);
			DataTable l_orders = ClientInfo.CurrentDBEngine.retrieveTable(QUERY_ORDER, l_param);
			if (l_orders.Rows.Count > 0)
			{
				setShownValue(a_call, "order_status", l_orders.Rows[0]["order_status"]);
				setShownValue(a_call, "exec_qty", l_orders.Rows[0]["exec_qty"]);
			}
		}

		/// <summary>Sets a value read from the server; a row without edits of its own stays unchanged.</summary>
		private static void setShownValue(DataRow a_row, string a_column, object a_value)
		{
			bool l_unchanged = a_row.RowState == DataRowState.Unchanged;
			a_row[a_column] = a_value ?? DBNull.Value;
			if (l_unchanged)
			{
				a_row.AcceptChanges();
			}
		}
		#endregion
	}
}
