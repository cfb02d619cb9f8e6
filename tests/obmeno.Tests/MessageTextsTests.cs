using System.Linq;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.exception;
using lib.ui.control;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens show the texts of their message keys in errors, titles and captions, not the keys (see TextsTests).</summary>
	public class MessageTextsTests
	{
		[Fact]
		public void errorsShowTheirMessages()
		{
			UIFunctionForm l_form = TextsTests.open("MTS.FundSubscription");
			CashDeskFundAndBondTests.type(l_form, "textBoxCacc", "C0001");
			CashDeskFundAndBondTests.type(l_form, "textBoxProductFund21", "ASIA01");
			CashDeskFundAndBondTests.type(l_form, "txtSubAmt", "100");
			Button l_calc = TextsTests.field<Button>(l_form.view, "btnCalc");
			Assert.Equal("The amount is below the fund's minimum subscription of 10000.", Assert.Throws<AppException>(() => l_calc.PerformClick()).Message);
			l_form.Dispose();
			l_form = TextsTests.open("MTS.OrderInputBond");
			CashDeskFundAndBondTests.type(l_form, "txtProductBond", "HKGB5Y");
			CashDeskFundAndBondTests.type(l_form, "txtQty", "20000");
			CashDeskFundAndBondTests.type(l_form, "txtTradePriceClient", "101");
			CashDeskFundAndBondTests.click(l_form, "btnSave");
			string l_order_no = TextsTests.text(l_form, "txtOrderNo");
			l_form.Dispose();
			l_form = TextsTests.open("MTS.BondOrderAmend");
			CashDeskFundAndBondTests.type(l_form, "txtOrderNo", l_order_no);
			CashDeskFundAndBondTests.click(l_form, "btnCancel");
			Button l_update = TextsTests.field<Button>(l_form.view, "btnUpdate");
			Assert.Equal("Amend is not allowed: the status is Cancelled.", Assert.Throws<obmeno.exception.InvalidOrderActionException>(() => l_update.PerformClick()).Message);
			l_form.Dispose();
		}

		[Fact]
		public void titlesShowTheirMessages()
		{
			UIFunctionForm l_form = TextsTests.open("SP.PriceQuoteList");
			string[] l_seen = null;
			Timer l_user = SPOptionLadderAndDepthTests.answerDialog(typeof(obmeno.ui.sp.ViewSPSelectProductInput), delegate (UIForm a_dialog)
			{
				l_seen = new string[] { a_dialog.Text, a_dialog.view.Controls.Find("lb_product", true)[0].Text };
				((Button)a_dialog.view.Controls.Find("btnCancel", true)[0]).PerformClick();
			});
			TextsTests.field<MenuItem>(l_form.view, "menuAddProduct").PerformClick();
			l_user.Dispose();
			l_form.Dispose();
			Assert.Equal(new string[] { "Add Product", "Product" }, l_seen);
			l_form = TextsTests.open("MTS.OrderCreditCheck");
			Assert.Equal("Order Credit Check", l_form.Text);
			l_form.Dispose();
		}

		[Fact]
		public void captionsShowTheirMessages()
		{
			UIFunctionForm l_form = TextsTests.open("MTS.CaccPosition");
			Assert.Contains("Export Today Trades", l_form.toolBar.Items.Cast<ToolStripItem>().Select(i => i.Text));
			l_form.Dispose();
			l_form = TextsTests.open("MTS.SPPortfolio");
			Header l_header = TextsTests.field<obmeno.ui.sp.ViewSPOrders>(l_form.view, "viewOSOrder").grid.Headers[0];
			Assert.Equal("Order No", l_header["order_no"].Name);
			l_form.Dispose();
			l_form = TextsTests.open("MTS.PriceQuoteHKOptions");
			ComboBox l_series = TextsTests.field<ComboBox>(l_form.view, "comboOptions");
			Assert.Equal("(Select a series)", l_series.GetItemText(l_series.Items[0]));
			l_form.Dispose();
			l_form = TextsTests.open("MTS.VcmBook");
			Assert.Equal("Product Code", TextsTests.field<UIGridColumnStyle>(TextsTests.field<obmeno.ui.ViewVcm>(l_form.view, "viewVcm"), "gsProductCode").getCaption());
			l_form.Dispose();
			// the desk's columns come from the movements retrieved
			l_form = TextsTests.open("MTS.CashMoveDepositApproval");
			TextsTests.field<Button>(l_form.view, "btnRefresh").PerformClick();
			Assert.Equal("Settlement Status", TextsTests.field<UIGrid>(l_form.view, "gridData").RootTable.Columns["sett_stat"].Caption);
			l_form.Dispose();
		}
	}
}
