using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Market data screens (ui/mkdata) opened from the function list of the logged-on session.</summary>
	public class MarketDataTests
	{
		[Fact]
		public void marketDataSettingOpensFromTheFunctionListWithItsCaption()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MarketDataSetting");
			Assert.Equal("ViewMarketDataSetting", l_form.view.GetType().Name);
			Assert.Equal("Market Data Setting", l_form.Text);
			l_form.Dispose();
		}
	}
}
