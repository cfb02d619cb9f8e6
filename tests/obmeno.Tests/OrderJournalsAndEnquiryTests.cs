using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.proxy;
using lib.service;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The screens of orders after entry (journals, enquiry, trades, dealer screens) worked as a user works them: opened from the menu function, keyed, retrieved.</summary>
	public class OrderJournalsAndEnquiryTests
	{
		private static T field<T>(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}

		/// <summary>Lets the shown screens paint for a_ms milliseconds.</summary>
		private static void pump(int a_ms)
		{
			DateTime l_until = DateTime.Now.AddMilliseconds(a_ms);
			while (DateTime.Now < l_until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		private static ITradingEngine engine()
		{
			return new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine));
		}

		/// <summary>Places a_qty of 00005 for C0002 today, as another user would (the margin account, whose cash leaves the other tests' orders room).</summary>
		private static DSOrders placeOrder(decimal a_qty)
		{
			OrderInputInfo l_order = new OrderInputInfo();
			l_order.client_acc_code = "C0002";
			l_order.exchange_code = "HKEX";
			l_order.product_code = "00005";
			l_order.bs_flag = BSFlag.Buy;
			l_order.order_type = "L";
			l_order.price = 61.00m;
			l_order.qty = a_qty;
			l_order.order_validity = "DAY";
			return engine().getOrderById(engine().placeOrder(l_order).order_id);
		}

		[Fact]
		public void orderEnquirySearchListsTodaysOrdersAndShowsThePickedOne()
		{
			string l_placed = placeOrder(400).orders[0].order_id;
			int l_shown = TestSession.messages.Count;
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderEnquiry");
			// the user picks the last of the listed orders (the one just placed) and presses OK
			Timer l_picker = new Timer();
			l_picker.Interval = 200;
			l_picker.Tick += delegate
			{
				foreach (UIViewLookup l_lookup in Application.OpenForms.OfType<UIViewLookup>().ToArray())
				{
					l_picker.Stop();
					l_lookup.gridLookup.Row = l_lookup.gridLookup.RowCount - 1;
					l_lookup.DialogResult = DialogResult.OK;
				}
			};
			try
			{
				l_form.Show();
				l_picker.Start();
				field<Button>(l_form.view, "btnSearch").PerformClick();
				System.Data.DataTable l_orders = field<System.Data.DataTable>(l_form.view, "tableOrders");
				Assert.Equal(l_placed, l_orders.Rows[0]["order_id"]);
				Assert.Equal(400m, l_orders.Rows[0]["qty"]);
				// the listed orders were formatted without an error box
				Assert.Equal(l_shown, TestSession.messages.Count);
			}
			finally
			{
				l_picker.Dispose();
				l_form.Close();
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderExecutionFillsTheKeyedOrder()
		{
			DSOrders l_placed = placeOrder(1200);
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderExecution");
			try
			{
				l_form.Show();
				ViewOrderExecutionBase l_view = (ViewOrderExecutionBase)l_form.view;
				l_view.retrieveOrderByNo(l_placed.orders[0].order_no);
				// the outstanding quantity is offered; the dealer fills 400 of it
				Assert.Equal(1200m, field<obmeno.control.TextBoxQty>(l_view, "txtExecQty").Value);
				field<obmeno.control.TextBoxQty>(l_view, "txtExecQty").Value = 400m;
				field<Button>(l_view, "btnAdd").PerformClick();
				DSOrders.ordersRow l_order = engine().getOrderById(l_placed.orders[0].order_id).orders[0];
				Assert.Equal(400m, l_order.exec_qty);
				Assert.Equal(800m, l_order.outstand_qty);
				Assert.Equal(400m, Assert.Single(field<DSOrders>(l_view, "dsOrders").executed_trades.Rows.Cast<System.Data.DataRow>())["qty"]);
			}
			finally
			{
				l_form.Close();
				l_form.Dispose();
			}
		}

		[Fact]
		public void tradeVolumeSumsTheOrdersOfTheAccountInTheProduct()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.TradeVolume");
			try
			{
				l_form.Show();
				field<obmeno.control.TextBoxClient>(l_form.view, "txtClientACC").setClientAccCode("C0002");
				obmeno.control.TextBoxProduct l_product = field<obmeno.control.TextBoxProduct>(l_form.view, "txtProduct");
				l_product.exchangeCode = "HKEX";
				l_product.setProductCode("00941");
				field<Button>(l_form.view, "btnRefresh").PerformClick();
				string[] l_lines = field<TextBox>(l_form.view, "txtTradeVol").Text.Split('\n').Select(l => l.Trim()).ToArray();
				Assert.StartsWith("00941", l_lines[0]);
				// C0002 sold 1000 China Mobile at 71.20, all executed
				Assert.Contains(l_lines, l => l.StartsWith("71.2") && l.EndsWith("1000"));
			}
			finally
			{
				l_form.Close();
				l_form.Dispose();
			}
		}

		[Fact]
		public void holdReleaseJournalHoldsTheSelectedOrderAndReleasesItAgain()
		{
			string l_placed = placeOrder(800).orders[0].order_id;
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderHoldRelease");
			try
			{
				ViewOrderJournal l_journal = (ViewOrderJournal)l_form.view;
				ViewOrders l_orders = field<ViewOrders>(l_journal, "viewOrder");
				Func<System.Data.DataRow> l_row = delegate
				{
					l_journal.performTask(field<UITaskAction>(l_journal, "tbRefresh"));
					System.Data.DataRow l_found = l_orders.dataTable.Select("order_id = '" + l_placed + "'")[0];
					l_orders.grid.Row = l_orders.dataTable.Rows.IndexOf(l_found);
					return l_found;
				};
				Assert.Equal(OrderStatus.Queued, l_row()["order_status"]);
				l_journal.performTask(field<UITaskAction>(l_journal, "tbReleaseHold"));
				Assert.Equal(HoldFlag.OnHold, l_row()["hold_flag"]);
				Assert.Equal(OrderStatus.Processing, engine().getOrderById(l_placed).orders[0].order_status);
				// pressed again on the held order it asks, is answered Yes and releases it
				l_journal.performTask(field<UITaskAction>(l_journal, "tbReleaseHold"));
				Assert.Equal(OrderStatus.Queued, l_row()["order_status"]);
				Assert.True(engine().getOrderById(l_placed).orders[0].Ishold_flagNull());
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void changeOfAnOrderTheDealerSentOnIsConfirmedInOrderProcessCR()
		{
			OrderInputInfo l_input = new OrderInputInfo();
			l_input.client_acc_code = "C0002";
			l_input.exchange_code = "SSE";
			l_input.product_code = "600000";
			l_input.bs_flag = BSFlag.Buy;
			l_input.order_type = "L";
			l_input.price = 7.85m;
			l_input.qty = 100;
			l_input.order_validity = "DAY";
			string l_placed = engine().placeOrder(l_input).order_id;
			// the dealer sends it on to the exchange
			OrderAction l_queue = new OrderAction();
			l_queue.actionCode = OrderActionCode.Queued;
			l_queue.actionOrder.orders[0].order_id = l_placed;
			((IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager)).performOrderAction(l_queue);
			OrderUpdateInfo l_change = new OrderUpdateInfo("TS");
			l_change.order_id = l_placed;
			l_change.price = 7.90m;
			l_change.qty = 200;
			l_change.enablePriceWarningChecking = false;
			engine().updateOrder(l_change);
			Assert.Equal(100m, engine().getOrderById(l_placed).orders[0].qty);

			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderProcessCR");
			try
			{
				ViewOrderProcessCR l_view = Assert.IsType<ViewOrderProcessCR>(l_form.view);
				field<UICombo>(l_view, "txtExchange").Value = "SSE";
				l_view.performTask(field<UITaskAction>(l_view, "taskGetOrder"));
				DSOrders l_shown = field<DSOrders>(l_view, "dsOrders");
				DateTime l_until = DateTime.Now.AddSeconds(10);
				while (l_shown.orders.Count == 0 && DateTime.Now < l_until)
				{
					pump(20);
				}
				Assert.Equal(l_placed, l_shown.orders[0].order_id);
				Assert.Equal(200m, l_shown.orders[0].cr_qty);
				l_view.performTask(field<UITaskAction>(l_view, "taskQueue"));
				DSOrders.ordersRow l_order = engine().getOrderById(l_placed).orders[0];
				Assert.Equal(200m, l_order.qty);
				Assert.Equal(7.90m, l_order.price);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderUpdateCancelAmendsTheSelectedOrderThroughItsUpdateDialog()
		{
			string l_placed = placeOrder(400).orders[0].order_id;
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderUpdateCancel");
			// the user keys the new qty in the update dialog and presses its update button
			Timer l_amender = new Timer();
			l_amender.Interval = 200;
			bool l_keyed = false;
			// and confirms the update confirmation that follows
			Timer l_confirmer = new Timer();
			l_confirmer.Interval = 200;
			l_confirmer.Tick += delegate
			{
				foreach (UIForm l_open in Application.OpenForms.OfType<UIForm>().ToArray())
				{
					if (l_open.Visible && l_open.view is ViewOrderInputConfirmation)
					{
						l_open.DialogResult = DialogResult.OK;
					}
				}
			};
			l_amender.Tick += delegate
			{
				foreach (Form l_open in Application.OpenForms.Cast<Form>().ToArray())
				{
					UIView l_shown = l_open is UIForm && l_open.Visible ? ((UIForm)l_open).view : null;
					ViewOrderUpdate l_update = l_shown as ViewOrderUpdate;
					if (l_update != null && !l_keyed)
					{
						l_keyed = true;
						l_update.setNewQty(800m);
						typeof(ViewOrderAmend).GetMethod("btnUpdate_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_update, new object[] { l_update, EventArgs.Empty });
						if (l_open.Visible)
						{
							l_open.Close();
						}
					}
				}
			};
			try
			{
				ViewOrderJournal l_journal = (ViewOrderJournal)l_form.view;
				l_journal.performTask(field<UITaskAction>(l_journal, "tbRefresh"));
				ViewOrders l_orders = field<ViewOrders>(l_journal, "viewOrder");
				l_orders.grid.Row = l_orders.dataTable.Rows.IndexOf(l_orders.dataTable.Select("order_id = '" + l_placed + "'")[0]);
				l_amender.Start();
				l_confirmer.Start();
				l_journal.performTask(field<UITaskAction>(l_journal, "tbUpdate"));
				DateTime l_until = DateTime.Now.AddSeconds(10);
				while (engine().getOrderById(l_placed).orders[0].qty != 800m && DateTime.Now < l_until)
				{
					pump(20);
				}
				Assert.Equal(800m, engine().getOrderById(l_placed).orders[0].qty);
			}
			finally
			{
				l_amender.Dispose();
				l_confirmer.Dispose();
				l_form.Dispose();
			}
		}

		[Fact]
		public void shownOrderJournal2PaintsItsRowsAfterRefreshAndGoesOn()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderJournal2");
			try
			{
				l_form.Show();
				ViewOrderJournal2 l_journal = (ViewOrderJournal2)l_form.view;
				l_journal.performTask(field<UITaskAction>(l_journal, "tbRefresh"));
				DateTime l_start = DateTime.Now;
				pump(300);
				// the painted rows no longer ask for another paint each time, so the pump comes back
				Assert.True(DateTime.Now - l_start < TimeSpan.FromSeconds(5));
				Assert.Contains(field<ViewOrders2>(l_journal, "viewOrder").grid.Rows, r => (string)UIGrid2.getDataRow(r)["order_id"] == "O000001");
			}
			finally
			{
				l_form.Close();
				l_form.Dispose();
			}
		}

		[Fact]
		public void clientOrderJournalBloombergOpensWithoutErrorAndShowsTheBloombergStatus()
		{
			int l_shown = TestSession.messages.Count;
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ClOrderJournalBloomberg");
			try
			{
				GridEX l_grid = field<GridEX>(field<ViewClOrders>(l_form.view, "viewData"), "gridData");
				GridEXRow l_row = l_grid.GetRows().First(r => (string)r.Cells["cacc_order_no"].Value == "CL00001");
				// a new client order is SENT to Bloomberg
				Assert.Equal("SENT", l_row.Cells["bloomberg_status"].Value);
				Assert.Equal("00700", l_row.Cells["product_id"].Value);
				Assert.Equal(l_shown, TestSession.messages.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
