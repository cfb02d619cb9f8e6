using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.proxy;
using lib.service;
using lib.ui.control;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The dealer's order flow and the trade allocation as a user meets them: fills cancelled, trades allocated, orders approved, exchange reports given.</summary>
	public class OrderFlowFaultsTests
	{
		private static ITradingEngine engine()
		{
			return new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine));
		}

		/// <summary>A limit buy of a_cacc on HKEX as an order input screen sends it, past the price and cash warnings; its number.</summary>
		internal static string placeOrder(string a_cacc, string a_product, decimal a_price, decimal a_qty)
		{
			OrderInputInfo l_order = new OrderInputInfo();
			l_order.client_acc_code = a_cacc;
			l_order.exchange_code = "HKEX";
			l_order.product_code = a_product;
			l_order.bs_flag = BSFlag.Buy;
			l_order.order_type = "L";
			l_order.price = a_price;
			l_order.qty = a_qty;
			l_order.order_validity = "DAY";
			l_order.enablePriceWarningChecking = false;
			l_order.enableApprovalWarning = false;
			l_order.approve_reason = "Cash comes tomorrow";
			return engine().placeOrder(l_order).order_no;
		}

		/// <summary>A buy of a_cacc that the dealer fills today, as Order Execution's Add does; its number.</summary>
		internal static string fillToday(string a_cacc)
		{
			string l_no = placeOrder(a_cacc, "00005", 60m, 400m);
			OrderAction l_action = new OrderAction();
			l_action.actionCode = OrderActionCode.Exec;
			l_action.actionOrder.orders[0].order_id = engine().getOrderByNo(l_no).orders[0].order_id;
			DSOrders.executed_tradesRow l_trade = l_action.actionOrder.executed_trades.Newexecuted_tradesRow();
			l_trade.price = 60m;
			l_trade.qty = 400m;
			l_action.actionOrder.executed_trades.Addexecuted_tradesRow(l_trade);
			((IOrderFlowManager)ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager)).performOrderAction(l_action);
			return l_no;
		}

		private static Control box(UIFunctionForm a_form, string a_name, string a_text)
		{
			Control l_box = (Control)FrameworkFaultsTests.field(a_form.view, a_name);
			l_box.Text = a_text;
			FrameworkFaultsTests.pressKey(l_box, Keys.Tab);
			return l_box;
		}

		/// <summary>Order Execution's Cancel link on a fill, answered Yes, takes the fill off the order.</summary>
		[Fact]
		public void orderExecutionCancelLinkTakesTheFillOff()
		{
			string l_no = placeOrder("C0002", "00005", 60m, 400m);
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderExecution");
			try
			{
				int l_messages = TestSession.messages.Count;
				box(l_form, "txtOrderNo", l_no);
				((Button)FrameworkFaultsTests.field(l_form.view, "btnAdd")).PerformClick();
				Assert.Equal(400m, engine().getOrderByNo(l_no).orders[0].exec_qty);
				UIGrid l_grid = (UIGrid)FrameworkFaultsTests.field(l_form.view, "gridExecution");
				System.Drawing.Rectangle l_cell = l_grid.GetCellDisplayRectangle(l_grid.Columns["cancel_link"].Index, 0, false);
				FormFaultsTests.mouse(l_grid, 0x201, l_cell.X + 8, l_cell.Y + l_cell.Height / 2);
				FormFaultsTests.mouse(l_grid, 0x202, l_cell.X + 8, l_cell.Y + l_cell.Height / 2);
				Assert.DoesNotContain("Error", FrameworkFaultsTests.newMessages(l_messages));
				DSOrders.ordersRow l_order = engine().getOrderByNo(l_no).orders[0];
				Assert.Equal(0m, l_order.exec_qty);
				Assert.Equal(400m, l_order.outstand_qty);
				Assert.Equal(0, engine().getOrderExecutions(l_order.order_id).Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Account Trade Allocation lists the account's trades of the day, Alloc All gives them to another account and Save files it.</summary>
		[Fact]
		public void tradeAllocationAllocAllSavesTodaysTrades()
		{
			fillToday("C0002");
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAccTradeAlloc");
			try
			{
				int l_messages = TestSession.messages.Count;
				box(l_form, "txtCacc", "C0002");
				DataTable l_trades = (DataTable)FrameworkFaultsTests.field(l_form.view, "tableTrades");
				Assert.Empty(l_trades.Select("trade_id = 'T000001'"));
				Timer l_user = SPOptionLadderAndDepthTests.answerDialog(typeof(ViewClientAccTradeAllocTo), delegate (UIForm a_dialog)
				{
					a_dialog.view.Controls.Find("txtClientAcc", true)[0].Text = "C0001";
					((Button)a_dialog.view.Controls.Find("btnOK", true)[0]).PerformClick();
				});
				((Button)FrameworkFaultsTests.field(l_form.view, "btnAllocAll")).PerformClick();
				l_user.Dispose();
				l_form.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_form.view, "tbSave"));
				box(l_form, "txtCacc", "C0002");
				Assert.Contains("Saved.", FrameworkFaultsTests.newMessages(l_messages));
				Assert.DoesNotContain("Error", FrameworkFaultsTests.newMessages(l_messages));
				DataTable l_allocs = (DataTable)FrameworkFaultsTests.field(l_form.view, "tableAlloc");
				Assert.Equal(l_trades.Compute("sum(qty)", null), l_allocs.Compute("sum(qty)", "to_client_acc_code = 'C0001'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Approval Journal's Open shows an order waiting approval with its reason and the limit it breaks.</summary>
		[Fact]
		public void orderApprovalOpenShowsTheReasonAndTheLimit()
		{
			string l_no = placeOrder("C0004", "00005", 60m, 400m);
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderApprovalJournal");
			try
			{
				int l_messages = TestSession.messages.Count;
				DataGridView l_grid = ((ViewOrders)FrameworkFaultsTests.field(l_form.view, "viewOrder")).grid;
				l_grid.CurrentCell = l_grid.Rows.Cast<DataGridViewRow>().Single(r => l_no.Equals(((DataRowView)r.DataBoundItem)["order_no"])).Cells[0];
				string l_reason = null;
				int l_limits = 0;
				Timer l_user = SPOptionLadderAndDepthTests.answerDialog(typeof(ViewOrderApproval), delegate (UIForm a_dialog)
				{
					l_reason = a_dialog.view.Controls.Find("uiTextBox6", true)[0].Text;
					l_limits = ((DataTable)FrameworkFaultsTests.field(a_dialog.view, "tableLimits")).Select("name = 'Cash'").Length;
					a_dialog.Close();
				});
				l_form.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_form.view, "taskOpen"));
				l_user.Dispose();
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_messages));
				Assert.Equal("Cash comes tomorrow", l_reason);
				Assert.Equal(1, l_limits);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Process (Demo)'s Exchange Status with a filled qty and no O/S qty fills the order in part and ends it.</summary>
		[Fact]
		public void exchangeStatusFillsTheOrderAndEndsIt()
		{
			string l_no = placeOrder("C0002", "00005", 60.5m, 800m);
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderProcessDemo");
			try
			{
				box(l_form, "txtOrder", l_no);
				box(l_form, "txtPrice", "60.5");
				box(l_form, "txtQty", "400");
				box(l_form, "txtOsQty", "0");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnExStatus")).PerformClick();
				DSOrders l_order = engine().getOrderByNo(l_no);
				Assert.Equal(400m, l_order.orders[0].exec_qty);
				Assert.Equal(0m, l_order.orders[0].outstand_qty);
				Assert.Equal(OrderStatus.Cancelled, l_order.orders[0].order_status);
				Assert.Equal(60.5m, Assert.Single(engine().getOrderExecutions(l_order.orders[0].order_id).Select())["price"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
