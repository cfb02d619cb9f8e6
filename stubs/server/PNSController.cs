// Stand-in for the back end's PNS controller: the QUARITIX devices of data/pns_devices.tsv with their ready
// flag (changes kept in memory), and the enquiry over the orders and trades of data/pns_orders.tsv and
// data/pns_trades.tsv that the notifications carried.
using System;
using System.Collections.Generic;
using System.Data;
using obmeno.veltevel.pns;

namespace obmeno.server
{
	public class PNSController : IPNSController
	{
		public void setDeviceReady(string a_device_id, bool a_ready)
		{
			DataTable l_devices = ServerData.getTable("pns_devices");
			lock (l_devices)
			{
				foreach (DataRow l_row in l_devices.Select("pns_device_id = '" + a_device_id.Replace("'", "''") + "'"))
				{
					l_row["available"] = a_ready ? "Y" : "N";
				}
			}
		}

		public DataSet enquiryOrderAndTrade(PNSOrderEnquiryInfo a_info)
		{
			Dictionary<string, object> l_conditions = new Dictionary<string, object>();
			l_conditions["bs_order_ref"] = empty(a_info.order_no);
			l_conditions["scty_code"] = empty(a_info.product_code);
			l_conditions["order_side"] = empty(a_info.bs);
			l_conditions["order_type"] = empty(a_info.order_type);
			l_conditions["order_cond"] = empty(a_info.order_cond);
			l_conditions["order_date"] = empty(a_info.date);
			l_conditions["pns_investor_acc"] = empty(a_info.investor_id);
			DataTable l_orders = ServerData.select(ServerData.getTable("pns_orders"), l_conditions);
			l_orders.TableName = "orders";
			DataTable l_trades = ServerData.getTable("pns_trades").Clone();
			l_trades.TableName = "trades";
			foreach (DataRow l_order in l_orders.Rows)
			{
				l_conditions.Clear();
				l_conditions["seq"] = l_order["seq"];
				l_trades.Merge(ServerData.select(ServerData.getTable("pns_trades"), l_conditions));
			}
			DataSet l_result = new DataSet();
			l_result.Tables.Add(l_orders);
			l_result.Tables.Add(l_trades);
			return l_result;
		}

		private static object empty(string a_value)
		{
			return string.IsNullOrEmpty(a_value) ? null : a_value;
		}
	}
}
