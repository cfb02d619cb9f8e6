using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens opened from the menu wide enough for their controls; Client Position's exported trades headed by texts.</summary>
	public class Layout5Tests
	{
		/// <summary>Stock Withdrawal Requests and Cash Deposit Approval (WELREVIA) open wide enough for their box and buttons to stand on one row.</summary>
		[Theory]
		[InlineData("MTS.ProductWithdraw", "txtCaccID", "btnOK")]
		[InlineData("MTS.CashMoveDepositApprovalWELREVIA", "btnRefresh", "btnReject")]
		public void screenOpensWideEnoughForItsControls(string a_function, string a_first, string a_last)
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open(a_function);
			try
			{
				Control l_first = (Control)FrameworkFaultsTests.field(l_form.view, a_first);
				Control l_last = (Control)FrameworkFaultsTests.field(l_form.view, a_last);
				Assert.Equal(l_first.Top, l_last.Top);
				Assert.True(l_last.Right <= l_form.view.ClientSize.Width, l_last.Right + " > " + l_form.view.ClientSize.Width);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>VCM Book (Market Data) opens as wide as the list of triggers it hosts.</summary>
		[Fact]
		public void vcmBookOpensAsWideAsItsList()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.VcmBook");
			try
			{
				Control l_list = (Control)FrameworkFaultsTests.field(FrameworkFaultsTests.field(l_form.view, "viewVcm"), "gridData");
				Assert.True(l_form.view.ClientSize.Width >= 440, l_form.view.ClientSize.Width + " < 440");
				Assert.True(l_list.Width >= 440, l_list.Width + " < 440");
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Client Position > Export Today Trades heads the report's columns by the texts the Today Trades tab shows, not the field names.</summary>
		[Fact]
		public void exportedTodayTradesAreHeadedByTexts()
		{
			obmeno.order.OrderInputInfo l_input = new obmeno.order.OrderInputInfo();
			l_input.client_acc_code = "C0002";
			l_input.exchange_code = "HKEX";
			l_input.product_code = "00005";
			l_input.bs_flag = obmeno.order.BSFlag.Buy;
			l_input.order_type = "L";
			l_input.price = 63m;
			l_input.qty = 400;
			l_input.order_validity = "DAY";
			new lib.proxy.TradingEngineBridgeImpl(lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine)).placeOrder(l_input);
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.CaccPosition");
			Form l_report = null;
			try
			{
				NotFoundAndBssTests.type(l_form.view, "txtCacc", "C0002");
				((TabControl)FrameworkFaultsTests.field(l_form.view, "pagesInfo")).SelectedTab = (TabPage)FrameworkFaultsTests.field(l_form.view, "pageTrades");
				Application.DoEvents();
				l_form.view.performTask((UITaskAction)FrameworkFaultsTests.field(l_form.view, "taskExportTodayTrade"));
				l_report = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == "Client account trades of today");
				Assert.NotNull(l_report);
				object l_document = ((lib.ui.appform.UIViewReportPreview)((UIForm)l_report).view).viewer.Document;
				DataTable l_table = ((DataSet)FrameworkFaultsTests.field(l_document, "m_data")).Tables[0];
				string[] l_headings = l_table.Columns.Cast<DataColumn>().Select(c => c.Caption).ToArray();
				Assert.Equal(new string[] { "Trade ID", "Order ID", "Order No", "Client" }, l_headings.Take(4).ToArray());
				Assert.Empty(l_headings.Where(h => h.Contains("_")));
			}
			finally
			{
				if (l_report != null)
				{
					l_report.Dispose();
				}
				l_form.Dispose();
			}
		}
	}
}
