// Stand-in for the back end's order flow manager: performs the flow actions (queued, executed,
// cancelled, rejected, hold, release ...) on the orders of data/orders.tsv, refusing an action that
// the order's status does not allow, and broadcasts the changed order.
using System;
using System.Data;
using lib.info;
using lib.service;
using lib.util;
using obmeno.exception;
using obmeno.order;
using obmeno.streaming;

namespace obmeno.server
{
	public class OrderFlowManager : IOrderFlowManager
	{
		public void performOrderAction(OrderAction a_action)
		{
			performOrderActionAndReturnOrder(a_action);
		}

		public DSOrders performOrderActionAndReturnOrder(OrderAction a_action)
		{
			DSOrders.ordersRow l_input = a_action.actionOrder.orders[0];
			DataRow l_order = findOrder("order_id", l_input.order_id);
			if (l_order == null)
			{
				throw new lib.exception.AppException("Error.RecordNotFound", l_input.order_id);
			}
			string l_status = (string)l_order["order_status"];
			bool l_outstanding = OrderStatus.isOutstanding(l_status);
			switch (a_action.actionCode)
			{
				case OrderActionCode.Queued:
				case OrderActionCode.ReleaseHold:
					check(l_outstanding, a_action.actionCode, l_status);
					l_order["order_status"] = OrderStatus.Queued;
					l_order["hold_flag"] = DBNull.Value;
					break;
				case OrderActionCode.ReleaseProcessing:
					check(l_outstanding, a_action.actionCode, l_status);
					// Released by the dealer: the order waits in its exchange's queue again.
					l_order["order_status"] = OrderStatus.Queuing;
					break;
				case OrderActionCode.Hold:
					check(l_outstanding, a_action.actionCode, l_status);
					l_order["order_status"] = OrderStatus.Processing;
					l_order["hold_flag"] = HoldFlag.OnHold;
					break;
				case OrderActionCode.Exec:
					check(l_outstanding, a_action.actionCode, l_status);
					foreach (DSOrders.executed_tradesRow l_trade in a_action.actionOrder.executed_trades)
					{
						execute(l_order, l_trade);
					}
					break;
				case OrderActionCode.Cancel:
				case OrderActionCode.Reject:
					check(l_outstanding, a_action.actionCode, l_status);
					l_order["order_status"] = a_action.actionCode == OrderActionCode.Cancel ? OrderStatus.Cancelled : OrderStatus.Rejected;
					l_order["outstand_qty"] = 0m;
					l_order["reject_reason"] = l_input["reject_reason"];
					break;
				case OrderActionCode.Update:
				case OrderActionCode.ConfirmCR:
					check(l_outstanding, a_action.actionCode, l_status);
					// a confirmed change request takes its price and qty from the amendment it names
					DataRow l_amendment = changeRequest(l_input);
					if (l_amendment != null)
					{
						l_input.price = (decimal)l_amendment["price"];
						l_input.qty = (decimal)l_amendment["qty"];
						l_amendment["amend_status"] = "A";
					}
					if (!l_input.IspriceNull())
					{
						l_order["price"] = l_input.price;
					}
					if (!l_input.IsqtyNull())
					{
						l_order["qty"] = l_input.qty;
						l_order["outstand_qty"] = l_input.qty - Library.toDecimal(l_order["exec_qty"]);
					}
					l_order["cr_amend_status"] = DBNull.Value;
					break;
				case OrderActionCode.RejectCR:
					l_order["cr_amend_status"] = AmendStatus.Rejected;
					if (changeRequest(l_input) != null)
					{
						changeRequest(l_input)["amend_status"] = AmendStatus.Rejected;
					}
					break;
				case OrderActionCode.CancelExec:
					check(Library.toDecimal(l_order["exec_qty"]) > 0, a_action.actionCode, l_status);
					// the executions named are taken out of the trades and off the order
					DataTable l_trades = ServerData.getTable("trades");
					lock (l_trades)
					{
						foreach (DSOrders.executed_tradesRow l_cancel in a_action.actionOrder.executed_trades)
						{
							foreach (DataRow l_trade in l_trades.Select("trade_id = '" + l_cancel.trade_id.Replace("'", "''") + "'"))
							{
								l_order["exec_qty"] = Library.toDecimal(l_order["exec_qty"]) - Library.toDecimal(l_trade["qty"]);
								l_order["exec_amt"] = Library.toDecimal(l_order["exec_amt"]) - Library.toDecimal(l_trade["amount"]);
								TradingEngine.settle(l_order, -Library.toDecimal(l_trade["qty"]), Library.toDecimal(l_trade["price"]));
								l_trades.Rows.Remove(l_trade);
							}
						}
					}
					l_order["avg_price"] = Library.toDecimal(l_order["exec_qty"]) > 0 ? Library.toDecimal(l_order["exec_amt"]) / Library.toDecimal(l_order["exec_qty"]) : 0m;
					l_order["outstand_qty"] = Library.toDecimal(l_order["qty"]) - Library.toDecimal(l_order["exec_qty"]);
					l_order["order_status"] = Library.toDecimal(l_order["exec_qty"]) > 0 ? OrderStatus.PartialExec : OrderStatus.Queued;
					break;
				case OrderActionCode.ExchangeStatus:
					if (!l_input.Isexch_order_noNull())
					{
						l_order["exch_order_no"] = l_input.exch_order_no;
					}
					// the exchange's report: a filled qty is one executed trade, and the order's outstanding qty is the one sent
					foreach (DSOrders.executed_tradesRow l_trade in a_action.actionOrder.executed_trades)
					{
						if (l_trade.qty > 0)
						{
							execute(l_order, l_trade);
						}
					}
					if (!l_input.Isoutstand_qtyNull())
					{
						l_order["outstand_qty"] = l_input.outstand_qty;
						// nothing left at the exchange of an order not filled in full: the rest was cancelled there
						if (l_input.outstand_qty == 0 && (string)l_order["order_status"] != OrderStatus.FullyExec)
						{
							l_order["order_status"] = OrderStatus.Cancelled;
						}
					}
					break;
				default:
					throw new InvalidOrderActionException(a_action.actionCode, l_status);
			}
			l_order["updated_time"] = DateTime.Now;
			DSOrders l_result = new TradingEngine().getOrderById((string)l_order["order_id"]);
			((IBroadcastCentre)ObjectRepository.getServerService(ServiceNames.BROADCAST)).sendMsg(new OrderJournalMessage(l_result));
			if (a_action.actionCode == OrderActionCode.ReleaseProcessing)
			{
				OrderQueueManager.enqueue(l_order["exchange_code"] + "-ORDER", l_result);
			}
			return l_result;
		}

		private static void check(bool a_allowed, string a_action, string a_status)
		{
			if (!a_allowed)
			{
				throw new InvalidOrderActionException(a_action, a_status);
			}
		}

		/// <summary>A fill of the order, as the trading engine makes its own; one beyond the outstanding qty is refused.</summary>
		private static void execute(DataRow a_order, DSOrders.executed_tradesRow a_trade)
		{
			if (a_trade.qty > Library.toDecimal(a_order["outstand_qty"]))
			{
				throw new lib.exception.AppException("Error.FillOverOutstandQty", Library.toString(a_trade.qty), Library.toString(a_order["outstand_qty"]));
			}
			TradingEngine.execute(a_order, a_trade.qty, a_trade.price);
		}

		/// <summary>The amendment a change request action names (by cr_amend_id), null when it names none.</summary>
		private static DataRow changeRequest(DSOrders.ordersRow a_input)
		{
			if (a_input.Iscr_amend_idNull())
			{
				return null;
			}
			foreach (DataRow l_row in ServerData.getTable("order_amendments").Rows)
			{
				if (Library.toString(l_row["amend_id"]) == a_input.cr_amend_id)
				{
					return l_row;
				}
			}
			return null;
		}

		private static DataRow findOrder(string a_column, string a_value)
		{
			foreach (DataRow l_row in ServerData.getTable("orders").Rows)
			{
				if (Library.toString(l_row[a_column]) == a_value)
				{
					return l_row;
				}
			}
			return null;
		}

		public DSOrders findOrderByExchangeNoAndOtherFieldValue(string a_exch_order_no, string a_column, string a_value)
		{
			foreach (DataRow l_row in ServerData.getTable("orders").Rows)
			{
				if (Library.toString(l_row["exch_order_no"]) == a_exch_order_no && (a_column == null || Library.toString(l_row[a_column]) == a_value))
				{
					return new TradingEngine().getOrderById((string)l_row["order_id"]);
				}
			}
			return new DSOrders();
		}

		/// <summary>The order, if the current user manages its account; else it is not found.</summary>
		public DSOrders getUserOrderById(string a_order_id)
		{
			return userOrder(findOrder("order_id", a_order_id), a_order_id);
		}

		public DSOrders getUserOrderByNo(string a_order_no)
		{
			return userOrder(findOrder("order_no", a_order_no), a_order_no);
		}

		private static DSOrders userOrder(DataRow a_order, string a_code)
		{
			string l_user = SecurityService.currentSession == null ? null : SecurityService.currentSession.user_code;
			DataTable l_managed = new TradingEngine().getUserManagedCacc(l_user);
			if (a_order == null || l_managed.Select("client_acc_id = '" + ((string)a_order["client_acc_id"]).Replace("'", "''") + "'").Length == 0)
			{
				throw new lib.exception.AppException("Error.NotFound", a_code);
			}
			// the order alone: its one caller (the order execution screen) asks for the executions itself
			DSOrders l_orders = new TradingEngine().getOrderById((string)a_order["order_id"]);
			l_orders.executed_trades.Clear();
			return l_orders;
		}

		public void removeTradingLineCache()
		{
		}
	}
}
