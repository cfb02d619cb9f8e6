using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens of the trade, dealer, gateway, portfolio and client account menus, driven as a user drives them.</summary>
	public class EnquiryTabsTests
	{
		private static Control control(UIFunctionForm a_form, string a_name)
		{
			return a_form.view.Controls.Find(a_name, true)[0];
		}

		/// <summary>Keys a text into a box and leaves it, as Tab does.</summary>
		private static void key(UIFunctionForm a_form, string a_name, string a_text)
		{
			Control l_box = control(a_form, a_name);
			l_box.Focus();
			l_box.Text = a_text;
			a_form.view.SelectNextControl(l_box, true, true, true, true);
			Application.DoEvents();
		}

		private static T find<T>(Control a_parent) where T : Control
		{
			foreach (Control l_control in a_parent.Controls)
			{
				T l_found = l_control as T ?? find<T>(l_control);
				if (l_found != null)
				{
					return l_found;
				}
			}
			return null;
		}

		[Fact]
		public void clientPositionBalanceTabShowsTheCashOfTheAccountKeyed()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CaccPosition");
			try
			{
				l_form.Show();
				Application.DoEvents();
				key(l_form, "txtCacc", "C0001");
				((Button)control(l_form, "btnFind")).PerformClick();
				obmeno.ui.ViewClientAccBalance l_balance = find<obmeno.ui.ViewClientAccBalance>(l_form.view);
				TabPage l_page = (TabPage)l_balance.Parent;
				((TabControl)l_page.Parent).SelectedTab = l_page;
				Application.DoEvents();
				DataTable l_cash = (DataTable)l_balance.grid.DataSource;
				// other tests move cash (a fill of a CNY product adds a CNY row): the stand-in's own balance is the one shown
				Assert.Equal(obmeno.server.ServerData.getTable("cacc_cash").Select("client_acc_id = 'C0001'").Length, l_cash.Rows.Count);
				Assert.Equal(obmeno.server.ServerData.getTable("cacc_cash").Select("client_acc_id = 'C0001' and ccy = 'HKD'")[0]["cash_bal"], Assert.Single(l_cash.Select("ccy = 'HKD'"))["cash_on_hand"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Opens the Order Enquiry from the function list, keys the order number and picks the tab: the rows the tab shows.</summary>
		private static DataTable enquiryTab(string a_order_no, string a_page, string a_grid)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderEnquiry");
			l_form.Show();
			Application.DoEvents();
			key(l_form, "txtOrderNo", a_order_no);
			TabControl l_pages = (TabControl)control(l_form, "pagesGrid");
			l_pages.SelectedTab = l_pages.TabPages[a_page];
			Application.DoEvents();
			DataTable l_rows = ((DataTable)((lib.ui.control.UIGrid)control(l_form, a_grid)).DataSource).Copy();
			l_form.Dispose();
			return l_rows;
		}

		[Fact]
		public void orderEnquiryApprovalTabListsTheLimitsTheOrderWentOver()
		{
			DataTable l_limits = enquiryTab("000001", "pageApproval", "uiGrid3");
			Assert.Equal(1, l_limits.Rows.Count);
			Assert.Equal(40000m, l_limits.Rows[0]["limit"]);
			Assert.Equal(9920m, l_limits.Rows[0]["over_limit"]);
		}

		[Fact]
		public void orderEnquiryAmendmentHistoryShowsWhenTheOrderWasAmended()
		{
			obmeno.order.ITradingEngine l_engine = new lib.proxy.TradingEngineBridgeImpl(lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine));
			obmeno.order.OrderInputInfo l_input = new obmeno.order.OrderInputInfo();
			l_input.client_acc_code = "C0002";
			l_input.exchange_code = "HKEX";
			l_input.product_code = "00941";
			l_input.bs_flag = obmeno.order.BSFlag.Buy;
			l_input.order_type = "L";
			l_input.price = 71m;
			l_input.qty = 500;
			l_input.order_validity = "DAY";
			obmeno.order.OrderReturnInfo l_placed = l_engine.placeOrder(l_input);
			obmeno.order.OrderUpdateInfo l_change = new obmeno.order.OrderUpdateInfo("TS");
			l_change.order_id = l_placed.order_id;
			l_change.price = 71m;
			l_change.qty = 1000;
			l_change.enablePriceWarningChecking = false;
			l_engine.updateOrder(l_change);
			DataTable l_amendments = enquiryTab(l_placed.order_no, "pageAmendment", "uiGrid2");
			Assert.Equal(1, l_amendments.Rows.Count);
			Assert.Equal(1000m, l_amendments.Rows[0]["qty"]);
			Assert.Equal(DateTime.Today, ((DateTime)l_amendments.Rows[0]["create_time"]).Date);
		}

		[Fact]
		public void orderEnquiryTradeTabsShowWhenTheOrderWasExecuted()
		{
			DateTime l_traded = (DateTime)obmeno.server.ServerData.getTable("trades").Select("order_id = 'O000002'")[0]["trade_time"];
			Assert.Equal(l_traded, enquiryTab("000002", "pageTrade", "uiGrid1").Rows[0]["create_time"]);
			Assert.Equal(l_traded, enquiryTab("000002", "pageTradeDetail", "uiGrid4").Rows[0]["create_time"]);
		}

		[Fact]
		public void orderEnquiryChargeTabListsTheChargesOfTheOrderKeyed()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderEnquiry");
			try
			{
				l_form.Show();
				Application.DoEvents();
				key(l_form, "txtOrderNo", "000002");
				TabControl l_pages = (TabControl)control(l_form, "pagesGrid");
				l_pages.SelectedTab = l_pages.TabPages["pageCharge"];
				Application.DoEvents();
				DataTable l_charges = (DataTable)((lib.ui.control.UIGrid)control(l_form, "uiGrid5")).DataSource;
				Assert.Equal(new decimal[] { 178m, 50m }, l_charges.Rows.Cast<DataRow>().Select(r => (decimal)r["amt"]));
				Assert.Equal("Handling Fee", l_charges.Rows[1]["name"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
