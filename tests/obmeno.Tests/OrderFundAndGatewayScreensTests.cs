using System.Data;
using System.Windows.Forms;
using lib.service;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Order, fund and gateway screens, used the user's way.</summary>
	public class OrderFundAndGatewayScreensTests
	{
		/// <summary>Types a_text into the screen's box a_name and leaves it by Tab, as a user does.</summary>
		private static void type(UIFunctionForm a_form, string a_name, string a_text)
		{
			Control l_box = (Control)FrameworkFaultsTests.field(a_form.view, a_name);
			l_box.Focus();
			l_box.Text = a_text;
			FrameworkFaultsTests.pressKey(l_box, Keys.Tab);
		}

		/// <summary>SP Order Input (TORVITRA) opens on its account 811192, also after it was opened before, and Buy sends the order typed for it.</summary>
		[Fact]
		public void torvitraBuysOnThePresetAccount()
		{
			ITradingEngine l_engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			int l_before = l_engine.getCaccOrders("811192").Rows.Count;
			// opened before: its saved settings are read as it opens again
			FrameworkFaultsTests.open("MTS.SPOrderInputTORVITRA").Close();
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.SPOrderInputTORVITRA");
			try
			{
				type(l_form, "txtProduct", "HSIF7");
				type(l_form, "txtPrice", "20150");
				type(l_form, "txtQty", "1");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnBuy")).PerformClick();
				DataTable l_orders = l_engine.getCaccOrders("811192");
				Assert.Equal(l_before + 1, l_orders.Rows.Count);
				Assert.Single(l_orders.Select("product_code = 'HSIF7' and bs_flag = 'B' and price = 20150 and qty = 1"));
			}
			finally
			{
				l_form.Dispose();
				TestSession.cancelOutstanding("client_acc_id = '811192'");
			}
		}

		/// <summary>Exit of Bond Order Amend closes it with an unknown order number left in Order No.</summary>
		[Fact]
		public void bondOrderAmendExitClosesWithAnUnknownOrderNoLeft()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BondOrderAmend");
			try
			{
				int l_messages = TestSession.messages.Count;
				type(l_form, "txtOrderNo", "ZZZ9");
				Assert.Contains("No record found: ZZZ9", FrameworkFaultsTests.newMessages(l_messages));
				l_messages = TestSession.messages.Count;
				((Button)FrameworkFaultsTests.field(l_form.view, "btnExit")).PerformClick();
				Application.DoEvents();
				Assert.True(l_form.IsDisposed, "Exit left the screen open: " + FrameworkFaultsTests.newMessages(l_messages));
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>New on Order Input Shortcuts opens the shortcut dialog without an error, and the exchange picked narrows its order types to that exchange's; the list's texts are shown, not keys.</summary>
		[Fact]
		public void shortcutExchangePickedNarrowsTheOrderTypes()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderInputShortcut");
			Timer l_user = new Timer();
			try
			{
				lib.ui.appform.UIListEditFormView l_view = (lib.ui.appform.UIListEditFormView)l_form.view;
				FrameworkFaultsTests.paint(l_view.gridData);
				Assert.Equal("Search", l_view.tbSearch.getDisplayText());
				Assert.Equal("Price Delta", l_view.gridData.Columns["price_delta"].HeaderText);
				DataRow[] l_types = null;
				l_user.Interval = 200;
				l_user.Tick += delegate
				{
					Form l_dialog = l_view.editView.FindForm();
					if (l_dialog != null && l_dialog.Visible)
					{
						l_user.Stop();
						((lib.ui.control.UICombo)FrameworkFaultsTests.field(l_view.editView, "txtExchange")).Value = "HKF";
						DataView l_list = ((DataTable)((lib.ui.control.UICombo)FrameworkFaultsTests.field(l_view.editView, "txtOrderType")).DataSource).DefaultView;
						l_types = new DataRow[l_list.Count];
						for (int i = 0; i < l_list.Count; i++)
						{
							l_types[i] = l_list[i].Row;
						}
						l_dialog.Close();
					}
				};
				int l_messages = TestSession.messages.Count;
				l_user.Start();
				l_view.performTask(l_view.tbNew);
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_messages));
				Assert.NotEmpty(l_types);
				Assert.All(l_types, r => Assert.Equal("HKF", r["exchange_code"]));
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>Global Order Input 5 refuses a local-market order with its text, naming the exchange.</summary>
		[Fact]
		public void globalInput5RefusesALocalMarketOrderWithItsText()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderInputGlobal5");
			try
			{
				type(l_form, "txtCacc", "811192");
				((lib.ui.control.UICombo)FrameworkFaultsTests.field(l_form.view, "txtExchange")).Value = "VELTEVEL";
				type(l_form, "txtProduct", "1101");
				type(l_form, "txtPrice", "36.25");
				type(l_form, "txtQty", "100");
				lib.exception.AppException l_refused = Assert.Throws<lib.exception.AppException>(() => ((Button)FrameworkFaultsTests.field(l_form.view, "btnBuy")).PerformClick());
				Assert.Equal("Orders of the local market VELTEVEL are not taken here.", l_refused.Message);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>BSS Cross Device cancels the order selected, then the stock's orders by Bulk Cancel; a retrieve lists neither again.</summary>
		[Fact]
		public void bssCrossDeviceCancelsTheSelectedOrderAndBulkCancelsAStock()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BSSCrossDevice");
			try
			{
				int l_messages = TestSession.messages.Count;
				((Control)FrameworkFaultsTests.field(l_form.view, "txtOG")).Text = "BSS1";
				type(l_form, "txtBroker", "13");
				type(l_form, "txtTrader", "T001");
				type(l_form, "txtPwd", obmeno.server.ServerData.getTable("sites_bss_info").Select("og_code = 'BSS1'")[0]["trader_pw"].ToString());
				type(l_form, "txtOrderMarket", "MAIN");
				Button l_retrieve = (Button)FrameworkFaultsTests.field(l_form.view, "btnRetrieveOrder");
				l_retrieve.PerformClick();
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)FrameworkFaultsTests.field(l_form.view, "gridOrders");
				FrameworkFaultsTests.paint(l_grid);
				Assert.Equal(2, l_grid.RowCount);
				l_grid.CurrentCell = l_grid.Rows[0].Cells[0];
				Assert.Equal("00005", l_grid.getSelectedRows()[0]["scty_code"]);
				((Button)FrameworkFaultsTests.field(l_form.view, "btnCancel")).PerformClick();
				type(l_form, "txtBulkStock", "00388");
				type(l_form, "txtBulkSide", "B");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnBulkCancel")).PerformClick();
				Assert.Equal("Information | Cancel request sent |  |  | Information | Cancel request sent |  | ", FrameworkFaultsTests.newMessages(l_messages));
				l_retrieve.PerformClick();
				FrameworkFaultsTests.paint(l_grid);
				Assert.Equal(0, l_grid.RowCount);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The trades tab of BSS Cross Device shows each trade's time.</summary>
		[Fact]
		public void bssCrossDeviceTradesShowTheirTime()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BSSCrossDevice");
			try
			{
				((Control)FrameworkFaultsTests.field(l_form.view, "txtOG")).Text = "BSS1";
				type(l_form, "txtBroker", "12");
				((TabControl)FrameworkFaultsTests.field(l_form.view, "uiTabControl1")).SelectedTab = (TabPage)FrameworkFaultsTests.field(l_form.view, "pageTrade");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnRetrieveTrade")).PerformClick();
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)FrameworkFaultsTests.field(l_form.view, "uiGrid1");
				FrameworkFaultsTests.paint(l_grid);
				Assert.Equal("09:30:30", l_grid.Rows[0].Cells["trade_time"].FormattedValue);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Global Order Input (High Volume) and Order Input (VELTEVEL High Volume) take the order typed and send it.</summary>
		[Theory]
		[InlineData("MTS.OrderInputGlobalHighVolume", "btnBuy", "00941", "71", "500")]
		[InlineData("MTS.OrderInputVELTEVELHighVolume", "btnSave", "1101", "36.25", "300")]
		public void highVolumeInputSendsTheOrderTyped(string a_function, string a_button, string a_product, string a_price, string a_qty)
		{
			ITradingEngine l_engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			UIFunctionForm l_form = FrameworkFaultsTests.open(a_function);
			try
			{
				Control l_bs = (Control)FrameworkFaultsTests.field(l_form.view, "txtBS");
				if (l_bs.Visible)
				{
					((lib.ui.control.UICombo)l_bs).Value = "B";
				}
				type(l_form, "txtCacc", "811192");
				type(l_form, "txtProduct", a_product);
				type(l_form, "txtPrice", a_price);
				type(l_form, "txtQty", a_qty);
				Button l_send = (Button)FrameworkFaultsTests.field(l_form.view, a_button);
				Assert.True(l_send.Enabled);
				l_send.PerformClick();
				Assert.Single(l_engine.getCaccOrders("811192").Select("product_code = '" + a_product + "' and price = " + a_price + " and qty = " + a_qty + " and outstand_qty > 0"));
			}
			finally
			{
				l_form.Dispose();
				TestSession.cancelOutstanding("client_acc_id = '811192'");
			}
		}

		/// <summary>Client Account (EVRERO) hides Signature and Statement when no file path is set, as the other client account screens do.</summary>
		[Fact]
		public void evreroHidesTheFileButtonsWithoutAPath()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAccEVRERO");
			try
			{
				Assert.False(((Control)FrameworkFaultsTests.field(l_form.view, "btnSignature")).Visible);
				Assert.False(((Control)FrameworkFaultsTests.field(l_form.view, "btnStatement")).Visible);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
