using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The cash approval desks, Client Position's Balance and Today Trades, and Client Account's product info and new accounts, used the user's way.</summary>
	public class CashDeskAndClientPositionTests
	{
		/// <summary>A withdrawal filed on Cash Movement (WELREVIA) shows on the withdrawal desk the bank account's name under Account, and its unit, batch and approval columns with texts.</summary>
		[Fact]
		public void withdrawalDeskShowsTheAccountAndTextHeaders()
		{
			UIFunctionForm l_entry = FrameworkFaultsTests.open("MTS.CashMoveWELREVIA");
			try
			{
				NotFoundAndBssTests.type(l_entry.view, "txtCacc", "C0002");
				NotFoundAndBssTests.type(l_entry.view, "txtType", "Withdraw");
				NotFoundAndBssTests.type(l_entry.view, "uiNumericTextBox1", "321");
				NotFoundAndBssTests.type(l_entry.view, "txtBankAcc", "HSBC HKD settlement");
				l_entry.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_entry.view, "tbSave"));
			}
			finally
			{
				l_entry.Dispose();
			}
			DataTable l_moves = ServerData.getTable("cash_moves");
			object l_id = l_moves.Rows[l_moves.Rows.Count - 1]["id"];
			UIFunctionForm l_desk = FrameworkFaultsTests.open("MTS.CashMoveWithdrawApprovalWELREVIA");
			try
			{
				DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(l_desk.view, "gridData");
				DataGridViewRow l_row = null;
				foreach (DataGridViewRow l_each in l_grid.Rows)
				{
					if (object.Equals(l_each.Cells["ColId"].Value, l_id))
					{
						l_row = l_each;
					}
				}
				Assert.NotNull(l_row);
				Assert.Equal("HSBC HKD settlement", l_row.Cells["ColBankAccnt"].FormattedValue);
				Assert.Equal(new string[] { "Business Unit", "Batch", "Approval" }, new string[] { l_grid.Columns["b_bsno"].HeaderText, l_grid.Columns["plt_header"].HeaderText, l_grid.Columns["approve_status"].HeaderText });
			}
			finally
			{
				l_desk.Dispose();
			}
		}

		private static UIFunctionForm openPosition(string a_function, string a_cacc, string a_page)
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open(a_function);
			NotFoundAndBssTests.type(l_form.view, "txtCacc", a_cacc);
			((TabControl)FrameworkFaultsTests.field(l_form.view, "pagesInfo")).SelectedTab = (TabPage)FrameworkFaultsTests.field(l_form.view, a_page);
			Application.DoEvents();
			return l_form;
		}

		/// <summary>Client Position (WELREVIA)'s Balance tab shows the market value of the holdings in the currency and the cash free to withdraw.</summary>
		[Fact]
		public void balanceTabShowsMarketValueAndAvailWithdrawal()
		{
			UIFunctionForm l_form = openPosition("MTS.ClientPositionWELREVIA", "C0003", "pageBalance");
			try
			{
				DataRow l_balance = ((DataTable)((obmeno.ui.ViewClientAccBalance)FrameworkFaultsTests.field(l_form.view, "viewBalance")).grid.DataSource).Select("ccy = 'USD'")[0];
				// the USD holdings and cash the back end holds now (other tests may have traded)
				decimal l_mv = 0;
				foreach (DataRow l_held in ServerData.getTable("positions").Select("client_acc_id = 'C0003'"))
				{
					DataRow l_product = ServerData.getTable("product").Select("product_id = '" + l_held["product_id"] + "'")[0];
					l_mv += (string)l_product["ccy"] == "USD" ? (decimal)l_held["qty"] * (decimal)l_product["nominal"] : 0;
				}
				Assert.Equal(l_mv, l_balance["mv"]);
				Assert.IsType<decimal>(l_balance["avail_withdrawal"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Client Position's Today Trades lists the account's trade of today, and Export Today Trades shows them as a report.</summary>
		[Fact]
		public void todayTradesListsTheTradeAndExportsIt()
		{
			obmeno.order.OrderInputInfo l_input = new obmeno.order.OrderInputInfo();
			l_input.client_acc_code = "C0001";
			l_input.exchange_code = "HKEX";
			l_input.product_code = "00005";
			l_input.bs_flag = obmeno.order.BSFlag.Buy;
			l_input.order_type = "L";
			l_input.price = 63m;
			l_input.qty = 400;
			l_input.order_validity = "DAY";
			string l_order_id = new lib.proxy.TradingEngineBridgeImpl(lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine)).placeOrder(l_input).order_id;
			int l_messages = TestSession.messages.Count;
			UIFunctionForm l_form = openPosition("MTS.CaccPosition", "C0001", "pageTrades");
			try
			{
				obmeno.ui.ViewClientAccTrades l_trades = (obmeno.ui.ViewClientAccTrades)FrameworkFaultsTests.field(l_form.view, "viewTrades");
				Assert.Single(l_trades.dataTable.Select("order_id = '" + l_order_id + "'"));
				l_form.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_form.view, "taskExportTodayTrade"));
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_messages));
				Form l_report = null;
				foreach (Form l_open in Application.OpenForms)
				{
					l_report = l_open.Text == "Client account trades of today" ? l_open : l_report;
				}
				Assert.NotNull(l_report);
				// the report's columns are headed by the texts of their fields, not the field names
				object l_document = ((lib.ui.appform.UIViewReportPreview)((UIForm)l_report).view).viewer.Document;
				string[] l_headings = ((DataSet)FrameworkFaultsTests.field(l_document, "m_data")).Tables[0].Columns.Cast<DataColumn>().Select(c => c.Caption).ToArray();
				l_report.Dispose();
				Assert.Equal(new string[] { "Trade ID", "Order ID", "Order No", "Client" }, l_headings.Take(4).ToArray());
				Assert.DoesNotContain(l_headings, h => h.Contains("_"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Edit on Client Account's product info shows the row's Disallow Buy/Sell and quantities, and OK puts the changes into the row.</summary>
		[Fact]
		public void productInfoEditChangesDisallowBuyAndMaxBuyQty()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAcc");
			Timer l_edit = new Timer();
			l_edit.Interval = 200;
			l_edit.Tick += delegate (object sender, EventArgs e)
			{
				foreach (Form l_open in Application.OpenForms)
				{
					Control[] l_found = l_open.Modal ? l_open.Controls.Find("cbDisallowBuy", true) : new Control[0];
					if (l_found.Length > 0)
					{
						l_edit.Stop();
						Assert.True(((CheckBox)l_open.Controls.Find("cbDisallowSell", true)[0]).Checked);
						((CheckBox)l_found[0]).Checked = true;
						l_open.Controls.Find("txtMaxBuyQty", true)[0].Text = "1000";
						l_open.AcceptButton.PerformClick();
						return;
					}
				}
			};
			try
			{
				NotFoundAndBssTests.type(l_form.view, "txtKey", "C0001");
				((lib.ui.appform.UIControlFormView)l_form.view).datasetControl.searchByKeyFields();
				DataRow l_row = ((lib.ui.appform.UIControlFormView)l_form.view).datasetControl.dataSet.Tables["cacc_product_info"].Rows[0];
				((TabControl)FrameworkFaultsTests.field(l_form.view, "uiTabControl1")).SelectedTab = (TabPage)FrameworkFaultsTests.field(l_form.view, "pageProductInfo");
				Application.DoEvents();
				l_edit.Start();
				((Button)FrameworkFaultsTests.field(FrameworkFaultsTests.field(l_form.view, "viewClientAccProductInfoDetail1"), "btnEdit")).PerformClick();
				Assert.Equal("Y", l_row["disallow_buy"]);
				Assert.Equal("Y", l_row["disallow_sell"]);
				Assert.Equal(1000m, l_row["max_buy_qty"]);
			}
			finally
			{
				l_edit.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>An account made in Client Account is known to FIX Client Account's client box, with its name.</summary>
		[Fact]
		public void accountMadeInClientAccountIsKnownToTheClientBox()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ClientAcc");
			try
			{
				lib.ui.appform.UIControlFormView l_view = (lib.ui.appform.UIControlFormView)l_form.view;
				l_view.datasetControl.displayMessageAfterSave = false;
				NotFoundAndBssTests.type(l_view, "txtKey", "C0977");
				NotFoundAndBssTests.type(l_view, "uiTextBox2", "Lam Kau Chat");
				NotFoundAndBssTests.type(l_view, "uiCombo1", "Active");
				NotFoundAndBssTests.type(l_view, "uiLookupTextBox1", "AE01");
				NotFoundAndBssTests.type(l_view, "uiCombo2", "Cash account");
				Assert.True(l_view.datasetControl.saveDataSet());
			}
			finally
			{
				l_form.Dispose();
			}
			l_form = FrameworkFaultsTests.open("MTS.FIXClientAcc");
			try
			{
				NotFoundAndBssTests.type(l_form.view, "txtCacc", "C0977");
				Assert.NotNull(((obmeno.control.TextBoxClient)FrameworkFaultsTests.field(l_form.view, "txtCacc")).clientInfo);
				Assert.Equal("Lam Kau Chat", ((Control)FrameworkFaultsTests.field(l_form.view, "uiLabel4")).Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
