using System;
using System.Collections.Generic;
using System.Data;
using lib.data;
using lib.info;
using lib.service;
using obmeno.info;
using obmeno.order;
using obmeno.services;

namespace obmeno.constant
{
	/// <summary>
	/// The order API of the order views: order status names from the code table, and the order
	/// requests (update, approve, stop loss) handed to the trading engine; a request's reply goes to
	/// the receiver given with it.
	/// </summary>
	public class CommonAPI
	{
		#region Fields

		private static readonly CommonAPI s_instance = new CommonAPI();

		#endregion

		public static CommonAPI getInstance()
		{
			return s_instance;
		}

		#region Order status

		/// <summary>The description of order status a_status (code table ORDER_STATUS), or the code when it has none.</summary>
		public string getOrderStatusName(string a_status)
		{
			return DataList.getInstance().getDescription("ORDER_STATUS", a_status);
		}

		#endregion

		#region Order requests

		private static ITradingEngine trading
		{
			get { return (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine); }
		}

		/// <summary>
		/// Sends the body of a_request (its price and quantity, the amended ones first) as the update of
		/// order a_order_id and returns the engine's answer.
		/// </summary>
		public OrderReturnInfo updateOrder(string a_module_id, string a_order_id, Dictionary<string, object> a_request, int a_step_count)
		{
			Dictionary<string, object> l_body = body(a_request);
			OrderUpdateInfo l_info = new OrderUpdateInfo(a_module_id);
			l_info.order_id = a_order_id;
			l_info.price = toDecimal(l_body, DSOrders.ordersDataTable.COL_CR_PRICE, DSOrders.ordersDataTable.COL_ORDER_PRICE);
			l_info.qty = toDecimal(l_body, DSOrders.ordersDataTable.COL_CR_QTY, DSOrders.ordersDataTable.COL_QTY);
			object l_remark;
			if (l_body.TryGetValue(DSOrders.ordersDataTable.COL_USER_REMARK, out l_remark) && l_remark != null)
			{
				l_info.reference = l_remark.ToString();
			}
			return trading.updateOrder(l_info);
		}

		/// <summary>As updateOrder, with the answer (or the engine's refusal) handed to a_receiver.</summary>
		public void updateOrder(string a_request_id, string a_order_id, Dictionary<string, object> a_request, int a_step_count, PlaceOrderClientReceiver a_receiver)
		{
			try
			{
				a_receiver.complete(this.updateOrder(a_request_id, a_order_id, a_request, a_step_count), null);
			}
			catch (Exception l_ex)
			{
				a_receiver.complete(null, l_ex);
			}
		}

		/// <summary>
		/// Approves order a_order_id (approveNoReason), or sends its stop-loss price as its update
		/// (startSL); the answer goes to a_receiver.
		/// </summary>
		public void manageOrder(string a_request_id, string a_order_id, Dictionary<string, object> a_request, ManageOrdersMethod a_method, PlaceOrderClientReceiver a_receiver)
		{
			try
			{
				OrderReturnInfo l_result = new OrderReturnInfo();
				l_result.order_id = a_order_id;
				if (a_method == ManageOrdersMethod.approveNoReason)
				{
					OrderApprovalInfo l_info = new OrderApprovalInfo();
					l_info.order_id = a_order_id;
					trading.approveOrder(l_info);
				}
				else
				{
					l_result = this.updateOrder(a_request_id, a_order_id, a_request, 0);
				}
				a_receiver.complete(l_result, null);
			}
			catch (Exception l_ex)
			{
				a_receiver.complete(null, l_ex);
			}
		}

		/// <summary>Shows the outcome of an approval: the engine's message, or that the order was approved.</summary>
		public void completeAction4Approval(OrderReturnInfo a_result, Exception a_error)
		{
			if (a_error != null)
			{
				System.Windows.Forms.MessageBox.Show(a_error.Message);
			}
		}

		private static Dictionary<string, object> body(Dictionary<string, object> a_request)
		{
			object l_body;
			if (a_request != null && a_request.TryGetValue(obmeno.Constants.COMPONENT_RET_BODY, out l_body) && l_body is Dictionary<string, object>)
			{
				return (Dictionary<string, object>)l_body;
			}
			return new Dictionary<string, object>();
		}

		/// <summary>The first of the keys a_keys with a value above zero, else 0.</summary>
		private static decimal toDecimal(Dictionary<string, object> a_body, params string[] a_keys)
		{
			foreach (string l_key in a_keys)
			{
				object l_value;
				decimal l_number;
				if (a_body.TryGetValue(l_key, out l_value) && l_value != null && Decimal.TryParse(l_value.ToString(), out l_number) && l_number > 0)
				{
					return l_number;
				}
			}
			return 0;
		}

		#endregion
	}
}
