using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The stand-in's data and the texts of the message keys, as the screens opened from the menu use them.</summary>
	public class StandInDataTests
	{
		private static T field<T>(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return (T)l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}

		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		/// <summary>The order types a ticket lists (its type box's list as filtered).</summary>
		private static string[] listedTypes(UIFunctionForm a_form)
		{
			DataView l_types = ((DataTable)field<UICombo>(a_form.view, "txtOrderType").DataSource).DefaultView;
			return l_types.Cast<DataRowView>().Select(r => r["exchange_code"] + ":" + r["order_type"]).ToArray();
		}

		[Fact]
		public void orderTicketsListTheOrderTypesOfTheirExchange()
		{
			UIFunctionForm l_form = open("MTS.OrderInput");
			try
			{
				Assert.Equal(new string[] { "HKEX:L", "HKEX:M", "HKEX:E", "HKEX:U" }, listedTypes(l_form));
			}
			finally
			{
				l_form.Dispose();
			}
			l_form = open("MTS.OrderInputHKF1");
			try
			{
				Assert.Equal(new string[] { "HKF:L", "HKF:M" }, listedTypes(l_form));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void designerTextsGridCaptionsAndMenusShowTheTextsOfTheirKeys()
		{
			UIFunctionForm l_form = open("MTS.UserWebClient");
			Assert.Equal("Generate", l_form.view.Controls.Find("btnGenerate", true)[0].Text);
			l_form.Dispose();
			l_form = open("MTS.MarketNewsJournal");
			Assert.Equal("News", field<UIGrid>(l_form.view, "gridData").RootTable.Columns["news_header"].Caption);
			l_form.Dispose();
			l_form = open("MTS.PriceQuoteList");
			Assert.Equal("Code", field<UIGrid>(l_form.view, "grid").RootTable.Columns["product_code"].Caption);
			l_form.Dispose();
			l_form = open("SP.PriceQuoteList");
			try
			{
				UIGrid2 l_grid = field<UIGrid2>(l_form.view, "grid");
				Assert.Equal("Code", l_grid.Headers[0]["product_code"].Name);
				Assert.Equal("Total Volume", l_grid.Headers[0]["vol"].Name);
				string[] l_items = l_grid.ContextMenu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray();
				Assert.Contains("Add Product (Ins)", l_items);
				Assert.DoesNotContain(l_items, t => t.Contains("[") || t.StartsWith("=") || t.StartsWith("ViewPriceQuoteSummary."));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void tradeVolumeLabelsItsTotalsAndSides()
		{
			UIFunctionForm l_form = open("MTS.TradeVolume");
			try
			{
				field<obmeno.control.TextBoxClient>(l_form.view, "txtClientACC").setClientAccCode("C0002");
				obmeno.control.TextBoxProduct l_product = field<obmeno.control.TextBoxProduct>(l_form.view, "txtProduct");
				l_product.exchangeCode = "HKEX";
				l_product.setProductCode("00941");
				field<Button>(l_form.view, "btnRefresh").PerformClick();
				string l_text = field<UITextBox>(l_form.view, "txtTradeVol").Text;
				Assert.Contains("Total Sell", l_text);
				Assert.Contains("Sell Volume", l_text);
				Assert.DoesNotContain("[", l_text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderTicketRefusalsAreToldInWords()
		{
			UIFunctionForm l_form = open("MTS.OrderInput");
			try
			{
				ViewOrderInput l_view = (ViewOrderInput)l_form.view;
				l_view.setValue(null, "HKEX", "00700", "C0001", "L", 368m, 100m, null, null, null, DateTime.MinValue);
				lib.exception.AppException l_refusal = Assert.ThrowsAny<lib.exception.AppException>(() => ((Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick());
				Assert.Equal("Error.NotFound", l_refusal.getReskey());
				Assert.Equal("BS is not found.", l_refusal.Message);
				l_view.setValue("S", "HKEX", "00700", "C0003", "L", 368m, 100m, null, null, null, DateTime.MinValue);
				l_refusal = Assert.ThrowsAny<lib.exception.AppException>(() => ((Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick());
				Assert.Equal("The order exceeds the limit: Position held", l_refusal.Message);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void aSearchThatFindsNothingSaysSoInWords()
		{
			UIFunctionForm l_form = open("MTS.PPSDOTransaction");
			try
			{
				field<CheckBox>(l_form.view, "cbRefNo").Checked = true;
				field<Control>(l_form.view, "txtPPSReference_no").Text = "NO-SUCH-REF";
				TestSession.messages.Clear();
				field<Button>(l_form.view, "btnRefresh").PerformClick();
				Assert.Contains(TestSession.messages, m => m.Contains("No record found."));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void tradeJournalAveragesThePriceOfTheTradesPicked()
		{
			UIFunctionForm l_form = open("MTS.TradeJournal");
			try
			{
				ViewTradeJournal l_journal = (ViewTradeJournal)l_form.view;
				l_journal.performTask(field<UITaskAction>(l_journal, "tbRefresh"));
				UIGrid l_grid = field<ViewTrades>(l_journal, "viewTrade").grid;
				DataTable l_trades = (DataTable)l_grid.DataSource;
				l_grid.Row = l_trades.Rows.IndexOf(l_trades.Select("trade_id = 'T000001'")[0]);
				TestSession.messages.Clear();
				l_journal.performTask(field<UITaskAction>(l_journal, "tbCalcAvgPrice"));
				Assert.Contains(TestSession.messages, m => m.Contains("1,000") && m.Contains("71.2"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void anAEMovedToAnotherGroupStaysOneAE()
		{
			UIFunctionForm l_form = open("MTS.AE");
			DataTable l_aes = ServerData.getTable("ae");
			try
			{
				ViewAE l_view = (ViewAE)l_form.view;
				l_view.datasetControl.EditMasterRow["ae_code"] = "AE02";
				Assert.True(l_view.datasetControl.searchByKeyFields());
				l_view.datasetControl.EditMasterRow["ae_group_code"] = "INST";
				Assert.True(l_view.datasetControl.saveDataSet());
				Assert.Equal("INST", Assert.Single(l_aes.Select("ae_code = 'AE02'"))["ae_group_code"]);
			}
			finally
			{
				l_form.Dispose();
				l_aes.Select("ae_code = 'AE02'")[0]["ae_group_code"] = "RETAIL";
			}
		}

		[Fact]
		public void marginCallJournalShowsTheCashLoanAndCollateralOfEachCall()
		{
			UIFunctionForm l_form = open("MTS.MarginCallJournal");
			try
			{
				field<UITaskAction>(l_form.view, "taskRefresh").performAction();
				DataRow l_call = field<DataSet>(l_form.view, "dataSet").Tables[0].Select("client_acc_code = 'C0004'")[0];
				// its cash (-150,000 in the data, less the buys it has outstanding, plus the sells other tests filled) is the loan to cover
				decimal l_cash = (decimal)l_call["cash"];
				Assert.True(l_cash < 0m);
				Assert.Equal(-l_cash, l_call["margin_req_amt"]);
				Assert.True((decimal)l_call["collateral_amt"] > 0);
				Assert.Equal(Math.Max(0, -l_cash - (decimal)l_call["collateral_amt"]), l_call["margin_call_amt"]);
				Assert.Equal("Alice Chan", l_call["ae_name"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void stockInSavedOnStockMovementIsApprovedOnTheApprovalDesk()
		{
			UIFunctionForm l_form = open("MTS.ProductMove");
			DataTable l_moves = ServerData.getTable("product_moves");
			int l_before = l_moves.Rows.Count;
			UIControlFormView l_view = (UIControlFormView)l_form.view;
			l_view.datasetControl.displayMessageAfterSave = false;
			field<obmeno.control.TextBoxClient>(l_view, "txtCacc").setClientAccCode("C0003");
			field<obmeno.control.TextBoxProduct>(l_view, "txtProduct").setProductCode("00700");
			DataRow l_entry = l_view.datasetControl.DataTable.Rows[0];
			l_entry["tran_type"] = "Deposit";
			l_entry["qty"] = 300m;
			l_entry["price"] = 360m;
			Assert.True(l_view.datasetControl.saveDataSet());
			l_form.Dispose();
			DataRow l_move = l_moves.Rows[l_before];
			Assert.Equal("Deposit", l_move["tran_type"]);
			Assert.Equal("demo", l_move["create_user"]);

			l_form = open("MTS.ProductMoveApproval");
			try
			{
				DataTable l_list = field<DataTable>(l_form.view, "tableData");
				field<UIGrid>(l_form.view, "gridData").Row = l_list.Rows.IndexOf(l_list.Select("id = '" + l_move["id"] + "'")[0]);
				field<Button>(l_form.view, "btnApprove").PerformClick();
				Assert.Equal("A", l_move["status"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void welreviaAccountNamesTheOtherAccountsOfTheHKIDTypedAndShowsItsTradingStatus()
		{
			UIFunctionForm l_form = open("MTS.ClientAccWELREVIA");
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("client_acc_id", "C0002");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				Assert.Equal("Enabled", field<UICombo>(l_view, "cbInternetTrading").Text);
				TextBox l_hkid = field<TextBox>(l_view, "txtHKID");
				l_hkid.Text = "A1234563";
				TestSession.messages.Clear();
				// leaving the box
				typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_hkid, new object[] { EventArgs.Empty });
				Assert.Contains(TestSession.messages, m => m.Contains("C0001 Chan Tai Man") && !m.Contains("C0002"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void riskControlAlertMessageListsTheRiskEventOfAnOrderBeyondTheCash()
		{
			UIFunctionForm l_alerts = open("V2510");
			// the screen's filter reaches the server
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			UIFunctionForm l_form = open("MTS.OrderInput");
			try
			{
				ViewOrderInput l_view = (ViewOrderInput)l_form.view;
				l_view.setValue("B", "HKEX", "00941", "C0004", "L", 71.2m, 500m, null, null, null, DateTime.MinValue);
				((Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick();
				UIGrid l_grid = field<UIGrid>(l_alerts.view, "gridAlert");
				DateTime l_until = DateTime.Now.AddSeconds(8);
				while (!(l_grid.DataSource is DataTable && ((DataTable)l_grid.DataSource).Rows.Count > 0) && DateTime.Now < l_until)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(50);
				}
				DataRow l_alert = ((DataTable)l_grid.DataSource).Rows[0];
				Assert.Contains("Risk Event: Account C0004: the buy of 500 00941 exceeds the cash available", (string)l_alert[0]);
			}
			finally
			{
				l_form.Dispose();
				l_alerts.Dispose();
			}
		}

		[Fact]
		public void webClientUsersMakesTheWebUserOfTheAccountWithTheDesktopPicked()
		{
			UIFunctionForm l_form = open("MTS.UserWebClient");
			try
			{
				obmeno.control.TextBoxClient l_cacc = field<obmeno.control.TextBoxClient>(l_form.view, "txtCacc");
				l_cacc.Text = "C0001";
				// Enter in the account box
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_cacc, new object[] { new KeyEventArgs(Keys.Enter) });
				Assert.Equal("Chan Tai Man", field<UITextBox>(l_form.view, "uiTextBox2").Text);
				string l_user = field<UITextBox>(l_form.view, "txtUser").Text;
				Assert.Equal("C0001", l_user);
				field<Control>(l_form.view, "txtDesktop").Text = "trader";
				field<Button>(l_form.view, "btnGenerate").PerformClick();
				Assert.Equal("WEB", ServerData.getTable("users").Select("user_code = 'C0001'")[0]["license_type"]);
				Assert.Equal("C0001", ServerData.getTable("user_cacc").Select("user_code = 'C0001'")[0]["client_acc_id"]);
				DataRow l_desktop = ServerData.getTable("user_mts_info").Select("user_code = 'C0001'")[0];
				Assert.Equal(ServerData.getTable("user_mts_info").Select("user_code = 'trader'")[0]["confirm_new_order"], l_desktop["confirm_new_order"]);
				Assert.Equal("N", l_desktop["access_all_cacc"]);
				// the code is in use now
				Assert.Throws<lib.exception.AppException>(() => field<Button>(l_form.view, "btnGenerate").PerformClick());
			}
			finally
			{
				l_form.Dispose();
				foreach (string l_table in new string[] { "users", "user_cacc", "user_mts_info", "user_func_shortcut" })
				{
					foreach (DataRow l_row in ServerData.getTable(l_table).Select("user_code = 'C0001'"))
					{
						ServerData.getTable(l_table).Rows.Remove(l_row);
					}
				}
			}
		}

		/// <summary>Converts the positions in a_code from one exchange to the other, as picked on the screen.</summary>
		private static void convert(UIFunctionForm a_form, string a_from, string a_code, string a_to, decimal a_qty)
		{
			UICombo l_from = field<UICombo>(a_form.view, "fromExchange");
			l_from.Text = a_from;
			// leaving the exchange box opens the product box for it
			typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_from, new object[] { EventArgs.Empty });
			obmeno.control.TextBoxProduct l_product = field<obmeno.control.TextBoxProduct>(a_form.view, "fromProductCode");
			Assert.True(l_product.Enabled);
			l_product.Text = a_code;
			field<UICombo>(a_form.view, "toExchange").Text = a_to;
			TestSession.messages.Clear();
			field<Button>(a_form.view, "preview").PerformClick();
			Assert.Contains(TestSession.messages, m => m.Contains("Positions of " + a_from + ":" + a_code + " to convert to " + a_to + ":" + a_code + ":")
				&& m.Contains("\nC0001 Chan Tai Man " + a_qty.ToString("#,##0.####")));
			field<Button>(a_form.view, "confirm").PerformClick();
		}

		[Fact]
		public void productConversionMovesThePositionsToTheProductOfTheOtherExchange()
		{
			UIFunctionForm l_form = open("MTS.ProductConversionGARTEVO");
			DataTable l_positions = ServerData.getTable("positions");
			try
			{
				// a sell that another test left outstanding holds the position, which may then not be moved: it is cancelled first
				TestSession.cancelOutstanding("client_acc_id = 'C0001' and product_id = 'HKEX:00700' and bs_flag = 'S'");
				decimal l_qty = (decimal)l_positions.Select("client_acc_id = 'C0001' and product_id = 'HKEX:00700'")[0]["qty"];
				convert(l_form, "HKEX", "00700", "VELTEVEL", l_qty);
				Assert.Equal(0m, l_positions.Select("client_acc_id = 'C0001' and product_id = 'HKEX:00700'")[0]["qty"]);
				Assert.Equal(l_qty, l_positions.Select("client_acc_id = 'C0001' and product_id = 'VELTEVEL:00700'")[0]["qty"]);
				convert(l_form, "VELTEVEL", "00700", "HKEX", l_qty);
				Assert.Equal(l_qty, l_positions.Select("client_acc_id = 'C0001' and product_id = 'HKEX:00700'")[0]["qty"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
