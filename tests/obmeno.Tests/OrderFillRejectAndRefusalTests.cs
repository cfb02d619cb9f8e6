using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.exception;
using lib.proxy;
using lib.service;
using lib.ui.control;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.server;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Order fills, rejects and refusals as a user meets them: a dealer's fill moves the account and shows in the trade journal, a cancelled fill leaves the other's price, a reject reason shows, refusals name the quantity and the stage.</summary>
	public class OrderFillRejectAndRefusalTests
	{
		private static ITradingEngine engine()
		{
			return new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine));
		}

		/// <summary>A limit sell of C0004's HSBC above the bid (it waits; a sell spends no cash that other tests' buys need, and C0004 holds 10000); its number.</summary>
		private static string placeSell(decimal a_qty)
		{
			OrderInputInfo l_order = new OrderInputInfo();
			l_order.client_acc_code = "C0004";
			l_order.exchange_code = "HKEX";
			l_order.product_code = "00005";
			l_order.bs_flag = BSFlag.Sell;
			l_order.order_type = "L";
			l_order.price = 70m;
			l_order.qty = a_qty;
			l_order.order_validity = "DAY";
			l_order.enablePriceWarningChecking = false;
			return engine().placeOrder(l_order).order_no;
		}

		private static decimal held()
		{
			return (decimal)ServerData.getTable("positions").Select("client_acc_id = 'C0004' and product_id = 'HKEX:00005'")[0]["qty"];
		}

		/// <summary>Order Execution's Add, with Trade Journal 2 open: the fill shows in the journal and moves the account's position.</summary>
		[Fact]
		public void orderExecutionFillShowsInTradeJournal2AndMovesThePosition()
		{
			string l_no = placeSell(400m);
			decimal l_held = held();
			UIFunctionForm l_journal = FrameworkFaultsTests.open("MTS.TradeJournal2");
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderExecution");
			try
			{
				DataTable l_shown = l_journal.view.Controls.OfType<ViewTrades2>().Single().dataTable;
				NotFoundAndBssTests.type(l_form.view, "txtOrderNo", l_no);
				((Button)FrameworkFaultsTests.field(l_form.view, "btnAdd")).PerformClick();
				for (System.DateTime l_until = System.DateTime.Now.AddSeconds(10); l_shown.Select("order_no = '" + l_no + "'").Length == 0 && System.DateTime.Now < l_until; System.Threading.Thread.Sleep(50))
				{
					Application.DoEvents();
				}
				Assert.Single(l_shown.Select("order_no = '" + l_no + "'"));
				Assert.Equal(l_held - 400m, held());
			}
			finally
			{
				l_form.Dispose();
				l_journal.Dispose();
				TestSession.cancelOutstanding("order_no = '" + l_no + "'");
			}
		}

		/// <summary>Two fills added on Order Execution (70 x 400, 71 x 400), one taken off by its Cancel link: the order's average price is the other's, and the position keeps only it.</summary>
		[Fact]
		public void cancelOfOneOfTwoFillsLeavesTheOthersAvgPrice()
		{
			string l_no = placeSell(800m);
			decimal l_held = held();
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderExecution");
			try
			{
				NotFoundAndBssTests.type(l_form.view, "txtOrderNo", l_no);
				NotFoundAndBssTests.type(l_form.view, "txtExecQty", "400");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnAdd")).PerformClick();
				NotFoundAndBssTests.type(l_form.view, "txtExecPrice", "71");
				NotFoundAndBssTests.type(l_form.view, "txtExecQty", "400");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnAdd")).PerformClick();
				UIGrid l_grid = (UIGrid)FrameworkFaultsTests.field(l_form.view, "gridExecution");
				System.Drawing.Rectangle l_cell = l_grid.GetCellDisplayRectangle(l_grid.Columns["cancel_link"].Index, 0, false);
				FormFaultsTests.mouse(l_grid, 0x201, l_cell.X + 8, l_cell.Y + l_cell.Height / 2);
				FormFaultsTests.mouse(l_grid, 0x202, l_cell.X + 8, l_cell.Y + l_cell.Height / 2);
				DSOrders.ordersRow l_order = engine().getOrderByNo(l_no).orders[0];
				Assert.Equal(400m, l_order.exec_qty);
				Assert.Equal((decimal)Assert.Single(engine().getOrderExecutions(l_order.order_id).Select())["price"], l_order.avg_price);
				Assert.Equal(l_held - 400m, held());
			}
			finally
			{
				l_form.Dispose();
				TestSession.cancelOutstanding("order_no = '" + l_no + "'");
			}
		}

		/// <summary>Order Approval Journal's Open, a reason typed and Reject: Order Enquiry shows the reason.</summary>
		[Fact]
		public void orderEnquiryShowsTheReasonTheOrderWasRejectedFor()
		{
			string l_no = OrderFlowFaultsTests.placeOrder("C0004", "00005", 60m, 400m);
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderApprovalJournal");
			try
			{
				DataGridView l_grid = ((ViewOrders)FrameworkFaultsTests.field(l_form.view, "viewOrder")).grid;
				l_grid.CurrentCell = l_grid.Rows.Cast<DataGridViewRow>().Single(r => l_no.Equals(((DataRowView)r.DataBoundItem)["order_no"])).Cells[0];
				Timer l_user = SPOptionLadderAndDepthTests.answerDialog(typeof(ViewOrderApproval), delegate (UIForm a_dialog)
				{
					a_dialog.view.Controls.Find("txtRejectOrder", true)[0].Text = "No funds today";
					((Button)a_dialog.view.Controls.Find("btnReject", true)[0]).PerformClick();
				});
				l_form.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_form.view, "taskOpen"));
				l_user.Dispose();
			}
			finally
			{
				l_form.Dispose();
				TestSession.cancelOutstanding("order_no = '" + l_no + "'");
			}
			l_form = FrameworkFaultsTests.open("MTS.OrderEnquiry");
			try
			{
				NotFoundAndBssTests.type(l_form.view, "txtOrderNo", l_no);
				Assert.Equal("No funds today", ((Control)FrameworkFaultsTests.field(l_form.view, "uiTextBox1")).Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Execution's Add of 800 on an order of 400 is refused by the quantity.</summary>
		[Fact]
		public void aFillOverTheOrderIsRefusedByItsQuantity()
		{
			string l_no = placeSell(400m);
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderExecution");
			try
			{
				NotFoundAndBssTests.type(l_form.view, "txtOrderNo", l_no);
				NotFoundAndBssTests.type(l_form.view, "txtExecQty", "800");
				Button l_add = (Button)FrameworkFaultsTests.field(l_form.view, "btnAdd");
				Assert.Equal("The filled quantity 800 exceeds the outstanding quantity 400.", Assert.ThrowsAny<AppException>(() => l_add.PerformClick()).Message);
			}
			finally
			{
				l_form.Dispose();
				TestSession.cancelOutstanding("order_no = '" + l_no + "'");
			}
		}

		/// <summary>Client eDDA Listing's Match on a pending request is refused naming the stage, Pending.</summary>
		[Fact]
		public void matchOnAPendingRequestNamesTheStage()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.CaccEddaListing");
			try
			{
				DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(l_form.view, "gridData");
				l_grid.ClearSelection();
				l_grid.Rows.Cast<DataGridViewRow>().Single(r => "BS0007".Equals(((DataRowView)r.DataBoundItem)["trx_id"])).Selected = true;
				Button l_match = (Button)FrameworkFaultsTests.field(l_form.view, "btnMatching");
				Assert.Equal("Match is not allowed: the status is Pending.", Assert.ThrowsAny<AppException>(() => l_match.PerformClick()).Message);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
