using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The trade book, journal and allocation screens, opened from the function list of the logged-on session.</summary>
	public class TradeBookScreensTests
	{
		[Theory]
		[InlineData("MTS.ClientAccTradeAllocAE", "ViewClientAccTradeAllocAE", "AE Account Trade Allocation")]
		[InlineData("MTS.TradeBook2", "ViewTradeBook2", "Trade Book")]
		[InlineData("MTS.TradeJournal2", "ViewTradeJournal2", "Trade Journal 2")]
		[InlineData("MTS.FractionSharesOrderConsole", "ViewFractionSharesOrderConsole", "Fraction Shares Order Console")]
		[InlineData("MTS.ClientAccTradeAllocNew", "ViewClientAccTradeAllocNew", "Account Trade Allocation (Approval)")]
		[InlineData("MTS.ClientAccTradeAllocAvgNew", "ViewClientAccTradeAllocAvgNew", "Account Trade Allocation (Average Price)")]
		[InlineData("MTS.ClientAccMassIPOTradeAllocAvg", "ViewClientAccMassIPOTradeAllocAvg", "Mass IPO Trade Allocation (Average Price)")]
		[InlineData("MTS.ExecutedTradeUpload", "ViewExecutedTradeUpload", "Upload Executed Trade")]
		public void screenOpensFromTheFunctionListWithItsCaption(string a_functionCode, string a_className, string a_caption)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			try
			{
				Assert.Equal(a_className, l_form.view.GetType().Name);
				Assert.Equal(a_caption, l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
