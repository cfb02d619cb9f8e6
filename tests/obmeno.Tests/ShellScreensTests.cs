using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.exception;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using obmeno.ui;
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
	}
}
