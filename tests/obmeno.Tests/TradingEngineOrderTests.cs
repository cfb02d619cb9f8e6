using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.service;
using lib.ui.control;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Order screens used the user's way: done trades, a short sell, Cancel All, the dealer's screens, the HKF ticket.</summary>
	public class TradingEngineOrderTests
	{
		private static ITradingEngine engine()
		{
			return (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
		}

		private static void assertFilled(DataRow a_order, decimal a_qty, decimal a_price)
		{
			Assert.Equal(OrderStatus.FullyExec, a_order["order_status"]);
			DataRow l_trade = Assert.Single(engine().getOrderExecutions((string)a_order["order_id"]).Rows.Cast<DataRow>());
			Assert.Equal(a_qty, l_trade["qty"]);
			Assert.Equal(a_price, l_trade["price"]);
		}

		/// <summary>An order sent from Executed Order Input is recorded filled at its price and qty, with its trade.</summary>
		[Fact]
		public void executedOrderIsRecordedFilledWithItsTrade()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ExecutedOrderInput");
			try
			{
				((UICombo)FrameworkFaultsTests.field(l_form.view, "txtBS")).Value = BSFlag.Sell;
				((UICombo)FrameworkFaultsTests.field(l_form.view, "txtExchange")).Value = "HKEX";
				NotFoundAndBssTests.type(l_form.view, "txtCacc", "C0004");
				NotFoundAndBssTests.type(l_form.view, "txtProduct", "00005");
				NotFoundAndBssTests.type(l_form.view, "txtPrice", "63.05");
				NotFoundAndBssTests.type(l_form.view, "txtQty", "400");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnSave")).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			assertFilled(Assert.Single(engine().getCaccOrders("C0004").Select("product_code = '00005' and price = 63.05")), 400m, 63.05m);
		}

		/// <summary>A trade reported from OCG Manual Trade below the ask is recorded filled at its price, not queued against the quote.</summary>
		[Fact]
		public void ocgManualTradeIsRecordedFilled()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OCGManualTrade");
			try
			{
				((UICombo)FrameworkFaultsTests.field(l_form.view, "txtBS")).Value = BSFlag.Buy;
				NotFoundAndBssTests.type(l_form.view, "txtCacc", "C0002");
				NotFoundAndBssTests.type(l_form.view, "txtProduct", "1101");
				NotFoundAndBssTests.type(l_form.view, "txtPrice", "36.05");
				NotFoundAndBssTests.type(l_form.view, "txtQty", "1000");
				NotFoundAndBssTests.type(l_form.view, "txtBroker", "2207");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnSave")).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			assertFilled(Assert.Single(engine().getCaccOrders("C0002").Select("product_code = '1101' and price = 36.05")), 1000m, 36.05m);
		}

		/// <summary>A short sale from Order Input (VELTEVEL Short Sell) of a product the account does not hold is taken.</summary>
		[Fact]
		public void shortSellOfAProductNotHeldIsTaken()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderInputVELTEVELShortSell");
			int l_count = TestSession.messages.Count;
			try
			{
				((ViewOrderInput)l_form.view).setValue("S", "VELTEVEL", "1101", "C0004", "L", 36.95m, 100m, null, null, null, DateTime.MinValue);
				((Button)FrameworkFaultsTests.field(l_form.view, "btnSave")).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Equal("", FrameworkFaultsTests.newMessages(l_count));
			Assert.Single(engine().getCaccOrders("C0004").Select("product_code = '1101' and bs_flag = 'S' and price = 36.95"));
		}

		/// <summary>Cancel All of Global Order Input 2 cancels the outstanding orders of the account and product and leaves the filled ones alone.</summary>
		[Fact]
		public void cancelAllCancelsOnlyOutstandingOrders()
		{
			OrderInputInfo l_input = new OrderInputInfo();
			l_input.client_acc_code = "C0002";
			l_input.exchange_code = "HKEX";
			l_input.product_code = "00941";
			l_input.bs_flag = BSFlag.Buy;
			l_input.price = 69.95m;
			l_input.qty = 500;
			string l_open = engine().placeOrder(l_input).order_id;
			Assert.NotEmpty(engine().getCaccOrders("C0002").Select("product_code = '00941' and order_status = 'F'"));
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderInputGlobal2");
			int l_count = TestSession.messages.Count;
			try
			{
				((ViewOrderInput)l_form.view).setValue("B", "HKEX", "00941", "C0002", "L", 0m, 0m, null, null, null, DateTime.MinValue);
				((Control)FrameworkFaultsTests.field(l_form.view, "txtProduct")).Text = "00941";
				FrameworkFaultsTests.pressKey((Control)FrameworkFaultsTests.field(l_form.view, "txtProduct"), Keys.Tab);
				((Button)FrameworkFaultsTests.field(l_form.view, "btnCancelAll")).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.DoesNotContain("not allowed", FrameworkFaultsTests.newMessages(l_count));
			Assert.Equal(OrderStatus.Cancelled, engine().getOrderById(l_open).orders[0].order_status);
		}

		/// <summary>Input Same Order on Dealer Order Journal (IOL) fills an order input screen with the selected order.</summary>
		[Fact]
		public void inputSameOrderOnDealerOrderJournalIolFillsAnOrderInput()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.DealerOrderJournalIOL");
			int l_count = TestSession.messages.Count;
			try
			{
				l_form.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_form.view, "tbRefresh"));
				ViewOrders l_orders = (ViewOrders)FrameworkFaultsTests.field(l_form.view, "viewOrder");
				l_orders.grid.Row = l_orders.dataTable.Rows.IndexOf(l_orders.dataTable.Select("order_no = '000002'")[0]);
				l_form.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_form.view, "tbInputSameOrder"));
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_count));
				ViewOrderInput l_input = Application.OpenForms.OfType<UIFunctionForm>().Select(f => f.view).OfType<ViewOrderInput>().Single();
				Assert.Equal("00941", ((Control)FrameworkFaultsTests.field(l_input, "txtProduct")).Text);
				l_input.FindForm().Dispose();
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Change Request Process shows the order held for the dealer with its requested price and qty; the order keeps its own until Confirm.</summary>
		[Fact]
		public void changeRequestShowsTheOrderAndItsNewPriceAndQty()
		{
			OrderInputInfo l_input = new OrderInputInfo();
			l_input.client_acc_code = "C0003";
			l_input.exchange_code = "SSE";
			l_input.product_code = "600000";
			l_input.bs_flag = BSFlag.Buy;
			l_input.price = 7.75m;
			l_input.qty = 300;
			OrderReturnInfo l_placed = engine().placeOrder(l_input);
			OrderAction l_queue = new OrderAction();
			l_queue.actionCode = OrderActionCode.Queued;
			l_queue.actionOrder.orders[0].order_id = l_placed.order_id;
			((IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager)).performOrderAction(l_queue);
			OrderUpdateInfo l_change = new OrderUpdateInfo("TS");
			l_change.order_id = l_placed.order_id;
			l_change.price = 7.80m;
			l_change.qty = 400;
			engine().updateOrder(l_change);
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderProcessCR");
			try
			{
				((UICombo)FrameworkFaultsTests.field(l_form.view, "txtExchange")).Value = "SSE";
				l_form.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_form.view, "taskGetOrder"));
				DateTime l_until = DateTime.Now.AddSeconds(10);
				while (((Control)FrameworkFaultsTests.field(l_form.view, "uiTextBox1")).Text == "" && DateTime.Now < l_until)
				{
					Application.DoEvents();
				}
				Assert.Equal(l_placed.order_no, ((Control)FrameworkFaultsTests.field(l_form.view, "uiTextBox1")).Text);
				Assert.Equal("C0003", ((Control)FrameworkFaultsTests.field(l_form.view, "uiTextBox2")).Text);
				Assert.Equal(7.75m, ((UINumericTextBox)FrameworkFaultsTests.field(l_form.view, "textBoxPrice2")).getValue());
				Assert.Equal(7.80m, ((UINumericTextBox)FrameworkFaultsTests.field(l_form.view, "textBoxPrice1")).getValue());
				Assert.Equal(400m, ((UINumericTextBox)FrameworkFaultsTests.field(l_form.view, "uiNumericTextBox1")).getValue());
				Assert.Equal(7.75m, engine().getOrderById(l_placed.order_id).orders[0].price);
				((Button)FrameworkFaultsTests.field(l_form.view, "btnQueue")).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Equal(7.80m, engine().getOrderById(l_placed.order_id).orders[0].price);
		}

		/// <summary>Order Input (HKF) opens with an order type, so an order keyed without picking one is sent as a limit order.</summary>
		[Fact]
		public void hkfOrderInputOpensWithAnOrderType()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderInputHKF");
			int l_count = TestSession.messages.Count;
			try
			{
				((UICombo)FrameworkFaultsTests.field(l_form.view, "txtBS")).Value = BSFlag.Buy;
				NotFoundAndBssTests.type(l_form.view, "txtCacc", "C0002");
				NotFoundAndBssTests.type(l_form.view, "txtProduct", "HSIF7");
				NotFoundAndBssTests.type(l_form.view, "txtPrice", "20011");
				NotFoundAndBssTests.type(l_form.view, "txtQty", "1");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnSave")).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Equal("", FrameworkFaultsTests.newMessages(l_count));
			Assert.Equal("L", Assert.Single(engine().getCaccOrders("C0002").Select("product_code = 'HSIF7' and price = 20011"))["order_type"]);
		}
	}
}
