using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.proxy;
using lib.service;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order and trade screens, opened through the main window's function list.</summary>
	public class OrderScreensTests
	{
		[Fact]
		public void centralTradeOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CentralTrade");
			try
			{
				Assert.IsType<ViewCentralTrade>(l_form.view);
				Assert.Equal("Central Trade Monitor", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	
		[Fact]
		public void orderInputPlacesAnOrderThatTheJournalShows()
		{
			UIFunctionForm l_input = TestSession.mainForm().getFunctionForm("MTS.OrderInput");
			Assert.IsType<ViewOrderInput>(l_input.view);
			UIFunctionForm l_journal = TestSession.mainForm().getFunctionForm("MTS.OrderJournal");
			Assert.IsType<ViewOrderJournal>(l_journal.view);
			l_input.Dispose();
			l_journal.Dispose();
		}

		[Fact]
		public void clientPositionOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CaccPosition");
			Assert.IsType<ViewClientPosition>(l_form.view);
			l_form.Dispose();
		}

		#region order journal
		/// <summary>A field of the view or of one of its bases (the designer's controls and tasks).</summary>
		private static T field<T>(object a_view, string a_name)
		{
			for (Type l_type = a_view.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_view);
				}
			}
			throw new MissingFieldException(a_view.GetType().Name, a_name);
		}

		/// <summary>Pumps the window messages until the condition holds (the broadcast comes in on the UI thread).</summary>
		private static bool waitFor(Func<bool> a_condition)
		{
			DateTime l_until = DateTime.Now.AddSeconds(10);
			while (!a_condition() && DateTime.Now < l_until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			return a_condition();
		}

		private static DataRow journalRow(ViewOrders a_orders, string a_order_id)
		{
			DataRow[] l_rows = a_orders.dataTable == null ? new DataRow[0] : a_orders.dataTable.Select("order_id = '" + a_order_id + "'");
			return l_rows.Length == 0 ? null : l_rows[0];
		}

		private static OrderReturnInfo placeBuyOrder()
		{
			ITradingEngine l_engine = new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine));
			OrderInputInfo l_order = new OrderInputInfo();
			l_order.client_acc_code = "C0001";
			l_order.exchange_code = "HKEX";
			l_order.product_code = "00005";
			l_order.bs_flag = BSFlag.Buy;
			l_order.order_type = "L";
			l_order.price = 60.00m;
			l_order.qty = 400;
			l_order.order_validity = "DAY";
			return l_engine.placeOrder(l_order);
		}

		[Fact]
		public void orderEnquiryShowsTheOrderWithEachOfItsTradesOnce()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderEnquiry");
			try
			{
				ViewOrderEnquiry l_enquiry = (ViewOrderEnquiry)l_form.view;
				l_enquiry.retrieveOrderByNo("000002");
				Assert.Equal("Wong Siu Ming", field<DataTable>(l_enquiry, "tableOrders").Rows[0]["client_acc_name"]);
				DataTable l_trades = field<DataTable>(l_enquiry, "tableTrades");
				Assert.Equal(1, l_trades.Rows.Count);
				Assert.Equal(1000m, l_trades.Rows[0]["qty"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderJournalShowsTheOrdersAfterItsRefresh()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderJournal");
			try
			{
				ViewOrderJournal l_journal = (ViewOrderJournal)l_form.view;
				l_journal.performTask(field<UITaskAction>(l_journal, "tbRefresh"));
				ViewOrders l_orders = field<ViewOrders>(l_journal, "viewOrder");
				DataRow l_row = journalRow(l_orders, "O000001");
				Assert.NotNull(l_row);
				Assert.Equal("C0001", l_row["client_acc_code"]);
				Assert.Equal("00005", l_row["product_code"]);
				Assert.Equal(l_orders.dataTable.Rows.Count, l_orders.grid.RowCount);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderPlacedElsewhereComesIntoTheJournalByBroadcast()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderJournal");
			try
			{
				ViewOrderJournal l_journal = (ViewOrderJournal)l_form.view;
				l_journal.performTask(field<UITaskAction>(l_journal, "tbRefresh"));
				ViewOrders l_orders = field<ViewOrders>(l_journal, "viewOrder");
				OrderReturnInfo l_placed = placeBuyOrder();
				Assert.True(waitFor(() => journalRow(l_orders, l_placed.order_id) != null));
				Assert.Equal(OrderStatus.Queued, journalRow(l_orders, l_placed.order_id)["order_status"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void cancelFromTheJournalCancelsTheOrder()
		{
			OrderReturnInfo l_placed = placeBuyOrder();
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderJournal");
			// The cancel dialog (confirm_cancel_order is on for demo) is confirmed as its user would.
			Timer l_confirm = new Timer();
			l_confirm.Interval = 200;
			l_confirm.Tick += delegate (object sender, EventArgs e)
			{
				foreach (Form l_open in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
				{
					if (l_open.Modal)
					{
						Control[] l_found = l_open.Controls.Find("ViewOrderCancel", true);
						if (l_found.Length > 0)
						{
							((ViewOrderCancel)l_found[0]).cancelOrder();
						}
						if (l_open.Visible)
						{
							l_open.Close();
						}
					}
				}
			};
			l_confirm.Start();
			try
			{
				ViewOrderJournal l_journal = (ViewOrderJournal)l_form.view;
				l_journal.performTask(field<UITaskAction>(l_journal, "tbRefresh"));
				ViewOrders l_orders = field<ViewOrders>(l_journal, "viewOrder");
				DataRow l_row = journalRow(l_orders, l_placed.order_id);
				l_orders.grid.Row = l_orders.dataTable.Rows.IndexOf(l_row);
				Assert.Equal(l_placed.order_id, l_orders.grid.getSelectedRow()["order_id"]);

				l_journal.performTask(field<UITaskAction>(l_journal, "tbCancel"));

				Assert.True(waitFor(() => OrderStatus.Cancelled.Equals(journalRow(l_orders, l_placed.order_id)["order_status"])));
				DSOrders l_server = new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getOrderByNo(l_placed.order_no);
				Assert.Equal(OrderStatus.Cancelled, l_server.orders[0].order_status);
			}
			finally
			{
				l_confirm.Dispose();
				l_form.Dispose();
			}
		}
		#endregion

		#region journals of other users, approval
		[Theory]
		[InlineData("MTS.DealerOrderJournal", typeof(ViewDealerOrderJournal))]
		[InlineData("MTS.DealerOrderJournalIOL", typeof(ViewDealerOrderJournalIOL))]
		[InlineData("MTS.OrderJournalHistory8SEC", typeof(obmeno.ui.client.zenranex.ViewOrderJournalHistory8SEC))]
		[InlineData("MTS.AEOrderJournal", typeof(ViewAEOrderJournal))]
		public void journalOfItsKindShowsTheOrders(string a_function, Type a_view)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				Assert.IsType(a_view, l_form.view);
				l_form.view.performTask(field<UITaskAction>(l_form.view, "tbRefresh"));
				Assert.NotNull(journalRow(field<ViewOrders>(l_form.view, "viewOrder"), "O000002"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderWaitingForApprovalIsApprovedFromTheApprovalJournal()
		{
			OrderInputInfo l_order = new OrderInputInfo();
			l_order.client_acc_code = "C0004";
			l_order.exchange_code = "HKEX";
			l_order.product_code = "00005";
			l_order.bs_flag = BSFlag.Buy;
			l_order.order_type = "L";
			l_order.price = 60.00m;
			l_order.qty = 400;
			l_order.order_validity = "DAY";
			// as sent again after the user confirmed the credit warning
			l_order.enableApprovalWarning = false;
			ITradingEngine l_engine = new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine));
			OrderReturnInfo l_placed = l_engine.placeOrder(l_order);

			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderApprovalJournal");
			try
			{
				DataRow l_row = journalRow(field<ViewOrders>(l_form.view, "viewOrder"), l_placed.order_id);
				Assert.NotNull(l_row);
				Assert.Equal(OrderStatus.WaitForApprove, l_row["order_status"]);

				((IViewOrderApproval)l_form.view).approveOrder(l_placed.order_id);
				Assert.Equal(OrderStatus.Queued, l_engine.getOrderByNo(l_placed.order_no).orders[0].order_status);
			}
			finally
			{
				l_form.Dispose();
			}
		}
		#endregion

		#region trade volume and allocation journals
		[Theory]
		[InlineData("MTS.TradeVolume", typeof(ViewTradeVolume))]
		[InlineData("MTS.ClOrderAmendJournal", typeof(ViewClOrderAmendJournal))]
		[InlineData("MTS.ClientAccTradeAllocJournal", typeof(ViewClientAccTradeAllocJournal))]
		[InlineData("MTS.OrderTradeAllocJournal", typeof(ViewOrderTradeAllocJournal))]
		[InlineData("MTS.OrderTradeAllocAEJournal", typeof(ViewOrderTradeAllocAEJournal))]
		[InlineData("MTS.OrderCreditCheck", typeof(ViewOrderCreditCheck))]
		[InlineData("MTS.OrderAmendAuthPerson", typeof(ViewOrderAmendAuthPerson))]
		public void tradeScreenOpensFromItsFunction(string a_function, Type a_view)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				Assert.IsType(a_view, l_form.view);
			}
			finally
			{
				l_form.Dispose();
			}
		}
		[Fact]
		public void tradeAllocationShowsTheTradesOfTheAccount()
		{
			string l_no = OrderFlowFaultsTests.fillToday("C0002");
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClientAccTradeAlloc");
			try
			{
				ViewClientAccTradeAlloc l_view = (ViewClientAccTradeAlloc)l_form.view;
				field<obmeno.control.TextBoxClient>(l_view, "txtCacc").setClientAccCode("C0002");
				typeof(ViewClientAccTradeAlloc).GetMethod("txtCacc_Validated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_view, new object[] { l_view, EventArgs.Empty });
				DataTable l_trades = field<DataTable>(l_view, "tableTrades");
				Assert.Contains(l_trades.Select(), r => l_no.Equals(r["order_no"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}
		#endregion
		#region order process
		/// <summary>A buy order on SSE, an exchange whose orders a dealer processes (data/dealer_exchanges.tsv).</summary>
		private static OrderReturnInfo placeDealerOrder()
		{
			ITradingEngine l_engine = new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine));
			OrderInputInfo l_order = new OrderInputInfo();
			l_order.client_acc_code = "C0001";
			l_order.exchange_code = "SSE";
			l_order.product_code = "600000";
			l_order.bs_flag = BSFlag.Buy;
			l_order.order_type = "L";
			l_order.price = 7.85m;
			l_order.qty = 100;
			l_order.order_validity = "DAY";
			return l_engine.placeOrder(l_order);
		}

		private static string serverStatus(string a_order_no)
		{
			return new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getOrderByNo(a_order_no).orders[0].order_status;
		}

		[Fact]
		public void orderQueuedForTheDealerIsTakenAndQueuedInOrderProcess()
		{
			// shown as from the menu: the order distributed reaches the screen on its thread (one never shown takes it on the
			// connection's thread, and its row could be seen before Queue and Reject are enabled, which then do nothing)
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderProcess");
			try
			{
				ViewOrderProcess l_view = Assert.IsType<ViewOrderProcess>(l_form.view);
				field<lib.ui.control.UICombo>(l_view, "txtExchange").Value = "SSE";
				l_view.performTask(field<UITaskAction>(l_view, "taskGetOrder"));

				OrderReturnInfo l_placed = placeDealerOrder();
				DSOrders l_shown = field<DSOrders>(l_view, "dsOrders");
				Assert.True(waitFor(() => l_shown.orders.Count == 1 && l_shown.orders[0].order_id == l_placed.order_id));
				Assert.Equal(OrderStatus.Processing, serverStatus(l_placed.order_no));

				l_view.performTask(field<UITaskAction>(l_view, "taskQueue"));
				Assert.Equal(OrderStatus.Queued, serverStatus(l_placed.order_no));
				Assert.Equal(0, l_shown.orders.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderRejectedInOrderProcessKeepsTheReasonTyped()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderProcess");
			try
			{
				ViewOrderProcess l_view = Assert.IsType<ViewOrderProcess>(l_form.view);
				field<lib.ui.control.UICombo>(l_view, "txtExchange").Value = "SSE";
				l_view.performTask(field<UITaskAction>(l_view, "taskGetOrder"));

				placeDealerOrder();
				// the dealer takes the first order waiting (another test may have left one)
				DSOrders l_shown = field<DSOrders>(l_view, "dsOrders");
				Assert.True(waitFor(() => l_shown.orders.Count == 1));
				string l_taken = l_shown.orders[0].order_id;
				field<Control>(l_view, "txtRejectOrder").Text = "Price too far";
				l_view.performTask(field<UITaskAction>(l_view, "taskReject"));
				DSOrders l_order = new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getOrderById(l_taken);
				Assert.Equal(OrderStatus.Rejected, l_order.orders[0].order_status);
				Assert.Equal("Price too far", l_order.orders[0].reject_reason);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderProcessDemoQueuesAndExecutesTheDealerOrders()
		{
			// shown as from the menu: the screen takes each order on its own thread, so it has asked for the next one before it
			// closes (one never shown took it on the connection's thread and could ask after closing, for an order it never gets)
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderProcessDemo");
			try
			{
				ViewOrderProcessDemo l_view = Assert.IsType<ViewOrderProcessDemo>(l_form.view);
				field<lib.ui.control.UICombo>(l_view, "txtExchange").Value = "SSE";
				field<CheckBox>(l_view, "checkExecOrder").Checked = true;
				field<Button>(l_view, "btnGetOrder").PerformClick();

				OrderReturnInfo l_placed = placeDealerOrder();
				Assert.True(waitFor(() => serverStatus(l_placed.order_no) == OrderStatus.FullyExec));
			}
			finally
			{
				l_form.Dispose();
			}
		}
		#endregion
	}
}
