using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lib.exception;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using obmeno.ui;
using obmeno.ui.client;
using obmeno.ui.client.bribevik;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The shell's own screens and the IPO, bond and fund, report, operations, gateway and kiosk screens.</summary>
	public class ShellScreensTests
	{
		[Fact]
		public void sendDocMailsTheClientAndLogsTheSend()
		{
			TestSession.mainForm();
			MailServer.start();
			// As the position screen's "send document" task fills it.
			ViewSendDoc l_view = new ViewSendDoc();
			l_view.clientAccId = "C0002";
			l_view.setEmailTo("", true);
			l_view.setFaxNo("", true);
			l_view.setPhoneNo("", true);
			l_view.setLanguage("en", true);
			Assert.Throws<AppException>(() => l_view.send());
			l_view.setEmailTo("wong@example.com", true);
			l_view.Controls.Find("txtSubject", true)[0].Text = "Statement";
			l_view.Controls.Find("txtContent", true)[0].Text = "Your statement of the month";
			l_view.send();
			Assert.Contains(MailServer.receivedMails, m => m.to.Contains("wong@example.com") && m.data.Contains("Subject: Statement"));
			DataRow l_log = ServerData.getTable("notification_log").Select("notify_code = 'E_SendDoc'").Last();
			Assert.Equal("wong@example.com", l_log["destination"]);
			Assert.StartsWith("Client C0002 Statement", (string)l_log["content"]);
		}

		[Fact]
		public void dayEndCancelsBeforeTheServerTime()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.DayEnd");
			Assert.IsType<ViewDayEnd>(l_form.view);
			UIDateTimePicker l_before = (UIDateTimePicker)l_form.view.Controls.Find("dtCancelBefore", true)[0];
			Assert.Equal(System.DateTime.Today, l_before.Value.Date);
			l_form.Dispose();
		}

		[Theory]
		[InlineData("MTS.ChangePasswordCSSF", "ViewChangePasswordCSSF")]
		[InlineData("MTS.Kiosk", "ViewKiosk")]
		[InlineData("MTS.OAPIConfig", "ViewOAPIConfig")]
		[InlineData("MTS.OMDConfig", "ViewOMDConfig")]
		[InlineData("MTS.Disclaimer", "ViewDisclaimer")]
		[InlineData("MTS.SendEmail", "ViewSendEmail")]
		[InlineData("MTS.ScreenDump", "ViewScreenDump")]
		[InlineData("MTS.InterfaceFileScheduler", "ViewInterfaceFileScheduler")]
		[InlineData("MTS.ProductIPOBrokerApplication", "ViewProductIPOBrokerApplication")]
		public void screensWithoutDataOfTheirOwnOpenFromTheFunctionList(string a_functionCode, string a_className)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			Assert.Equal(a_className, l_form.view.GetType().Name);
			l_form.Dispose();
		}

		private class UnexecutedOrderExport : ViewUnexecutedOrderCSVExportBRIBEVIK
		{
			public UnexecutedOrderExport() : base("mts.report.RptUnexecutedOrders")
			{
			}

			public string export()
			{
				return toCSV(getReportDataSet());
			}
		}

		[Fact]
		public void unexecutedOrderExportCountsBuysAndSellsOfTheReport()
		{
			TestSession.mainForm();
			string[] l_lines = new UnexecutedOrderExport().export().Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
			Assert.Contains("共買入  2筆，賣出  1筆", l_lines[1]);
			Assert.Equal(3 + 3, l_lines.Length);
			Assert.StartsWith("2026/12/11,R2,,C0002,S,HKEX,00700,TENCENT,L,HKD,380,100,", l_lines[4]);
		}

		[Fact]
		public void interfaceFileUploadsItsLinesAndExportsItsQuery()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.InterfaceFile");
			ViewInterfaceFile l_view = (ViewInterfaceFile)l_form.view;
			DataRow l_upload = l_view.files.Select("file_code = 'CACC_REMARK'")[0];
			string l_in = Path.Combine(Path.GetTempPath(), "obmeno_interface", "in");
			Directory.CreateDirectory(l_in);
			File.Delete(Path.Combine(l_in, "cacc_remarks.csv"));
			Assert.Throws<AppException>(() => l_view.processFile(l_upload));
			File.WriteAllText(Path.Combine(l_in, "cacc_remarks.csv"), "client_acc_id,remark_code,remark_value\nC0002,UPLOADED,from file\n");
			l_view.processFile(l_upload);
			Assert.Single(ServerData.getTable("cacc_remarks").Select("client_acc_id = 'C0002' and remark_code = 'UPLOADED'"));
			Assert.Equal("1 line(s) processed", l_view.files.Select("file_code = 'CACC_REMARK'")[0]["last_status"]);
			l_view.processFile(l_view.files.Select("file_code = 'CLIENT_ACC'")[0]);
			string[] l_export = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "obmeno_interface", "out", "client_accs.csv"));
			Assert.StartsWith("C0001,Chan Tai Man,", l_export[1]);
			l_form.Dispose();
		}

		[Fact]
		public void caccOpenPosExportWritesNoFileForItsReport()
		{
			TestSession.mainForm();
			OpenPosExport l_view = new OpenPosExport();
			Assert.NotEqual(0, l_view.reportRows());
			Assert.Null(l_view.exportFile());
		}

		private class OpenPosExport : ViewCaccOpenPosCSVExport
		{
			public OpenPosExport() : base("mts.report.RptCaccPositions")
			{
			}

			public int reportRows()
			{
				return getReportDataSet().Tables[0].Rows.Count;
			}

			public string exportFile()
			{
				return export();
			}
		}

		/// <summary>The window the main form opened for a plain view of the function list.</summary>
		private static UIForm openPlainView(string a_functionCode)
		{
			TestSession.mainForm().startFunction(a_functionCode);
			return TestSession.mainForm().MdiChildren.OfType<UIForm>().Last(f => f.view != null && f.view.GetType().Name == a_functionCode.Substring(4).Insert(0, "View"));
		}

		[Theory]
		[InlineData("MTS.ValidateUserCode")]
		[InlineData("MTS.ValidateIdCode")]
		[InlineData("MTS.ResetPassword")]
		public void plainShellViewsOpenInTheirOwnWindow(string a_functionCode)
		{
			UIForm l_form = openPlainView(a_functionCode);
			Assert.Same(TestSession.mainForm(), l_form.MdiParent);
			l_form.Close();
		}

		[Fact]
		public void kioskOrderUpdateKeyPadsKeyTheirOwnValue()
		{
			UIForm l_form = openPlainView("MTS.KioskOrderUpdate");
			Control l_pad = l_form.view.Controls.Find("panelKeyPad1", true)[0];
			foreach (string l_key in new string[] { "btnKey6", "btnKey10", "btnKey9", "btnKey9", "btnKey11" })
			{
				// a click as the user's (PerformClick needs a shown window; the main window is not shown here)
				typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(l_pad.Controls.Find(l_key, false)[0], new object[] { System.EventArgs.Empty });
			}
			Assert.Equal("1.0", l_pad.Controls.Find("txtValue", false)[0].Text);
			Assert.Equal("", l_form.view.Controls.Find("panelKeyPad2", true)[0].Controls.Find("txtValue", false)[0].Text);
			l_form.Close();
		}

		[Fact]
		public void kioskPortfolioShowsPositionsWithLoanValueAndOutstandingSells()
		{
			TestSession.mainForm();
			ViewKioskPortfolio l_view = new ViewKioskPortfolio();
			l_view.initializeUI();
			DataTable l_caccs = obmeno.info.MTSClientInfo.getClientAccById("C0001").Table.Copy();
			l_caccs.Columns.Add("margin_ratio", typeof(decimal));
			l_caccs.Columns.Add("cash_ratio", typeof(decimal));
			DataTable l_orders = new DataTable();
			foreach (string l_column in new string[] { "exchange_code", "product_code", "ccy", "bs_flag" })
			{
				l_orders.Columns.Add(l_column);
			}
			foreach (string l_column in new string[] { "outstand_qty", "outstand_price", "loan_percent" })
			{
				l_orders.Columns.Add(l_column, typeof(decimal));
			}
			l_orders.Rows.Add("HKEX", "00005", "HKD", "S", 400m, 63m, 70m);
			l_view.retrievePortfolio(l_caccs.Select("client_acc_id = 'C0001'")[0], l_orders);
			DataTable l_portfolio = (DataTable)typeof(ViewKioskPortfolio).GetField("tablePortfolio", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_view);
			DataRow l_hsbc = l_portfolio.Select("product_code = '00005'")[0];
			decimal l_qty = (decimal)ServerData.getTable("positions").Select("client_acc_id = 'C0001' AND product_id = 'HKEX:00005'")[0]["qty"];
			decimal l_nominal = (decimal)ServerData.getTable("product").Select("product_id = 'HKEX:00005'")[0]["nominal"];
			decimal l_loanPercent = (decimal)ServerData.getTable("product_info").Select("product_id = 'HKEX:00005'")[0]["loan_percent"];
			Assert.Equal(System.Math.Round(l_qty * l_nominal * l_loanPercent / 100, 2), (decimal)l_hsbc["avail_base_lv"]);
			Assert.Equal(400m, (decimal)l_hsbc["outstand_qty"]);
			Assert.True(l_portfolio.Select("product_code = '00700'")[0].IsNull("outstand_qty"));
			l_view.Dispose();
		}

		private static T field<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().GetField(a_name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(a_view);
		}

		private static void click(object a_view, string a_button)
		{
			typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(field<Button>(a_view, a_button), new object[] { System.EventArgs.Empty });
		}

		[Fact]
		public void bssOrdersPagesTheGatewayOrderLogAndBulkCancels()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BSSOrders");
			UIFunctionFormView l_view = l_form.view;
			field<Control>(l_view, "txtOG").Text = "BSS1";
			Assert.ThrowsAny<System.Exception>(() => click(l_view, "btnRetrieve"));
			field<Control>(l_view, "txtBroker").Text = "12";
			click(l_view, "btnRetrieve");
			DataTable l_activity = field<DataSet>(l_view, "dataSet").Tables[0];
			Assert.Equal(obmeno.server.BSSController.PAGE_SIZE, l_activity.Rows.Count);
			Assert.Equal("00005", l_activity.Rows[0]["scty_code"]);
			Assert.True(field<Button>(l_view, "btnNext").Enabled);
			click(l_view, "btnNext");
			Assert.Equal("08001", l_activity.Rows[0]["scty_code"]);
			Assert.False(field<Button>(l_view, "btnNext").Enabled);

			field<Control>(l_view, "txtMarket").Text = "MAIN";
			field<Control>(l_view, "txtSide").Text = "S";
			click(l_view, "btnBulkCancel");
			Assert.Equal(2, ServerData.getTable("bss_order_log").Select("og_code = 'BSS1' AND order_operation = 'CANCEL' AND order_side = 'S'").Length);
			Assert.Equal("Q", ServerData.getTable("bss_order_log").Select("log_id = 1")[0]["status"]);
			l_form.Dispose();
		}

		[Fact]
		public void bssMarketInfoShowsThePageAndTheMostActiveOfTheMarket()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BSSMarketInfo");
			UIFunctionFormView l_view = l_form.view;
			field<Control>(l_view, "txtOG").Text = "BSS1";
			field<UINumericTextBox>(l_view, "txtPageNo").Value = 1;
			click(l_view, "btnPageRetrieve");
			Assert.StartsWith("MARKET OPEN 09:30", field<Control>(l_view, "txtPage").Text);
			field<Control>(l_view, "txtMarket").Text = "MAIN";
			click(l_view, "btnMostActiveRetrieve");
			Assert.StartsWith("00005 6,000", field<Control>(l_view, "txtByQty").Text);
			Assert.StartsWith("00005 362,900\n00700 175,000", field<Control>(l_view, "txtByTurnover").Text);
			l_form.Dispose();
		}

		[Fact]
		public void bssConfigStopsTheGatewayAndRefusesAWrongTraderPassword()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BSSConfig");
			UIFunctionFormView l_view = l_form.view;
			Assert.Equal("STARTED", field<Control>(l_view, "txtStatus").Text);
			DataRow l_og = ServerData.getTable("sites_bss_info").Select("og_code = 'BSS1'")[0];
			l_og["trader_pw"] = "changed";
			Assert.ThrowsAny<System.Exception>(() => click(l_view, "btnChangePwd"));
			l_og["trader_pw"] = "trader1";
			int l_shown = TestSession.messages.Count;
			click(l_view, "btnStop");
			Application.DoEvents();
			Assert.Contains(TestSession.messages.Skip(l_shown), m => m.Contains("Stop request sent") && !m.Contains("=Btn.Stop"));
			click(l_view, "btnRefresh");
			Assert.Equal("STOPPED", field<Control>(l_view, "txtStatus").Text);
			click(l_view, "btnStart");
			Assert.Equal("STARTED", l_og["status"]);
			l_form.Dispose();
		}

		[Fact]
		public void ipoGroupQuotaInputListsTheAEGroups()
		{
			TestSession.mainForm();
			using (obmeno.ui.view.ViewProductIPOGroupQuotaDetailInput l_input = new obmeno.ui.view.ViewProductIPOGroupQuotaDetailInput())
			{
				ComboBox l_groups = (ComboBox)l_input.Controls.Find("cmbAEGroups", true)[0];
				l_groups.PerformLayout();
				Assert.Equal(ServerData.getTable("ae_group").Rows.Count, l_groups.Items.Count);
				Assert.Equal(ServerData.getTable("ae_group").Rows[0]["name"], l_groups.GetItemText(l_groups.Items[0]));
			}
		}

		[Fact]
		public void productIPOEmailResultAddressesTheApplicants()
		{
			TestSession.mainForm();
			// As the IPO maintenance screen's "e-mail result" task opens it.
			ViewProductIPOSendEmail l_view = new ViewProductIPOSendEmail();
			l_view.ipoId = "IPO001";
			click(l_view, "btnRefresh");
			// the applicants' addresses as the back end holds them now (another test may edit an account)
			System.Data.DataTable l_accs = ServerData.getTable("client_acc");
			string l_expected = l_accs.Select("client_acc_id = 'C0001'")[0]["email"] + ";" + l_accs.Select("client_acc_id = 'C0002'")[0]["email"];
			Assert.Equal(l_expected, field<Control>(l_view, "txtTo").Text);
			Assert.Contains("C0002\t500", field<Control>(l_view, "txtBody").Text);
		}
	}
}
