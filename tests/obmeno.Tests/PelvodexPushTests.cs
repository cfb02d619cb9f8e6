using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The Pelvodex market data screens (ui/mkdata), opened from the function list of the logged-on session.</summary>
	public class PelvodexPushTests
	{
		[Theory]
		[InlineData("MTS.FundFlowAnalysis", "ViewFundFlowAnalysis", "Fund Flow Analysis")]
		[InlineData("MTS.FundFlowAvgTradePrice", "ViewFundFlowAvgTradePrice", "Fund Flow Average Trade Price")]
		[InlineData("MTS.FundFlowBidAskQueue", "ViewFundFlowBidAskQueue", "Fund Flow Bid/Ask Queue")]
		[InlineData("MTS.FundFlowFilters", "ViewFundFlowFilters", "Fund Flow Filters")]
		[InlineData("MTS.MarketDataBidAskQueue", "ViewMarketDataBidAskQueue", "Market Data Bid/Ask Queue")]
		[InlineData("MTS.MarketDataDerivative", "ViewMarketDataDerivative", "Market Data Derivative")]
		[InlineData("MTS.MarketDataDerivativeListing", "ViewMarketDataDerivativeListing", "Market Data Derivative Listing")]
		[InlineData("MTS.MarketDataGeneralInfo", "ViewMarketDataGeneralInfo", "Market Data General Info")]
		[InlineData("MTS.MarketDataIndustryList", "ViewMarketDataIndustryList", "Market Data Industry List")]
		[InlineData("MTS.MarketDataIndexBar", "ViewMarketDataIndexBar", "Market Data Index Bar")]
		[InlineData("MTS.MarketDataTopRanking", "ViewMarketDataTopRanking", "Market Data Top Ranking")]
		[InlineData("MTS.MarketDataTradeTicker", "ViewMarketDataTradeTicker", "Market Data Trade Ticker")]
		[InlineData("MTS.MarketDataWarrantList", "ViewMarketDataWarrantList", "Market Data Warrant List")]
		public void marketDataScreenOpensFromTheFunctionListWithItsCaption(string a_code, string a_view, string a_caption)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_code);
			Assert.Equal(a_view, l_form.view.GetType().Name);
			Assert.Equal(a_caption, l_form.Text);
			l_form.Dispose();
		}
	}
}
