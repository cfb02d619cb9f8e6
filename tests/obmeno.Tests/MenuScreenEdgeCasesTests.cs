using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.ui.appform;
using lib.ui.form;
using lib.util;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens opened from the menu, used as a user does (Cash Movement, AE Groups of an AE, AFE Connector, Global Order Input 2, Global Order Input (Client Order Group), Price Quote List, Order Journal 2, Trade Volume).</summary>
	public class MenuScreenEdgeCasesTests
	{
		/// <summary>Cash Movement: a withdrawal of a negative amount is refused, not booked as a deposit.</summary>
		[Fact]
		public void cashWithdrawalOfANegativeAmountIsRefused()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.CashMove");
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				((obmeno.control.TextBoxClient)FrameworkFaultsTests.field(l_view, "txtCacc")).setClientAccCode("C0002");
				DataRow l_move = l_view.datasetControl.DataTable.Rows[0];
				l_move["tran_type"] = "Withdraw";
				l_move["ccy"] = "HKD";
				l_move["amount"] = -500m;
				int l_before = ServerData.getTable("cash_moves").Rows.Count;
				Assert.Equal("Amount is required", Assert.Throws<lib.exception.AppException>(delegate { l_view.datasetControl.saveDataSet(); }).Message);
				Assert.Equal(l_before, ServerData.getTable("cash_moves").Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>AE Groups of an AE: a group picked again under Add Group is listed once.</summary>
		[Fact]
		public void aeGroupPickedAgainIsListedOnce()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.AEMultiGroup");
			Timer l_user = MaintenanceOpenPickTests.pickWhenListed("ae_group_code", "RETAIL", null);
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				NotFoundAndBssTests.type(l_view, "txtKey", "AE01");
				l_view.performTask(l_view.tbOpen);
				((Button)FrameworkFaultsTests.field(l_view, "btnAddGroup")).PerformClick();
				Assert.Equal(1, l_view.datasetControl.DataSet.Tables["ae_group_ae"].Select("ae_group_code = 'RETAIL'").Length);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>AFE Connector connects to AFE on a pool thread on opening: "Connected" is shown on its window's thread.</summary>
		[Fact]
		public void afeConnectorShowsItsStatusOnItsWindowThread()
		{
			System.Net.Sockets.TcpListener l_afe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 7001);
			l_afe.Start();
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.AFEConnector");
			try
			{
				WindowThreadTests.connectedIsShownOnTheWindowThread((Control)FrameworkFaultsTests.field(l_form.view, "lblStatus"), l_form.Show);
			}
			finally
			{
				l_form.Dispose();
				l_afe.Stop();
			}
		}

		/// <summary>Global Order Input 2: Close All sells a long position at the bid less the spread counted in ticks (10 ticks of 0.05 below 71.15).</summary>
		[Fact]
		public void globalOrderInput2ClosesAtTheSpreadInTicks()
		{
			obmeno.order.ITradingEngine l_engine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
			obmeno.order.OrderInputInfo l_input = new obmeno.order.OrderInputInfo();
			l_input.client_acc_code = "C0001";
			l_input.exchange_code = "HKEX";
			l_input.product_code = "00941";
			l_input.bs_flag = obmeno.order.BSFlag.Buy;
			l_input.price = 71.2m;
			l_input.qty = 500;
			l_engine.placeOrder(l_input);
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderInputGlobal2");
			try
			{
				((obmeno.ui.ViewOrderInput)l_form.view).setValue("B", "HKEX", "00941", "C0001", "L", 0m, 0m, null, null, null, DateTime.MinValue);
				((Control)FrameworkFaultsTests.field(l_form.view, "txtProduct")).Text = "00941";
				FrameworkFaultsTests.pressKey((Control)FrameworkFaultsTests.field(l_form.view, "txtProduct"), Keys.Tab);
				((Button)FrameworkFaultsTests.field(l_form.view, "btnCloseAll")).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.NotEmpty(l_engine.getCaccOrders("C0001").Select("product_code = '00941' and bs_flag = 'S' and price = 70.65"));
		}

		/// <summary>Global Order Input (Client Order Group): a percentage that takes the group past 100 is refused and the cell keeps its value; one within it sets the account's quantity.</summary>
		[Fact]
		public void clientOrderGroupAllocationRefusesAPercentagePast100()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderInputGlobalPAMM");
			try
			{
				NotFoundAndBssTests.type(l_form.view, "txtClientOrderGroup", "VIP");
				((obmeno.ui.ViewOrderInput)l_form.view).setValue("B", "HKEX", "00005", null, "L", 62.5m, 1000m, null, null, null, DateTime.MinValue);
				DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(l_form.view, "gridCaccAllocation");
				l_grid.CurrentCell = l_grid.Rows[0].Cells["percentage"];
				int l_shown = TestSession.messages.Count;
				Assert.True(l_grid.BeginEdit(true));
				l_grid.EditingControl.Text = "70";
				Assert.False(l_grid.EndEdit());
				Assert.Contains(TestSession.messages.Skip(l_shown), m => m.Contains("Invalid Percentage"));
				Assert.Equal(60m, l_grid.Rows[0].Cells["percentage"].Value);
				FrameworkFaultsTests.typeIntoCell(l_grid, "percentage", "50");
				Assert.Equal(500m, Convert.ToDecimal(l_grid.Rows[0].Cells["quantity"].Value));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Quote List colours the change of a product keyed in by its sign: its text ("+0.50 (+1.2%)") is no number.</summary>
		[Fact]
		public void priceQuoteListColoursTheChangeBySign()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteList");
			try
			{
				GridEX l_grid = (GridEX)l_form.view.Controls.Find("grid", true)[0];
				DataTable l_table = (DataTable)FrameworkFaultsTests.field(l_form.view, "tablePQ");
				NotFoundAndBssTests.type(l_form.view, "txtStock", "00005");
				FrameworkFaultsTests.pressKey(l_form.view.Controls.Find("txtStock", true)[0], Keys.Return);
				DataRow l_row = Assert.Single(l_table.Select("product_code = '00005'"));
				Assert.True(PriceTradesAndDepthTests.waitFor(() => Library.toString(l_row["chg"]).StartsWith("+") || Library.toString(l_row["chg"]).StartsWith("-")), "no change shown");
				FrameworkFaultsTests.paint(l_grid);
				Assert.Same(l_grid.FormatStyles[Library.toString(l_row["chg"]).StartsWith("+") ? "PRICE_UP" : "PRICE_DOWN"], l_grid.GetRow(0).Cells["chg"].FormatStyle);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Journal 2: on an order picked with a click, Ctrl+G toggles the grid's editing, and Space (update) raises no error.</summary>
		[Fact]
		public void orderJournal2TakesCtrlGAndSpaceOnThePickedOrder()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderJournal2");
			try
			{
				l_form.toolBar.Items.Cast<ToolStripItem>().First(i => i.Text == "Refresh").PerformClick();
				obmeno.ui.ViewOrders2 l_orders = (obmeno.ui.ViewOrders2)FrameworkFaultsTests.field(l_form.view, "viewOrder");
				FrameworkFaultsTests.paint(l_orders.grid);
				FormFaultsTests.mouse(l_orders.grid, 0x201, 40, 30);
				FormFaultsTests.mouse(l_orders.grid, 0x202, 40, 30);
				Assert.Equal(InheritableBoolean.True, l_orders.grid.AllowEdit);
				FrameworkFaultsTests.pressKey(l_orders.grid, Keys.Control | Keys.G);
				Assert.Equal(InheritableBoolean.False, l_orders.grid.AllowEdit);
				FrameworkFaultsTests.pressKey(l_orders.grid, Keys.Space);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Trade Volume: Refresh clicked before a product is entered does nothing and leaves the summary empty.</summary>
		[Fact]
		public void tradeVolumeRefreshWithoutAProductLeavesTheSummaryEmpty()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.TradeVolume");
			try
			{
				Button l_refresh = (Button)FrameworkFaultsTests.field(l_form.view, "btnRefresh");
				FormFaultsTests.mouse(l_refresh, 0x201, 5, 5);
				FormFaultsTests.mouse(l_refresh, 0x202, 5, 5);
				Assert.Equal("", ((Control)FrameworkFaultsTests.field(l_form.view, "txtTradeVol")).Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
