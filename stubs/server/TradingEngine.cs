// Stand-in for the back end's trading engine, over data/orders.tsv, trades.tsv, positions.tsv,
// cacc_cash.tsv, client_acc.tsv, product.tsv and the movement tables. A placed order is checked
// (account, product, lot size, price range, cash or stock), stored with its own number and, when its
// price meets the other side of the snapshot in product.tsv, executed at once: the trade, the
// position and the cash follow. Each change is broadcast as an OrderJournalMessage (and a
// TradeJournalMessage and a TRADED_ADD BroadcastMessage for an execution). An order of an exchange of data/dealer_exchanges.tsv is not
// executed but queues for a dealer (OrderQueueManager).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using lib.data;
using lib.exception;
using lib.info;
using lib.service;
using lib.streaming;
using lib.util;
using mts.company;
using obmeno.exception;
using obmeno.order;
using obmeno.pricefeed;
using obmeno.streaming;

namespace obmeno.server
{
	public class TradingEngine : ITradingEngine
	{
		/// <summary>A price further than this part of the nominal price asks for a confirmation.</summary>
		private const decimal PRICE_WARNING_RATIO = 0.1m;

		#region data helpers
		private static DataTable table(string a_name)
		{
			return ServerData.getTable(a_name);
		}

		private static DataTable select(string a_table, params object[] a_conditions)
		{
			Dictionary<string, object> l_conditions = new Dictionary<string, object>();
			for (int i = 0; i + 1 < a_conditions.Length; i += 2)
			{
				l_conditions[(string)a_conditions[i]] = a_conditions[i + 1];
			}
			return ServerData.select(table(a_table), l_conditions);
		}

		private static DataRow find(string a_table, params object[] a_conditions)
		{
			foreach (DataRow l_row in table(a_table).Rows)
			{
				bool l_match = true;
				for (int i = 0; i + 1 < a_conditions.Length && l_match; i += 2)
				{
					l_match = Library.toString(l_row[(string)a_conditions[i]]) == Library.toString(a_conditions[i + 1]);
				}
				if (l_match)
				{
					return l_row;
				}
			}
			return null;
		}

		private static DataRow findClientAcc(string a_cacc)
		{
			DataRow l_row = find("client_acc", "client_acc_id", a_cacc);
			return l_row != null ? l_row : find("client_acc", "client_acc_code", a_cacc);
		}

		private static DataRow getOrderRow(string a_order_id)
		{
			DataRow l_order = find("orders", "order_id", a_order_id);
			if (l_order == null)
			{
				throw new AppException("Error.RecordNotFound", a_order_id);
			}
			return l_order;
		}

		private static decimal getCashAvailable(string a_cacc)
		{
			decimal l_cash = 0;
			foreach (DataRow l_row in select("cacc_cash", "client_acc_id", a_cacc).Rows)
			{
				l_cash += Library.toDecimal(l_row["cash_bal"]) - Library.toDecimal(l_row["hold_amt"]);
			}
			foreach (DataRow l_order in select("orders", "client_acc_id", a_cacc, "bs_flag", BSFlag.Buy).Rows)
			{
				if (OrderStatus.isOutstanding((string)l_order["order_status"]))
				{
					l_cash -= Library.toDecimal(l_order["outstand_qty"]) * Library.toDecimal(l_order["price"]);
				}
			}
			return l_cash;
		}

		private static decimal getPositionQty(string a_cacc, string a_product_id)
		{
			decimal l_qty = 0;
			foreach (DataRow l_row in select("positions", "client_acc_id", a_cacc, "product_id", a_product_id).Rows)
			{
				l_qty += Library.toDecimal(l_row["qty"]);
			}
			return l_qty;
		}

		private static decimal getOutstandSellQty(string a_cacc, string a_product_id)
		{
			decimal l_qty = 0;
			foreach (DataRow l_order in select("orders", "client_acc_id", a_cacc, "product_id", a_product_id, "bs_flag", BSFlag.Sell).Rows)
			{
				if (OrderStatus.isOutstanding((string)l_order["order_status"]))
				{
					l_qty += Library.toDecimal(l_order["outstand_qty"]);
				}
			}
			return l_qty;
		}

		/// <summary>The order as a DSOrders: its row and its executions.</summary>
		private static DSOrders toDSOrders(DataRow a_order)
		{
			DSOrders l_orders = new DSOrders();
			if (a_order != null)
			{
				l_orders.orders.Merge(copy(a_order), false, MissingSchemaAction.Ignore);
				l_orders.executed_trades.Merge(select("trades", "order_id", a_order["order_id"]), false, MissingSchemaAction.Ignore);
			}
			return l_orders;
		}

		private static DataTable copy(DataRow a_row)
		{
			DataTable l_table = a_row.Table.Clone();
			l_table.ImportRow(a_row);
			return l_table;
		}

		private static DataTable filterRows(DataTable a_table, Predicate<DataRow> a_match)
		{
			DataTable l_result = a_table.Clone();
			foreach (DataRow l_row in a_table.Rows)
			{
				if (a_match(l_row))
				{
					l_result.ImportRow(l_row);
				}
			}
			return l_result;
		}

		/// <summary>Tells the risk control alert screens of a risk event: the message a_message_id with its parameters.</summary>
		private static void alertRisk(string a_message_id, params string[] a_params)
		{
			obmeno.riskcontrol.RCResults l_alert = new obmeno.riskcontrol.RCResults();
			l_alert.MessageID = a_message_id;
			l_alert.AlertType = "RISK_EVENT";
			l_alert.AlertTime = DateTime.Now;
			l_alert.LastUpdateTime = l_alert.AlertTime;
			l_alert.AlertLevel = 1;
			string[] l_params = new string[6];
			Array.Copy(a_params, l_params, Math.Min(a_params.Length, 6));
			l_alert.MessageParam1 = l_params[0];
			l_alert.MessageParam2 = l_params[1];
			l_alert.MessageParam3 = l_params[2];
			l_alert.MessageParam4 = l_params[3];
			l_alert.MessageParam5 = l_params[4];
			l_alert.MessageParam6 = l_params[5];
			broadcast(new obmeno.streaming.RCAlertMessage(l_alert));
		}

		private static void broadcast(StreamingMessage a_message)
		{
			((IBroadcastCentre)ObjectRepository.getServerService(ServiceNames.BROADCAST)).sendMsg(a_message);
		}

		private static void broadcastOrder(DataRow a_order)
		{
			broadcast(new OrderJournalMessage(toDSOrders(a_order)));
		}

		private static string currentUser()
		{
			return SecurityService.currentSession == null ? null : SecurityService.currentSession.user_code;
		}
		#endregion

		#region orders
		public OrderReturnInfo placeOrder(OrderInputInfo a_order)
		{
			DataRow l_cacc = findClientAcc(a_order.client_acc_code);
			if (l_cacc == null)
			{
				throw new AppException("Error.InvalidValue", "=client_acc_code", a_order.client_acc_code);
			}
			DataRow l_product = find("product", "exchange_code", a_order.exchange_code, "product_code", a_order.product_code);
			if (l_product == null)
			{
				throw new AppException("Error.InvalidValue", "=product_code", a_order.product_code);
			}
			if (a_order.bs_flag != BSFlag.Buy && a_order.bs_flag != BSFlag.Sell)
			{
				throw new AppException("Error.InvalidValue", "=bs_flag", a_order.bs_flag);
			}
			decimal l_lot = Library.toDecimal(l_product["lot_size"]);
			if (a_order.qty <= 0 || (l_lot > 0 && a_order.qty % l_lot != 0))
			{
				throw new InvalidLotSizeQtyException(l_lot);
			}
			bool l_market = a_order.order_type == "M";
			decimal l_price = l_market ? (a_order.bs_flag == BSFlag.Buy ? Library.toDecimal(l_product["ask"]) : Library.toDecimal(l_product["bid"])) : a_order.price;
			if (l_price <= 0)
			{
				throw new AppException("Error.NullValue", "=price");
			}
			if (a_order.enablePriceWarningChecking && !l_market)
			{
				PriceWarning l_warning = checkPrice(l_product, l_price);
				if (l_warning.nominalPercentWarning || l_warning.noNominalWarning)
				{
					decimal l_nominal = Library.toDecimal(l_product["nominal"]);
					PriceWarningException l_exception = new PriceWarningException(new string[] { Library.toString(l_nominal), Library.toString(l_nominal * (1 - PRICE_WARNING_RATIO)), Library.toString(l_nominal * (1 + PRICE_WARNING_RATIO)) });
					l_exception.nominalPercentWarning = l_warning.nominalPercentWarning;
					l_exception.noNominalWarning = l_warning.noNominalWarning;
					throw l_exception;
				}
			}
			string l_cacc_id = (string)l_cacc["client_acc_id"];
			string l_status = OrderStatus.Queued;
			// the limit an order waiting for approval breaks, a row of order_approval_limits: order, name, limit, exposure, over limit, limit code
			object[] l_approval = null;
			if (a_order.bs_flag == BSFlag.Buy)
			{
				decimal l_amount = a_order.qty * l_price;
				decimal l_available = getCashAvailable(l_cacc_id);
				if (l_amount > l_available)
				{
					if (a_order.enableApprovalWarning)
					{
						throw new CreditCheckerWarningException(new string[] { "CASH" }, new decimal[] { l_amount - l_available }, new string[] { "" }, new string[0], new string[0], l_cacc_id);
					}
					l_status = OrderStatus.WaitForApprove;
					l_approval = new object[] { null, "CASH", l_available, l_amount, l_amount - l_available, "CASH" };
					alertRisk("RC.CashShortfall", (string)l_cacc["client_acc_code"], (string)l_product["product_code"], a_order.qty.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture),
						(l_amount - l_available).ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture));
				}
			}
			else if (new NameValuePairs(a_order.exch_order_info)["ShortSell"] != "Y" && a_order.qty > getPositionQty(l_cacc_id, (string)l_product["product_id"]) - getOutstandSellQty(l_cacc_id, (string)l_product["product_id"]))
			{
				throw new CreditCheckerException("POSITION", l_cacc_id);
			}

			// an executed order or a reported trade is a done trade: recorded filled, not routed
			bool l_done = a_order.order_class == OrderClass.ExecutedOrder || a_order.order_class == OrderClass.ExchangeTrade;
			if (l_status == OrderStatus.Queued && !l_done && find("dealer_exchanges", "exchange_code", l_product["exchange_code"]) != null)
			{
				// A dealer processes the orders of this exchange: the order waits in its queue.
				l_status = OrderStatus.Queuing;
			}

			DataTable l_orders = table("orders");
			DataRow l_order;
			lock (l_orders)
			{
				long l_seq = SeqGenerator.next("ORDER");
				l_order = l_orders.NewRow();
				l_order["order_id"] = "O" + l_seq.ToString("000000");
				l_order["order_no"] = l_seq.ToString("000000");
				l_order["client_acc_id"] = l_cacc_id;
				l_order["client_acc_code"] = l_cacc["client_acc_code"];
				l_order["client_acc_name"] = l_cacc["name"];
				l_order["ae_code"] = l_cacc["ae_code"];
				l_order["exchange_code"] = l_product["exchange_code"];
				l_order["product_id"] = l_product["product_id"];
				l_order["product_code"] = l_product["product_code"];
				l_order["product_name"] = l_product["name"];
				l_order["bs_flag"] = a_order.bs_flag;
				l_order["order_type"] = Library.isEmpty(a_order.order_type) ? "L" : a_order.order_type;
				l_order["order_class"] = Library.isEmpty(a_order.order_class) ? OrderClass.Normal : a_order.order_class;
				l_order["price"] = l_price;
				l_order["qty"] = a_order.qty;
				l_order["exec_qty"] = 0m;
				l_order["exec_amt"] = 0m;
				l_order["avg_price"] = 0m;
				l_order["outstand_qty"] = a_order.qty;
				l_order["order_status"] = l_status;
				l_order["order_validity"] = a_order.order_validity;
				l_order["input_channel"] = a_order.input_channel;
				l_order["ccy"] = l_product["ccy"];
				l_order["reference"] = a_order.reference;
				l_order["reference1"] = a_order.reference1;
				l_order["hold_release_condition"] = a_order.hold_release_condition;
				l_order["approve_reason"] = a_order.approve_reason;
				l_order["ack"] = "N";
				l_order["unknown_flag"] = "N";
				l_order["create_user"] = currentUser();
				l_order["create_time"] = DateTime.Now;
				l_order["updated_time"] = DateTime.Now;
				l_orders.Rows.Add(l_order);
			}
			if (l_approval != null)
			{
				l_approval[0] = l_order["order_id"];
				table("order_approval_limits").Rows.Add(l_approval);
			}
			if (l_status == OrderStatus.Queued && l_done)
			{
				execute(l_order, a_order.qty, l_price);
			}
			else if (l_status == OrderStatus.Queued)
			{
				tryExecute(l_order, l_product);
			}
			broadcastOrder(l_order);
			if (l_status == OrderStatus.Queuing)
			{
				OrderQueueManager.enqueue(l_order["exchange_code"] + "-ORDER", toDSOrders(l_order));
			}
			if (l_order["order_class"].Equals(OrderClass.ExchangeTrade))
			{
				// a trade reported to the exchange goes through its gateway
				BSSController.reportTrade(l_order, a_order.exch_order_info);
			}

			OrderReturnInfo l_return = new OrderReturnInfo();
			l_return.order_id = (string)l_order["order_id"];
			l_return.order_no = (string)l_order["order_no"];
			l_return.returnValue = l_order["order_status"];
			return l_return;
		}

		/// <summary>Executes the outstanding quantity when the price meets the other side of the snapshot.</summary>
		private static void tryExecute(DataRow a_order, DataRow a_product)
		{
			bool l_buy = (string)a_order["bs_flag"] == BSFlag.Buy;
			decimal l_market = Library.toDecimal(a_product[l_buy ? "ask" : "bid"]);
			decimal l_price = Library.toDecimal(a_order["price"]);
			if (l_market <= 0 || (l_buy ? l_price < l_market : l_price > l_market))
			{
				return;
			}
			execute(a_order, Library.toDecimal(a_order["outstand_qty"]), l_market);
		}

		internal static void execute(DataRow a_order, decimal a_qty, decimal a_price)
		{
			DataTable l_trades = table("trades");
			DataRow l_trade;
			lock (l_trades)
			{
				l_trade = l_trades.NewRow();
				l_trade["trade_id"] = "T" + SeqGenerator.next("TRADE").ToString("000000");
				foreach (string l_column in new string[] { "order_id", "order_no", "client_acc_id", "ae_code", "exchange_code", "product_id", "product_code", "bs_flag" })
				{
					l_trade[l_column] = a_order[l_column];
				}
				l_trade["price"] = a_price;
				l_trade["qty"] = a_qty;
				l_trade["amount"] = a_qty * a_price;
				l_trade["cost"] = a_qty * a_price;
				l_trade["trade_time"] = DateTime.Now;
				l_trades.Rows.Add(l_trade);
			}
			decimal l_exec_qty = Library.toDecimal(a_order["exec_qty"]) + a_qty;
			decimal l_exec_amt = Library.toDecimal(a_order["exec_amt"]) + a_qty * a_price;
			a_order["exec_qty"] = l_exec_qty;
			a_order["exec_amt"] = l_exec_amt;
			a_order["avg_price"] = l_exec_amt / l_exec_qty;
			a_order["outstand_qty"] = Library.toDecimal(a_order["qty"]) - l_exec_qty;
			a_order["order_status"] = Library.toDecimal(a_order["outstand_qty"]) == 0 ? OrderStatus.FullyExec : OrderStatus.PartialExec;
			a_order["updated_time"] = DateTime.Now;

			settle(a_order, a_qty, a_price);
			broadcast(new TradeJournalMessage(copy(l_trade)));
			broadcast(new BroadcastMessage(obmeno.common.ui.StreamingAction.ACTION_TRADED_ADD, copy(l_trade)));
		}

		/// <summary>Moves the account's product and cash by a fill of the order; a negative qty takes a fill back (a buy's cost averages out again).</summary>
		internal static void settle(DataRow a_order, decimal a_qty, decimal a_price)
		{
			bool l_buy = (string)a_order["bs_flag"] == BSFlag.Buy;
			string l_cacc = (string)a_order["client_acc_id"];
			moveProduct(l_cacc, (string)a_order["exchange_code"], (string)a_order["product_id"], (string)a_order["product_code"], l_buy ? a_qty : -a_qty, a_price, l_buy);
			moveCash(l_cacc, (string)a_order["ccy"], l_buy ? -a_qty * a_price : a_qty * a_price);
		}

		private static void moveProduct(string a_cacc, string a_exchange, string a_product_id, string a_product_code, decimal a_qty, decimal a_price, bool a_average)
		{
			DataTable l_positions = table("positions");
			lock (l_positions)
			{
				DataRow l_position = find("positions", "client_acc_id", a_cacc, "product_id", a_product_id);
				if (l_position == null)
				{
					l_position = l_positions.Rows.Add(a_cacc, a_exchange, a_product_id, a_product_code, 0m, 0m);
				}
				decimal l_qty = Library.toDecimal(l_position["qty"]);
				if (a_average && l_qty + a_qty != 0)
				{
					l_position["avg_cost"] = (l_qty * Library.toDecimal(l_position["avg_cost"]) + a_qty * a_price) / (l_qty + a_qty);
				}
				l_position["qty"] = l_qty + a_qty;
			}
		}

		private static void moveCash(string a_cacc, string a_ccy, decimal a_amount)
		{
			DataTable l_cash = table("cacc_cash");
			lock (l_cash)
			{
				DataRow l_row = find("cacc_cash", "client_acc_id", a_cacc, "ccy", a_ccy);
				if (l_row == null)
				{
					l_row = l_cash.Rows.Add(a_cacc, a_ccy, 0m, 0m);
				}
				l_row["cash_bal"] = Library.toDecimal(l_row["cash_bal"]) + a_amount;
			}
		}

		private static DataRow getOutstandingOrder(string a_order_id, string a_action)
		{
			DataRow l_order = getOrderRow(a_order_id);
			if (!OrderStatus.isOutstanding((string)l_order["order_status"]))
			{
				throw new InvalidOrderActionException(a_action, (string)l_order["order_status"]);
			}
			return l_order;
		}

		public OrderReturnInfo updateOrder(OrderUpdateInfo a_order)
		{
			DataRow l_order = getOutstandingOrder(a_order.order_id, OrderActionCode.Update);
			DataRow l_product = find("product", "product_id", l_order["product_id"]);
			decimal l_lot = Library.toDecimal(l_product["lot_size"]);
			if (a_order.qty <= Library.toDecimal(l_order["exec_qty"]) || (l_lot > 0 && a_order.qty % l_lot != 0))
			{
				throw new InvalidLotSizeQtyException(l_lot);
			}
			if (a_order.price <= 0)
			{
				throw new AppException("Error.NullValue", "=price");
			}
			if (a_order.enablePriceWarningChecking && checkPrice(l_product, a_order.price).nominalPercentWarning)
			{
				PriceWarningException l_exception = new PriceWarningException(new string[] { Library.toString(l_product["nominal"]), "", "" });
				l_exception.nominalPercentWarning = true;
				throw l_exception;
			}
			string l_amend_id = "A" + SeqGenerator.next("AMEND").ToString("000000");
			if ((string)l_order["order_status"] != OrderStatus.Queuing && find("dealer_exchanges", "exchange_code", l_order["exchange_code"]) != null)
			{
				// the dealer has sent the order on: the change waits in the exchange's change request queue for the dealer
				table("order_amendments").Rows.Add(l_amend_id, l_order["order_id"], l_order["price"], l_order["qty"], a_order.price, a_order.qty, AmendStatus.WaitForApprove, currentUser(), DateTime.Now);
				l_order["cr_amend_status"] = AmendStatus.WaitForApprove;
				DSOrders l_request = toDSOrders(l_order);
				l_request.orders[0].cr_price = a_order.price;
				l_request.orders[0].cr_qty = a_order.qty;
				l_request.orders[0]["cr_outstand_qty"] = a_order.qty - Library.toDecimal(l_order["exec_qty"]);
				l_request.orders[0].cr_amend_id = l_amend_id;
				l_request.orders[0].cr_action_code = OrderActionCode.Update;
				OrderQueueManager.enqueue(l_order["exchange_code"] + "-CR", l_request);
				broadcastOrder(l_order);
				return toReturnInfo(l_order);
			}
			table("order_amendments").Rows.Add(l_amend_id, l_order["order_id"], l_order["price"], l_order["qty"], a_order.price, a_order.qty, "A", currentUser(), DateTime.Now);
			l_order["price"] = a_order.price;
			l_order["qty"] = a_order.qty;
			l_order["outstand_qty"] = a_order.qty - Library.toDecimal(l_order["exec_qty"]);
			if (a_order.reference != null)
			{
				l_order["reference"] = a_order.reference;
			}
			if (a_order.reference1 != null)
			{
				l_order["reference1"] = a_order.reference1;
			}
			if (a_order.hold_release_condition != null)
			{
				l_order["hold_release_condition"] = a_order.hold_release_condition;
			}
			l_order["updated_time"] = DateTime.Now;
			if ((string)l_order["order_status"] != OrderStatus.WaitForApprove)
			{
				tryExecute(l_order, l_product);
			}
			broadcastOrder(l_order);
			return toReturnInfo(l_order);
		}

		public OrderReturnInfo cancelOrder(OrderCancelInfo a_order)
		{
			DataRow l_order = getOutstandingOrder(a_order.order_id, OrderActionCode.Cancel);
			l_order["order_status"] = OrderStatus.Cancelled;
			l_order["outstand_qty"] = 0m;
			l_order["updated_time"] = DateTime.Now;
			broadcastOrder(l_order);
			return toReturnInfo(l_order);
		}

		private static OrderReturnInfo toReturnInfo(DataRow a_order)
		{
			OrderReturnInfo l_return = new OrderReturnInfo();
			l_return.order_id = (string)a_order["order_id"];
			l_return.order_no = (string)a_order["order_no"];
			l_return.returnValue = a_order["order_status"];
			return l_return;
		}

		public void cancelOrderGroup(string a_group_order_no, string a_cacc_id, string a_ip)
		{
			foreach (DataRow l_order in select("orders", "client_acc_id", a_cacc_id, "reference", a_group_order_no).Rows)
			{
				if (OrderStatus.isOutstanding((string)l_order["order_status"]))
				{
					OrderCancelInfo l_info = new OrderCancelInfo(OrderInputChannel.TradingStation);
					l_info.order_id = (string)l_order["order_id"];
					cancelOrder(l_info);
				}
			}
		}

		public void cancelAllCaccOrders(string a_cacc_id)
		{
			foreach (DataRow l_order in select("orders", "client_acc_id", a_cacc_id).Rows)
			{
				if (OrderStatus.isOutstanding((string)l_order["order_status"]))
				{
					OrderCancelInfo l_info = new OrderCancelInfo(OrderInputChannel.TradingStation);
					l_info.order_id = (string)l_order["order_id"];
					cancelOrder(l_info);
				}
			}
		}

		public void approveOrder(OrderApprovalInfo a_info)
		{
			DataRow l_order = getOrderRow(a_info.order_id);
			if ((string)l_order["order_status"] != OrderStatus.WaitForApprove)
			{
				throw new InvalidOrderActionException("Approve", (string)l_order["order_status"]);
			}
			l_order["order_status"] = OrderStatus.Queued;
			l_order["updated_time"] = DateTime.Now;
			tryExecute(l_order, find("product", "product_id", l_order["product_id"]));
			broadcastOrder(l_order);
		}

		public void rejectOrder(OrderApprovalInfo a_info)
		{
			DataRow l_order = getOrderRow(a_info.order_id);
			if ((string)l_order["order_status"] != OrderStatus.WaitForApprove)
			{
				throw new InvalidOrderActionException(OrderActionCode.Reject, (string)l_order["order_status"]);
			}
			l_order["order_status"] = OrderStatus.Rejected;
			l_order["outstand_qty"] = 0m;
			l_order["reject_reason"] = a_info.reject_reason;
			l_order["updated_time"] = DateTime.Now;
			broadcastOrder(l_order);
		}

		public void acknowledgeOrder(string a_order_id)
		{
			DataRow l_order = getOrderRow(a_order_id);
			l_order["ack"] = "Y";
			broadcastOrder(l_order);
		}

		public void unacknowledgeOrder(string a_order_id)
		{
			DataRow l_order = getOrderRow(a_order_id);
			l_order["ack"] = "N";
			broadcastOrder(l_order);
		}

		public void updateOrderRef(OrderUpdateInfo a_info)
		{
			DataRow l_order = getOrderRow(a_info.order_id);
			l_order["reference"] = a_info.reference;
			l_order["reference1"] = a_info.reference1;
			broadcastOrder(l_order);
		}

		public void dayEndCancelOrders(string a_routing_id, DateTime a_end_time, bool a_cancel_pex)
		{
			dayEndCancelOrdersByExchange(a_routing_id, a_end_time, a_cancel_pex);
		}

		/// <summary>Cancels the outstanding orders of the exchange placed before the end time (the partially executed ones only when asked).</summary>
		public void dayEndCancelOrdersByExchange(string a_exchange, DateTime a_end_time, bool a_cancel_pex)
		{
			foreach (DataRow l_order in select("orders", "exchange_code", a_exchange).Rows)
			{
				string l_status = (string)l_order["order_status"];
				if (OrderStatus.isOutstanding(l_status) && (a_cancel_pex || l_status != OrderStatus.PartialExec) && (DateTime)l_order["create_time"] <= a_end_time)
				{
					OrderCancelInfo l_info = new OrderCancelInfo(OrderInputChannel.TradingStation);
					l_info.order_id = (string)l_order["order_id"];
					cancelOrder(l_info);
				}
			}
		}

		public void dayEndCancelOrders(DataTable a_table, bool a_cancel_all)
		{
			foreach (DataRow l_row in a_table.Rows)
			{
				dayEndCancelOrdersByExchange(Library.toString(l_row["exchange_code"]), a_cancel_all ? DateTime.MaxValue : DateTime.Now, a_cancel_all);
			}
		}

		public DSOrders getOrderById(string a_order_id)
		{
			return withoutExecutions(toDSOrders(foundOrder("order_id", a_order_id)));
		}

		public DSOrders getOrderByNo(string a_order_no)
		{
			return withoutExecutions(toDSOrders(foundOrder("order_no", a_order_no)));
		}

		/// <summary>The order of the id or number; an unknown one is not found.</summary>
		private static DataRow foundOrder(string a_column, string a_value)
		{
			DataRow l_order = find("orders", a_column, a_value);
			if (l_order == null)
			{
				throw new AppException("Error.NotFound", a_value);
			}
			return l_order;
		}

		/// <summary>The order alone: the screens that look an order up fetch its executions on their own (getOrderExecutions) and merge them in.</summary>
		private static DSOrders withoutExecutions(DSOrders a_orders)
		{
			a_orders.executed_trades.Clear();
			return a_orders;
		}

		public DSOrders getExternalOrderById(string a_order_id)
		{
			return getOrderById(a_order_id);
		}

		public DSOrders getExternalOrderByNo(string a_order_no)
		{
			return getOrderByNo(a_order_no);
		}

		public decimal cancelExternalOrder(OrderCancelInfo a_order)
		{
			decimal l_qty = Library.toDecimal(getOutstandingOrder(a_order.order_id, OrderActionCode.Cancel)["outstand_qty"]);
			cancelOrder(a_order);
			return l_qty;
		}

		public DataTable getCaccOrders(string a_cacc_id)
		{
			return select("orders", "client_acc_id", a_cacc_id);
		}

		/// <summary>The outstanding orders of the account, with the price of their outstanding quantity (outstand_price).</summary>
		public DataTable getCaccOutstandOrders(string a_cacc_id)
		{
			DataTable l_result = filterRows(getCaccOrders(a_cacc_id), delegate(DataRow r) { return OrderStatus.isOutstanding((string)r["order_status"]); });
			l_result.Columns.Add("outstand_price", typeof(decimal));
			foreach (DataRow l_row in l_result.Rows)
			{
				l_row["outstand_price"] = l_row["price"];
			}
			return l_result;
		}

		public DataTable getCaccPortfolioOSOrders(DataRow a_current_order)
		{
			return getCaccPortfolioOSOrders(null, Library.toString(a_current_order["client_acc_id"]), 0, Library.toString(a_current_order["product_id"]));
		}

		public DataTable getCaccPortfolioOSOrders(string a_site_id, string a_cacc_id, int a_order_qty, string a_product_id)
		{
			return filterRows(getCaccOutstandOrders(a_cacc_id), delegate(DataRow r) { return (string)r["product_id"] == a_product_id; });
		}

		public DataTable getOrderJournalOrders(OrderJournalFilter a_filter)
		{
			DSOrders l_orders = new DSOrders();
			l_orders.orders.Merge(filterRows(table("orders"), delegate(DataRow r) { return a_filter == null || a_filter.isJournalOrder(true, r); }), false, MissingSchemaAction.Add);
			return l_orders.orders;
		}

		public DSOrders getApprovalJournalOrders(OrderApprovalJournalFilter a_filter)
		{
			DSOrders l_orders = new DSOrders();
			l_orders.orders.Merge(filterRows(table("orders"), delegate(DataRow r) { return a_filter.isApprovalOrder(true, r); }), false, MissingSchemaAction.Ignore);
			return l_orders;
		}

		public DataTable getTradeJournalTrades(TradeJournalFilter a_filter)
		{
			return filterRows(table("trades"), delegate(DataRow r) { return a_filter == null || a_filter.isJournalTrade(r); });
		}

		public DataTable getOrderExecutions(string a_order_id)
		{
			DataTable l_trades = select("trades", "order_id", a_order_id);
			// the order screens show the time of an execution as its create_time
			l_trades.Columns.Add("create_time", typeof(DateTime), "trade_time");
			return l_trades;
		}

		public DataTable getOrderExecutionsDetail(string a_order_id)
		{
			DataTable l_trades = getOrderExecutions(a_order_id);
			// each trade's id is its exchange reference, as getCaccTradesDetail gives it
			l_trades.Columns.Add("exch_trade_ref", typeof(string), "trade_id");
			return l_trades;
		}

		public DataTable getOrderAmendments(string a_order_id)
		{
			return select("order_amendments", "order_id", a_order_id);
		}

		/// <summary>The account's orders in the product (by its id, as the trade volume screen passes it), a row a side and price: order, executed and outstanding qty.</summary>
		public DataTable getTradeVolmue(string a_cacc_id, string a_product_code, string a_create_user)
		{
			DataTable l_result = new DataTable("trade_volume");
			l_result.Columns.Add("bs_flag", typeof(string));
			l_result.Columns.Add("price", typeof(decimal));
			l_result.Columns.Add("qty", typeof(decimal));
			l_result.Columns.Add("exec_qty", typeof(decimal));
			l_result.Columns.Add("os_qty", typeof(decimal));
			l_result.PrimaryKey = new DataColumn[] { l_result.Columns["bs_flag"], l_result.Columns["price"] };
			foreach (DataRow l_order in select("orders", "client_acc_id", a_cacc_id, "product_id", a_product_code).Rows)
			{
				DataRow l_row = l_result.Rows.Find(new object[] { l_order["bs_flag"], l_order["price"] });
				if (l_row == null)
				{
					l_row = l_result.Rows.Add(l_order["bs_flag"], l_order["price"], 0m, 0m, 0m);
				}
				l_row["qty"] = (decimal)l_row["qty"] + Library.toDecimal(l_order["qty"]);
				l_row["exec_qty"] = (decimal)l_row["exec_qty"] + Library.toDecimal(l_order["exec_qty"]);
				l_row["os_qty"] = (decimal)l_row["os_qty"] + Library.toDecimal(l_order["outstand_qty"]);
			}
			return l_result;
		}
		#endregion

		#region price and quantity checks
		private static PriceWarning checkPrice(DataRow a_product, decimal a_price)
		{
			PriceWarning l_warning = new PriceWarning();
			decimal l_nominal = Library.toDecimal(a_product["nominal"]);
			decimal l_spread = Library.toDecimal(a_product["spread"]);
			if (l_nominal <= 0)
			{
				l_warning.noNominalWarning = true;
				return l_warning;
			}
			l_warning.nominalPercentWarning = Math.Abs(a_price - l_nominal) > l_nominal * PRICE_WARNING_RATIO;
			l_warning.rangeWarning = l_spread > 0 && a_price % l_spread != 0;
			return l_warning;
		}

		public PriceWarning checkPriceSpread(string a_channel, string a_bs, string a_exchange, string a_product_code, decimal a_price)
		{
			DataRow l_product = find("product", "exchange_code", a_exchange, "product_code", a_product_code);
			if (l_product == null)
			{
				throw new AppException("Error.InvalidValue", "=product_code", a_product_code);
			}
			return checkPrice(l_product, a_price);
		}

		public PriceWarning checkPriceSpread(string a_channel, string a_bs, string a_exchange, decimal a_decimal_denom, string a_pscode, string a_sub_type, decimal a_price, PriceFeedData a_mktprice)
		{
			PriceWarning l_warning = new PriceWarning();
			decimal l_nominal = a_mktprice == null ? 0 : a_mktprice.getEffectiveNominal();
			l_warning.noNominalWarning = l_nominal <= 0;
			l_warning.nominalPercentWarning = l_nominal > 0 && Math.Abs(a_price - l_nominal) > l_nominal * PRICE_WARNING_RATIO;
			return l_warning;
		}

		/// <summary>The number of ticks between the prices, a tick being one unit of the last of a_decimal_denom decimals.</summary>
		public int getPriceSpreadCount(decimal a_decimal_denom, string a_ps_code, decimal a_price1, decimal a_price2)
		{
			decimal l_tick = 1;
			for (int i = 0; i < (int)a_decimal_denom; i++)
			{
				l_tick /= 10;
			}
			return (int)Math.Round((a_price2 - a_price1) / l_tick);
		}

		public bool isHoliday(string a_exchange, DateTime a_date)
		{
			return a_date.DayOfWeek == DayOfWeek.Saturday || a_date.DayOfWeek == DayOfWeek.Sunday || find("holidays", "exchange_code", a_exchange, "holiday_date", a_date.Date) != null;
		}

		public decimal getMaxBuyQty(string a_cacc_id, string a_channel, string a_exchange, string a_product_code, decimal a_price)
		{
			return getMaxBuyQty(a_cacc_id, a_channel, a_exchange, a_product_code, a_price, decimal.MaxValue);
		}

		/// <summary>The most whole lots that the available cash (and the amount, when smaller) buys at the price.</summary>
		public decimal getMaxBuyQty(string a_cacc_id, string a_channel, string a_exchange, string a_product_code, decimal a_price, decimal a_amt)
		{
			DataRow l_product = find("product", "exchange_code", a_exchange, "product_code", a_product_code);
			if (l_product == null || a_price <= 0)
			{
				return 0;
			}
			decimal l_lot = Math.Max(1, Library.toDecimal(l_product["lot_size"]));
			decimal l_amount = Math.Min(getCashAvailable(a_cacc_id), a_amt);
			return l_amount <= 0 ? 0 : Math.Floor(l_amount / a_price / l_lot) * l_lot;
		}

		public decimal getMaxSellQty(string a_cacc_id, string a_exchange, string a_product_code)
		{
			DataRow l_product = find("product", "exchange_code", a_exchange, "product_code", a_product_code);
			if (l_product == null)
			{
				return 0;
			}
			string l_product_id = (string)l_product["product_id"];
			return Math.Max(0, getPositionQty(a_cacc_id, l_product_id) - getOutstandSellQty(a_cacc_id, l_product_id));
		}
		#endregion

		#region accounts and positions
		public DataTable getUserManagedAE(string a_user)
		{
			DataRow l_managed = find("user_managed", "user_id", a_user);
			if (l_managed == null || Library.isEmpty(l_managed["ae_code"]))
			{
				return table("ae").Copy();
			}
			return select("ae", "ae_code", l_managed["ae_code"]);
		}

		public DataTable getUserManagedCacc(string a_user)
		{
			DataTable l_aes = getUserManagedAE(a_user);
			return filterRows(table("client_acc"), delegate(DataRow r) { return l_aes.Select("ae_code = '" + ((string)r["ae_code"]).Replace("'", "''") + "'").Length > 0; });
		}

		/// <summary>
		/// The accounts of the user whose cash is below zero, with their cash, unrealized P/L, collateral (the loan value of
		/// the positions), margin required (the debit), the margin call (the debit the collateral does not cover), the
		/// margin ratio (debit over market value, %), the AE's name and the margin calls sent (count, last time).
		/// </summary>
		public DataTable getMarginCallCacc(string a_user)
		{
			DataTable l_caccs = getUserManagedCacc(a_user);
			DataTable l_result = filterRows(l_caccs, delegate(DataRow r) { return getCashAvailable((string)r["client_acc_id"]) < 0; });
			// the account's own margin_ratio (Client Account's) gives way to the call's
			l_result.Columns.Remove("margin_ratio");
			foreach (string l_column in new string[] { "cash", "pl", "collateral_amt", "margin_req_amt", "margin_call_amt", "margin_ratio", "margin_call_cnt" })
			{
				l_result.Columns.Add(l_column, typeof(decimal));
			}
			l_result.Columns.Add("ae_name", typeof(string));
			l_result.Columns.Add("create_time", typeof(DateTime));
			l_result.Columns.Add("sys_updtime", typeof(DateTime));
			foreach (DataRow l_row in l_result.Rows)
			{
				string l_cacc = (string)l_row["client_acc_id"];
				decimal l_cash = getCashAvailable(l_cacc), l_pl = 0, l_mv = 0, l_collateral = 0;
				foreach (DataRow l_position in getPortfolio(l_cacc).Rows)
				{
					DataRow l_rate = find("ccy_rates", "ccy", l_position["ccy"]);
					l_pl += Library.toDecimal(l_position["unrealized_pl"]) * (l_rate == null ? 1 : Library.toDecimal(l_rate["rate"]));
					l_mv += Library.toDecimal(l_position["avail_base_mv"]);
					l_collateral += Library.toDecimal(l_position["avail_base_lv"]);
				}
				DataTable l_calls = select("margin_calls", "client_acc_id", l_cacc);
				DataRow l_ae = find("ae", "ae_code", l_row["ae_code"]);
				l_row["cash"] = l_cash;
				l_row["pl"] = l_pl;
				l_row["collateral_amt"] = l_collateral;
				l_row["margin_req_amt"] = -l_cash;
				l_row["margin_call_amt"] = Math.Max(0, -l_cash - l_collateral);
				l_row["margin_ratio"] = l_mv == 0 ? 0 : Math.Round(-l_cash * 100 / l_mv, 2);
				l_row["margin_call_cnt"] = l_calls.Rows.Count;
				l_row["ae_name"] = l_ae == null ? null : l_ae["name"];
				l_row["create_time"] = l_calls.Rows.Count == 0 ? (object)DBNull.Value : l_calls.Compute("MAX(call_time)", null);
				l_row["sys_updtime"] = DateTime.Now;
			}
			return l_result;
		}

		public DataTable getMarginCallCacc_Ccy(string a_user)
		{
			DataTable l_caccs = getMarginCallCacc(a_user);
			return filterRows(table("cacc_cash"), delegate(DataRow r) { return l_caccs.Select("client_acc_id = '" + ((string)r["client_acc_id"]).Replace("'", "''") + "'").Length > 0 && (decimal)r["cash_bal"] < 0; });
		}

		public DataTable getAssManageJournal(string a_user)
		{
			return getUserManagedCacc(a_user);
		}

		/// <summary>The positions of the account with the product's nominal price and market value.</summary>
		public DataTable getPortfolioAll(string a_cacc_id)
		{
			DataTable l_result = select("positions", "client_acc_id", a_cacc_id);
			l_result.TableName = "portfolio";
			l_result.Columns.Add("product_name", typeof(string));
			l_result.Columns.Add("nominal", typeof(decimal));
			l_result.Columns.Add("market_value", typeof(decimal));
			l_result.Columns.Add("unrealized_pl", typeof(decimal));
			l_result.Columns.Add("ccy", typeof(string));
			foreach (DataRow l_row in l_result.Rows)
			{
				DataRow l_product = find("product", "product_id", l_row["product_id"]);
				decimal l_nominal = l_product == null ? 0 : Library.toDecimal(l_product["nominal"]);
				l_row["product_name"] = l_product == null ? null : l_product["name"];
				l_row["ccy"] = l_product == null ? null : l_product["ccy"];
				l_row["nominal"] = l_nominal;
				l_row["market_value"] = (decimal)l_row["qty"] * l_nominal;
				l_row["unrealized_pl"] = (decimal)l_row["qty"] * (l_nominal - Library.toDecimal(l_row["avg_cost"]));
			}
			return l_result;
		}

		/// <summary>The positions with their quantity free to sell, and their market and loan values in the base currency (product_info's loan_percent).</summary>
		public DataTable getPortfolio(string a_cacc_id)
		{
			DataTable l_result = getPortfolioAll(a_cacc_id);
			l_result.Columns.Add("avail_qty", typeof(decimal));
			l_result.Columns.Add("loan_percent", typeof(decimal));
			l_result.Columns.Add("avail_base_mv", typeof(decimal));
			l_result.Columns.Add("avail_base_lv", typeof(decimal));
			foreach (DataRow l_row in l_result.Rows)
			{
				DataRow l_info = find("product_info", "product_id", l_row["product_id"]);
				DataRow l_rate = find("ccy_rates", "ccy", l_row["ccy"]);
				decimal l_mv = (decimal)l_row["market_value"] * (l_rate == null ? 1 : Library.toDecimal(l_rate["rate"]));
				decimal l_loanPercent = l_info == null ? 0 : Library.toDecimal(l_info["loan_percent"]);
				l_row["avail_qty"] = l_row["qty"];
				l_row["loan_percent"] = l_loanPercent;
				l_row["avail_base_mv"] = l_mv;
				l_row["avail_base_lv"] = Math.Round(l_mv * l_loanPercent / 100, 2);
			}
			return l_result;
		}

		/// <summary>The positions in products other than futures and options.</summary>
		public DataTable getPortfolioEquity(string a_cacc_id)
		{
			return getPortfolioOfType(a_cacc_id, false);
		}

		/// <summary>The positions in futures and options (the product's product_type FUT or OPT).</summary>
		public DataTable getPortfolioFutureOption(string a_cacc_id)
		{
			return getPortfolioOfType(a_cacc_id, true);
		}

		private DataTable getPortfolioOfType(string a_cacc_id, bool a_future_option)
		{
			DataTable l_result = getPortfolioAll(a_cacc_id);
			foreach (DataRow l_row in l_result.Select())
			{
				DataRow l_product = find("product", "product_id", l_row["product_id"]);
				string l_type = l_product == null ? null : Convert.ToString(l_product["product_type"]);
				if ((l_type == "FUT" || l_type == "OPT") != a_future_option)
				{
					l_result.Rows.Remove(l_row);
				}
			}
			return l_result;
		}

		public DataTable getCashPosition(string a_cacc_id)
		{
			return select("cacc_cash", "client_acc_id", a_cacc_id);
		}

		public DataTable getCaccTrades(string a_cacc_id)
		{
			return select("trades", "client_acc_id", a_cacc_id);
		}

		/// <summary>The positions of the account with the bought and sold quantities of its trades.</summary>
		public DataTable getCaccTradesPosition(string a_cacc_id)
		{
			DataTable l_result = select("positions", "client_acc_id", a_cacc_id);
			l_result.Columns.Add("buy_qty", typeof(decimal));
			l_result.Columns.Add("sell_qty", typeof(decimal));
			foreach (DataRow l_row in l_result.Rows)
			{
				decimal l_buy = 0, l_sell = 0;
				foreach (DataRow l_trade in select("trades", "client_acc_id", a_cacc_id, "product_id", l_row["product_id"]).Rows)
				{
					if ((string)l_trade["bs_flag"] == BSFlag.Buy)
					{
						l_buy += (decimal)l_trade["qty"];
					}
					else
					{
						l_sell += (decimal)l_trade["qty"];
					}
				}
				l_row["buy_qty"] = l_buy;
				l_row["sell_qty"] = l_sell;
			}
			return l_result;
		}

		public DataSet getCaccOtherInfo(string a_cacc_id)
		{
			DataSet l_result = new DataSet("cacc_other_info");
			DataTable l_cash = getCashPosition(a_cacc_id);
			l_cash.TableName = "cash";
			DataTable l_limits = select("cacc_limits", "client_acc_id", a_cacc_id);
			l_limits.TableName = "limits";
			l_result.Tables.Add(l_cash);
			l_result.Tables.Add(l_limits);
			return l_result;
		}

		/// <summary>The trades of the account, each with its bought or sold quantity, its product's name and its time.</summary>
		private DataTable getCaccTradesDetail(string a_cacc_id)
		{
			DataTable l_result = getCaccTrades(a_cacc_id);
			l_result.Columns.Add("product_name", typeof(string));
			l_result.Columns.Add("buy_qty", typeof(decimal));
			l_result.Columns.Add("sell_qty", typeof(decimal));
			l_result.Columns.Add("create_time", typeof(DateTime));
			l_result.Columns.Add("exch_trade_ref", typeof(string));
			foreach (DataRow l_row in l_result.Rows)
			{
				DataRow l_product = find("product", "product_id", l_row["product_id"]);
				bool l_buy = (string)l_row["bs_flag"] == BSFlag.Buy;
				l_row["product_name"] = l_product == null ? null : l_product["name"];
				l_row["buy_qty"] = l_buy ? l_row["qty"] : 0m;
				l_row["sell_qty"] = l_buy ? 0m : l_row["qty"];
				l_row["create_time"] = l_row["trade_time"];
				l_row["exch_trade_ref"] = l_row["trade_id"];
			}
			return l_result;
		}

		/// <summary>The positions of the account with today's bought (long) and sold (short) quantities and the quantity before them, their cost (qty x avg_cost) and the rate of their currency.</summary>
		private DataTable getCaccProductPosition(string a_cacc_id)
		{
			DataTable l_result = getPortfolioAll(a_cacc_id);
			l_result.Columns.Add("prev_qty", typeof(decimal));
			l_result.Columns.Add("today_buy", typeof(decimal));
			l_result.Columns.Add("today_sell", typeof(decimal));
			l_result.Columns.Add("cost", typeof(decimal));
			l_result.Columns.Add("rate", typeof(decimal));
			DataTable l_trades = getCaccTradesPosition(a_cacc_id);
			foreach (DataRow l_row in l_result.Rows)
			{
				DataRow[] l_traded = l_trades.Select("product_id = '" + Convert.ToString(l_row["product_id"]).Replace("'", "''") + "'");
				decimal l_buy = l_traded.Length == 0 ? 0 : (decimal)l_traded[0]["buy_qty"];
				decimal l_sell = l_traded.Length == 0 ? 0 : (decimal)l_traded[0]["sell_qty"];
				l_row["today_buy"] = l_buy;
				l_row["today_sell"] = l_sell;
				l_row["prev_qty"] = (decimal)l_row["qty"] - l_buy + l_sell;
				l_row["cost"] = (decimal)l_row["qty"] * Library.toDecimal(l_row["avg_cost"]);
				DataRow l_rate = find("ccy_rates", "ccy", l_row["ccy"]);
				l_row["rate"] = l_rate == null ? 1 : Library.toDecimal(l_rate["rate"]);
			}
			return l_result;
		}

		/// <summary>The parts named in a_datas (position, JournalDataByDate, Orders, OrdersOutstanding), each under its name.</summary>
		public Hashtable getCaccTradingEngineData(string a_cacc_id, string[] a_datas)
		{
			Hashtable l_result = new Hashtable();
			foreach (string l_data in a_datas)
			{
				switch (l_data)
				{
					case "position":
						l_result[l_data] = getPortfolioAll(a_cacc_id);
						break;
					case "JournalDataByDate":
						l_result[l_data] = getCaccTrades(a_cacc_id);
						break;
					case "Orders":
						l_result[l_data] = getCaccOrders(a_cacc_id);
						break;
					case "cacc_cash_pos":
						l_result[l_data] = getCashPosition(a_cacc_id);
						break;
					case "cacc_limits":
						l_result[l_data] = select("cacc_limits", "client_acc_id", a_cacc_id);
						break;
					case "cacc_trades_detail":
						l_result[l_data] = getCaccTradesDetail(a_cacc_id);
						break;
					case "cacc_product_future_pos":
						l_result[l_data] = getCaccProductPosition(a_cacc_id);
						break;
					default:
						l_result[l_data] = getCaccOutstandOrders(a_cacc_id);
						break;
				}
			}
			return l_result;
		}
		#endregion

		#region cash and stock movements
		public CaccCashMoveInfo[] insertCaccCash(CaccCashMoveInfo a_info)
		{
			return insertCaccCashByBatch(new CaccCashMoveInfo[] { a_info });
		}

		public CaccCashMoveInfo[] insertCaccCashByBatch(CaccCashMoveInfo[] a_infos)
		{
			foreach (CaccCashMoveInfo l_info in a_infos)
			{
				if (findClientAcc(l_info.client_acc_id) == null)
				{
					throw new AppException("Error.InvalidValue", "=client_acc_id", l_info.client_acc_id);
				}
				if (l_info.amount == 0)
				{
					throw new AppException("Error.NullValue", "=amount");
				}
			}
			foreach (CaccCashMoveInfo l_info in a_infos)
			{
				l_info.id = SeqGenerator.next("CASH").ToString();
				// filed 0 (not approved) in the business unit of its account's site and the system's message batch, by the user of the session
				table("cash_moves").Rows.Add(l_info.id, l_info.client_acc_id, l_info.ccy, l_info.tran_type, l_info.amount, "P", l_info.bank_time, l_info.bank_acc_id, l_info.cheque_no, l_info.remark, null, DateTime.Now,
					null, findClientAcc(l_info.client_acc_id)["site_id"], table("system_setting").Rows[0]["bs_sub_batch"], 0, l_info.amount.ToString("N2"), currentUser());
				if (l_info.status == "A")
				{
					approveCaccCash(l_info.id, null);
				}
			}
			return a_infos;
		}

		public void approveCaccCash(string a_id, Transaction a_other_tran)
		{
			approveCaccCash(a_id, a_other_tran, new string[] { "P" });
		}

		public void approveCaccCash(string a_id, Transaction a_other_tran, string[] a_allowed_status)
		{
			DataRow l_move = getMovement("cash_moves", a_id, a_allowed_status);
			moveCash((string)l_move["client_acc_id"], (string)l_move["ccy"], (decimal)l_move["amount"]);
			l_move["status"] = "A";
			l_move["approve_status"] = 1;
			runTransaction(a_other_tran);
		}

		public void rejectCaccCash(string a_id, Transaction a_other_tran, string a_reject_reason)
		{
			rejectCaccCash(a_id, a_other_tran, new string[] { "P" }, a_reject_reason);
		}

		public void rejectCaccCash(string a_id, Transaction a_other_tran, string[] a_allowed_status, string a_reject_reason)
		{
			DataRow l_move = getMovement("cash_moves", a_id, a_allowed_status);
			l_move["status"] = "R";
			l_move["approve_status"] = 2;
			l_move["reject_reason"] = a_reject_reason;
			runTransaction(a_other_tran);
		}

		public void rejectExternalCaccCashByFile(string a_file_name, Transaction a_other_tran, string a_reject_reason)
		{
			foreach (DataRow l_move in select("cash_moves", "remark", a_file_name, "status", "P").Rows)
			{
				rejectCaccCash((string)l_move["id"], null, a_reject_reason);
			}
			runTransaction(a_other_tran);
		}

		public DataTable validateCaccCashUpload(DataTable a_upload_table)
		{
			DataTable l_result = a_upload_table.Copy();
			if (!l_result.Columns.Contains("error"))
			{
				l_result.Columns.Add("error", typeof(string));
			}
			foreach (DataRow l_row in l_result.Rows)
			{
				l_row["error"] = findClientAcc(Library.toString(l_row["client_acc_id"])) == null ? "Error.InvalidValue client_acc_id"
					: Library.toDecimal(l_row["amount"]) == 0 ? "Error.NullValue amount" : null;
			}
			return l_result;
		}

		public string uploadCaccCash(DataTable a_upload_table, bool a_noApprovalRequired)
		{
			List<CaccCashMoveInfo> l_infos = new List<CaccCashMoveInfo>();
			foreach (DataRow l_row in a_upload_table.Rows)
			{
				CaccCashMoveInfo l_info = new CaccCashMoveInfo();
				l_info.client_acc_id = Library.toString(l_row["client_acc_id"]);
				l_info.ccy = Library.toString(l_row["ccy"]);
				l_info.amount = Library.toDecimal(l_row["amount"]);
				l_info.tran_type = l_info.amount < 0 ? "Withdraw" : "Deposit";
				l_info.status = a_noApprovalRequired ? "A" : "P";
				l_infos.Add(l_info);
			}
			insertCaccCashByBatch(l_infos.ToArray());
			return l_infos.Count.ToString();
		}

		public void insertCaccProduct(CaccProductMoveInfo a_info)
		{
			insertCaccProductByBatch(new CaccProductMoveInfo[] { a_info });
		}

		public void insertCaccProductByBatch(CaccProductMoveInfo[] a_infos)
		{
			foreach (CaccProductMoveInfo l_info in a_infos)
			{
				if (findClientAcc(l_info.client_acc_id) == null)
				{
					throw new AppException("Error.InvalidValue", "=client_acc_id", l_info.client_acc_id);
				}
				if (find("product", "product_id", l_info.product_id) == null)
				{
					throw new AppException("Error.InvalidValue", "=product_id", l_info.product_id);
				}
				if (l_info.qty < 0 && -l_info.qty > getPositionQty(l_info.client_acc_id, l_info.product_id) - getOutstandSellQty(l_info.client_acc_id, l_info.product_id))
				{
					throw new CreditCheckerException("POSITION", l_info.client_acc_id);
				}
			}
			foreach (CaccProductMoveInfo l_info in a_infos)
			{
				l_info.id = "PM" + SeqGenerator.next("PRODUCT").ToString("000000");
				// filed as "N", the status the approval screens list, unless it comes approved
				table("product_moves").Rows.Add(l_info.id, l_info.client_acc_id, l_info.product_id, l_info.qty, l_info.price, "N", l_info.remark, null, DateTime.Now,
					l_info.qty < 0 ? "Withdraw" : "Deposit", currentUser());
				if (l_info.status == "A")
				{
					approveCaccProduct(l_info.id, null);
				}
			}
		}

		public void approveCaccProduct(string a_id, Transaction a_other_tran)
		{
			// "N" is the pending status the approval screens list (ViewProductMoveApproval)
			approveCaccProduct(a_id, a_other_tran, new string[] { "P", "N" });
		}

		public void approveCaccProduct(string a_id, Transaction a_other_tran, string[] a_allowed_status)
		{
			DataRow l_move = getMovement("product_moves", a_id, a_allowed_status);
			DataRow l_product = find("product", "product_id", l_move["product_id"]);
			moveProduct((string)l_move["client_acc_id"], (string)l_product["exchange_code"], (string)l_product["product_id"], (string)l_product["product_code"], (decimal)l_move["qty"], Library.toDecimal(l_move["price"]), (decimal)l_move["qty"] > 0);
			l_move["status"] = "A";
			runTransaction(a_other_tran);
		}

		public void rejectCaccProduct(string a_id, Transaction a_other_tran, string a_reject_reason)
		{
			rejectCaccProduct(a_id, a_other_tran, new string[] { "P", "N" }, a_reject_reason);
		}

		public void rejectCaccProduct(string a_id, Transaction a_other_tran, string[] a_allowed_status, string a_reject_reason)
		{
			DataRow l_move = getMovement("product_moves", a_id, a_allowed_status);
			l_move["status"] = "R";
			l_move["reject_reason"] = a_reject_reason;
			runTransaction(a_other_tran);
		}

		private static DataRow getMovement(string a_table, string a_id, string[] a_allowed_status)
		{
			DataRow l_move = find(a_table, "id", a_id);
			if (l_move == null)
			{
				throw new AppException("Error.RecordNotFound", a_id);
			}
			if (a_allowed_status != null && Array.IndexOf(a_allowed_status, (string)l_move["status"]) < 0)
			{
				throw new InvalidOrderActionException("Approve", (string)l_move["status"]);
			}
			return l_move;
		}

		private static void runTransaction(Transaction a_transaction)
		{
			if (a_transaction != null)
			{
				((IDBEngine)ObjectRepository.getServerService(ServiceNames.DB_ENGINE)).executeTransaction(a_transaction);
			}
		}
		#endregion

		#region trade allocation
		public void insertTradeAllocation(CaccTradeAllocInfo a_info)
		{
			if (findClientAcc(a_info.client_acc_id) == null)
			{
				throw new AppException("Error.InvalidValue", "=client_acc_id", a_info.client_acc_id);
			}
			a_info.alloc_id = "AL" + SeqGenerator.next("ALLOC").ToString("000000");
			DataTable l_allocs = table("trade_allocs");
			lock (l_allocs)
			{
				// the allocation of the account's trades of the day, sent whole, takes the place of the one filed before
				foreach (DataRow l_old in l_allocs.Select())
				{
					if ((string)l_old["client_acc_id"] == a_info.client_acc_id && ((DateTime)l_old["trade_date"]).Date == a_info.trade_date.Date)
					{
						l_allocs.Rows.Remove(l_old);
					}
				}
				foreach (DataRow l_row in a_info.allocTrades.Rows)
				{
					// a row as the screen writes it: the account allocated to, the product, side, channel, price and qty
					DataRow l_alloc = l_allocs.NewRow();
					Library.copyDataRow(l_row, l_alloc);
					l_alloc["alloc_id"] = a_info.alloc_id;
					l_alloc["client_acc_id"] = a_info.client_acc_id;
					l_alloc["status"] = "P";
					l_alloc["ack"] = "N";
					l_alloc["trade_date"] = a_info.trade_date;
					l_allocs.Rows.Add(l_alloc);
				}
			}
		}

		public void cancelTradeAllocation(CaccTradeAllocInfo[] a_info)
		{
			foreach (CaccTradeAllocInfo l_info in a_info)
			{
				setAllocation(l_info.alloc_id, "status", "C", null);
			}
		}

		public void updateTradeAllocation(CaccTradeAllocInfo a_info)
		{
			cancelTradeAllocation(new CaccTradeAllocInfo[] { a_info });
			insertTradeAllocation(a_info);
		}

		public void approveTradeAllocation(string a_alloc_id, string a_remark)
		{
			setAllocation(a_alloc_id, "status", "A", a_remark);
		}

		public void rejectTradeAllocation(string a_alloc_id, string a_remark)
		{
			setAllocation(a_alloc_id, "status", "R", a_remark);
		}

		public void acknowledgeTradeAllocation(string a_alloc_id)
		{
			setAllocation(a_alloc_id, "ack", "Y", null);
		}

		public void unacknowledgeTradeAllocation(string a_alloc_id)
		{
			setAllocation(a_alloc_id, "ack", "N", null);
		}

		private static void setAllocation(string a_alloc_id, string a_column, string a_value, string a_remark)
		{
			bool l_found = false;
			foreach (DataRow l_row in table("trade_allocs").Rows)
			{
				if ((string)l_row["alloc_id"] == a_alloc_id)
				{
					l_row[a_column] = a_value;
					if (a_remark != null)
					{
						l_row["remark"] = a_remark;
					}
					l_found = true;
				}
			}
			if (!l_found)
			{
				throw new TradeAllocationException(a_alloc_id);
			}
		}
		#endregion

		#region batch orders, margin calls and IPO
		/// <summary>Each row (client_acc_code, exchange_code, product_code, bs_flag, order_type, price, qty) is kept as a pending batch order.</summary>
		public void uploadBatchOrders(DataTable a_table)
		{
			DataTable l_pending = table("batch_orders");
			lock (l_pending)
			{
				foreach (DataRow l_row in a_table.Rows)
				{
					l_pending.Rows.Add(Library.toString(l_row["client_acc_code"]), Library.toString(l_row["exchange_code"]), Library.toString(l_row["product_code"]),
						Library.toString(l_row["bs_flag"]), Library.toString(l_row["order_type"]), Library.toDecimal(l_row["price"]), Library.toDecimal(l_row["qty"]), "P", null);
				}
			}
		}

		/// <summary>Places the pending batch orders; each keeps its order number or the error that refused it.</summary>
		public void sendPendingBatchOrders()
		{
			foreach (DataRow l_row in table("batch_orders").Select("status = 'P'"))
			{
				OrderInputInfo l_info = new OrderInputInfo();
				l_info.client_acc_code = (string)l_row["client_acc_code"];
				l_info.exchange_code = (string)l_row["exchange_code"];
				l_info.product_code = (string)l_row["product_code"];
				l_info.bs_flag = (string)l_row["bs_flag"];
				l_info.order_type = (string)l_row["order_type"];
				l_info.price = (decimal)l_row["price"];
				l_info.qty = (decimal)l_row["qty"];
				l_info.input_channel = OrderInputChannel.TradingStation;
				l_info.enablePriceWarningChecking = false;
				l_info.enableApprovalWarning = false;
				try
				{
					l_row["result"] = placeOrder(l_info).order_no;
					l_row["status"] = "S";
				}
				catch (AppException l_exception)
				{
					l_row["result"] = l_exception.getReskey();
					l_row["status"] = "E";
				}
			}
		}

		public string inputBatchOrdersMapping(DataTable a_table)
		{
			uploadBatchOrders(a_table);
			return a_table.Rows.Count.ToString();
		}

		public void sendMarginCall(DataTable a_table)
		{
			foreach (DataRow l_row in a_table.Rows)
			{
				table("margin_calls").Rows.Add(Library.toString(l_row["client_acc_id"]), getCashAvailable(Library.toString(l_row["client_acc_id"])), DateTime.Now);
			}
		}

		public void sendIPOApp(string a_ipo_id, IList a_add_list, IList a_delete_list, bool a_validate_new)
		{
			DataTable l_apps = table("ipo_apps");
			foreach (object l_item in a_delete_list ?? new ArrayList())
			{
				foreach (DataRow l_row in l_apps.Select("ipo_id = '" + a_ipo_id.Replace("'", "''") + "' AND client_acc_id = '" + Library.toString(getField(l_item, "client_acc_id")).Replace("'", "''") + "'"))
				{
					l_apps.Rows.Remove(l_row);
				}
			}
			foreach (object l_item in a_add_list ?? new ArrayList())
			{
				string l_cacc = Library.toString(getField(l_item, "client_acc_id"));
				if (a_validate_new && findClientAcc(l_cacc) == null)
				{
					throw new AppException("Error.InvalidValue", "=client_acc_id", l_cacc);
				}
				l_apps.Rows.Add(a_ipo_id, l_cacc, Library.toDecimal(getField(l_item, "apply_qty")), Library.toDecimal(getField(l_item, "apply_amt")), "P");
			}
		}

		private static object getField(object a_item, string a_name)
		{
			if (a_item is DataRow)
			{
				return ((DataRow)a_item).Table.Columns.Contains(a_name) ? ((DataRow)a_item)[a_name] : null;
			}
			if (a_item is IDictionary)
			{
				return ((IDictionary)a_item)[a_name];
			}
			System.Reflection.FieldInfo l_field = a_item.GetType().GetField(a_name);
			return l_field == null ? null : l_field.GetValue(a_item);
		}

		public void releaseIPOHold(string a_ipo_id, IList a_release_list)
		{
			foreach (object l_item in a_release_list)
			{
				foreach (DataRow l_row in table("ipo_apps").Select("ipo_id = '" + a_ipo_id.Replace("'", "''") + "' AND client_acc_id = '" + Library.toString(getField(l_item, "client_acc_id")).Replace("'", "''") + "'"))
				{
					l_row["status"] = "R";
				}
			}
		}

		public void sendIPOApp(IPOOrderInputInfo a_ipo_info)
		{
			sendIPOApp(a_ipo_info.ipo_id, new ArrayList { a_ipo_info }, null, true);
		}

		public DataTable acknowledgeIPOApp(IPOOrderInputInfo a_ipo_info)
		{
			DataTable l_apps = ServerData.select(table("ipo_apps"), new Dictionary<string, object> { { "ipo_id", a_ipo_info.ipo_id }, { "client_acc_id", a_ipo_info.client_acc_id } });
			foreach (DataRow l_row in table("ipo_apps").Select("ipo_id = '" + a_ipo_info.ipo_id.Replace("'", "''") + "'"))
			{
				if ((string)l_row["client_acc_id"] == a_ipo_info.client_acc_id)
				{
					l_row["status"] = "A";
				}
			}
			return l_apps;
		}
		#endregion
	}
}
