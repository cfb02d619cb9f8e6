using System;
using System.Collections;
using System.Data;
using Janus.Windows.GridEX;
using lib.data;
using lib.info;
using lib.ui.control;

namespace obmeno.ui
{
	/// <summary>
	/// The bank-securities transactions that the bank-securities approval and eDDA desks act on (the named query
	/// BankSecTrx.GetTrx), by type (ACCOUNT, FUND, EDDA): a pending one (stage P) is approved (A) or rejected (R),
	/// an approved one is matched (M) with the bank's record. The remark typed goes with the change.
	/// </summary>
	public class BankSecTrxDesk
	{
		/// <summary>The transactions of type a_trx_type that a_conditions (BUY_SELL, STAGE ...) select, oldest first.</summary>
		public static DataTable retrieve(string a_trx_type, ParameterRow a_conditions)
		{
			ParameterRow l_conditions = new ParameterRow();
			foreach (string l_name in a_conditions.names)
			{
				l_conditions.addParameter(l_name, a_conditions[l_name]);
			}
			l_conditions.addParameter("trx_type", a_trx_type);
			DataTable l_trx = ClientInfo.CurrentDBEngine.retrieveTable("BankSecTrx.GetTrx", l_conditions);
			l_trx.DefaultView.Sort = "create_time";
			return l_trx.DefaultView.ToTable();
		}

		/// <summary>The rows of the transactions selected in a_grid.</summary>
		public static IList selectedRows(UIGrid a_grid)
		{
			ArrayList l_rows = new ArrayList();
			foreach (GridEXSelectedItem l_item in a_grid.SelectedItems)
			{
				GridEXRow l_row = l_item.GetRow();
				if (l_row != null && l_row.DataRow is DataRowView)
				{
					l_rows.Add(((DataRowView)l_row.DataRow).Row);
				}
			}
			return l_rows;
		}

		/// <summary>Moves each of a_rows from stage a_from to a_to with the remark a_remark (statement BankSecTrx.Update); a row at another stage is refused, and none moves.</summary>
		public static void setStage(IList a_rows, string a_from, string a_to, string a_remark)
		{
			if (a_rows.Count == 0)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Transaction");
			}
			Transaction l_tran = new Transaction();
			foreach (DataRow l_row in a_rows)
			{
				if (Convert.ToString(l_row["STAGE"]) != a_from)
				{
					throw new lib.exception.AppException("Error.InvalidOrderAction", "=Lookup.ORDER_ACTION." + a_to, "=Lookup.STAGE." + l_row["STAGE"]);
				}
				ParameterRow l_change = new ParameterRow();
				l_change.addParameter("trx_id", l_row["trx_id"]);
				l_change.addParameter("STAGE", a_to);
				l_change.addParameter("remark", a_remark);
				l_change.addParameter("update_time", DateTime.Now);
				l_tran.addSqlStatement("BankSecTrx.Update", l_change);
			}
			ClientInfo.CurrentDBEngine.executeTransaction(l_tran);
		}
	}
}
