// Stand-in for the back end's engine of client orders (data/cl_orders.tsv): a dealer acknowledges a
// client order, and accepting it places it through the trading engine.
using System;
using System.Collections.Generic;
using System.Data;
using lib.exception;
using obmeno.order;

namespace obmeno.server
{
	public class ClTradingEngine : IClTradingEngine
	{
		public DataTable getClOrderById(string a_cacc_order_id)
		{
			return ServerData.select(ServerData.getTable("cl_orders"), new Dictionary<string, object> { { "cacc_order_id", a_cacc_order_id } });
		}

		private static DataRow find(string a_cacc_order_id)
		{
			foreach (DataRow l_row in ServerData.getTable("cl_orders").Rows)
			{
				if ((string)l_row["cacc_order_id"] == a_cacc_order_id)
				{
					return l_row;
				}
			}
			throw new AppException("Error.RecordNotFound", a_cacc_order_id);
		}

		public void acknowledgeClOrder(string a_cacc_order_id)
		{
			find(a_cacc_order_id)["ack"] = "Y";
		}

		/// <summary>Places the client order; one that is already accepted is refused.</summary>
		public void acceptClOrder(string a_cacc_order_id)
		{
			DataRow l_cl = find(a_cacc_order_id);
			if ((string)l_cl["status"] != OrderStatus.New)
			{
				throw new obmeno.exception.InvalidOrderActionException("Accept", (string)l_cl["status"]);
			}
			OrderInputInfo l_info = new OrderInputInfo();
			l_info.client_acc_code = (string)l_cl["client_acc_id"];
			l_info.exchange_code = (string)l_cl["exchange_code"];
			l_info.product_code = (string)l_cl["product_code"];
			l_info.bs_flag = (string)l_cl["bs_flag"];
			l_info.order_type = "L";
			l_info.price = (decimal)l_cl["price"];
			l_info.qty = (decimal)l_cl["qty"];
			l_info.cacc_order_id = a_cacc_order_id;
			l_info.input_channel = OrderInputChannel.Internet;
			l_info.enablePriceWarningChecking = false;
			l_info.enableApprovalWarning = false;
			l_cl["order_id"] = new TradingEngine().placeOrder(l_info).order_id;
			l_cl["status"] = OrderStatus.Queued;
		}
	}
}
