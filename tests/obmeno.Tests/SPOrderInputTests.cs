using System.Data;
using System.Windows.Forms;
using lib.service;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The futures and options (SP) terminal's order screens.</summary>
	public class SPOrderInputTests
	{
		[Fact]
		public void orderInputBuySendsTheOrderWithItsCondition()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.OrderInput");
			try
			{
				ViewSPOrderInput l_view = Assert.IsType<ViewSPOrderInput>(l_form.view);
				l_form.Show();
				l_view.setValue(null, "HKEX", "00005", "C0002", null, 62.45m, 800m, null, null, null, System.DateTime.MinValue);
				Assert.Contains("00005", l_form.Text);
				// the exchange takes no SP conditions: only the normal condition panel shows
				Assert.True(l_view.Controls.Find("spOrderInputConditionNormal1", true)[0].Visible);
				((Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			DataTable l_orders = ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders("C0002");
			Assert.Single(l_orders.Select("product_code = '00005' and bs_flag = 'B' and qty = 800 and price = 62.45"));
		}

		[Theory]
		[InlineData("MTS.SPOrderInputCYVEVEX")]
		[InlineData("MTS.SPOrderInputDORMELIA")]
		[InlineData("MTS.SPOrderInputIXRIVEX")]
		[InlineData("MTS.SPOrderInputMY")]
		[InlineData("MTS.SPOrderInputSELVINEX")]
		[InlineData("MTS.SPOrderInputTORVITRA")]
		[InlineData("MTS.SPOrderInputZENTEDEX")]
		[InlineData("MTS.SPOrderInputAlgoSELVINEX")]
		public void brokerOrderInputsNameTheProductTheyAreGiven(string a_functionCode)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			try
			{
				Assert.IsAssignableFrom<ViewSPOrderInput>(l_form.view);
				l_form.Show();
				((ViewSPOrderInput)l_form.view).setValue(null, "HKEX", "00700", null, null, 368m, 100m, null, null, null, System.DateTime.MinValue);
				Assert.Contains("Tencent", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void wellEtoOrderInputOpensUnderItsFunctionCaption()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPOrderInputWELLETO");
			try
			{
				Assert.IsType<obmeno.ui.sp.client.WELLETO.ViewSPOrderInputWELLETO>(l_form.view);
				l_form.Show();
				Assert.Contains("SP Order Input (WELLETO)", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
