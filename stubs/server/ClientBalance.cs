// Stand-in for the back end's balance of a client account (the Balance page of Client Position): to
// each cash row (a currency) the market value of the holdings in that currency at the product's nominal
// price, the amounts of the day's executed buy and sell orders (not settled yet), the cash free to
// withdraw (cash less the amount on hold and the outstanding buy orders) and, on the account's own
// currency, the last margin call.
using System;
using System.Collections.Generic;
using System.Data;
using lib.util;
using obmeno.order;

namespace obmeno.server
{
	public static class ClientBalance
	{
		/// <summary>Adds mv, unsett_buy_amt, unsett_sell_amt, avail_withdrawal and margin_call to the rows of cacc_cash.</summary>
		public static DataTable addFigures(DataTable a_cash)
		{
			foreach (string l_column in new string[] { "mv", "unsett_buy_amt", "unsett_sell_amt", "avail_withdrawal", "margin_call" })
			{
				a_cash.Columns.Add(l_column, typeof(decimal));
			}
			foreach (DataRow l_row in a_cash.Rows)
			{
				Dictionary<string, object> l_cacc = new Dictionary<string, object> { { "client_acc_id", l_row["client_acc_id"] } };
				decimal l_mv = 0, l_buy = 0, l_sell = 0, l_outstanding = 0;
				foreach (DataRow l_position in ServerData.select(ServerData.getTable("positions"), l_cacc).Rows)
				{
					DataRow[] l_product = ServerData.getTable("product").Select("product_id = '" + Convert.ToString(l_position["product_id"]).Replace("'", "''") + "'");
					if (l_product.Length > 0 && object.Equals(l_product[0]["ccy"], l_row["ccy"]))
					{
						l_mv += Library.toDecimal(l_position["qty"]) * Library.toDecimal(l_product[0]["nominal"]);
					}
				}
				l_cacc["ccy"] = l_row["ccy"];
				foreach (DataRow l_order in ServerData.select(ServerData.getTable("orders"), l_cacc).Rows)
				{
					bool l_isBuy = (string)l_order["bs_flag"] == BSFlag.Buy;
					if (l_order["create_time"] is DateTime && ((DateTime)l_order["create_time"]).Date == DateTime.Today)
					{
						l_buy += l_isBuy ? Library.toDecimal(l_order["exec_amt"]) : 0;
						l_sell += l_isBuy ? 0 : Library.toDecimal(l_order["exec_amt"]);
					}
					if (l_isBuy && OrderStatus.isOutstanding((string)l_order["order_status"]))
					{
						l_outstanding += Library.toDecimal(l_order["outstand_qty"]) * Library.toDecimal(l_order["price"]);
					}
				}
				DataRow[] l_calls = ServerData.getTable("margin_calls").Select("client_acc_id = '" + Convert.ToString(l_row["client_acc_id"]).Replace("'", "''") + "'", "call_time desc");
				DataRow[] l_account = ServerData.getTable("client_acc").Select("client_acc_id = '" + Convert.ToString(l_row["client_acc_id"]).Replace("'", "''") + "' and ccy = '" + Convert.ToString(l_row["ccy"]).Replace("'", "''") + "'");
				l_row["mv"] = l_mv;
				l_row["unsett_buy_amt"] = l_buy;
				l_row["unsett_sell_amt"] = l_sell;
				l_row["avail_withdrawal"] = Math.Max(0, Library.toDecimal(l_row["cash_bal"]) - Library.toDecimal(l_row["hold_amt"]) - l_outstanding);
				l_row["margin_call"] = l_calls.Length > 0 && l_account.Length > 0 ? Math.Max(0, -Library.toDecimal(l_calls[0]["cash_available"])) : 0;
			}
			return a_cash;
		}
	}
}
