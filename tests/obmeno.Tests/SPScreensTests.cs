using System.Data;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The futures and options (SP) terminal's screens.</summary>
	public class SPScreensTests
	{
		private static Control find(UIFunctionForm a_form, string a_name)
		{
			return a_form.view.Controls.Find(a_name, true)[0];
		}

		[Fact]
		public void userSettingShowsTheUsersSettings()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.UserSetting");
			Assert.IsType<ViewSPUserSetting>(l_form.view);
			ViewSPUserSetting l_view = (ViewSPUserSetting)l_form.view;
			// read again: the first open runs before the bound controls hold the rows
			l_view.datasetControl.refresh();
			UINumericTextBox l_maxQty = (UINumericTextBox)find(l_form, "uiNumericTextBox2");
			Assert.Equal(100m, l_maxQty.getValue());
			Assert.Equal(20m, ((UINumericTextBox)find(l_form, "uiNumericTextBox6")).getValue());
			Assert.NotEqual("", find(l_form, "txtFont").Text);
			l_form.Dispose();
		}

		[Theory]
		[InlineData("SP.PriceIndication", "ViewSPPriceIndication")]
		[InlineData("SP.PriceDepthLong", "ViewSPPriceDepthLong")]
		public void screensWithoutDataOfTheirOwnOpenFromTheFunctionList(string a_functionCode, string a_className)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			Assert.Equal(a_className, l_form.view.GetType().Name);
			l_form.Dispose();
		}

		[Fact]
		public void dealTickerFollowsTheProductItIsGiven()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.DealTicker");
			ViewSPDealTicker l_view = Assert.IsType<ViewSPDealTicker>(l_form.view);
			l_view.setProductId("HKEX:00941");
			Assert.Contains("00941", l_form.Text);
			Assert.Equal(0, l_view.grid.Rows.Count);
			l_form.Dispose();
		}
	}
}
