using System;
using System.Collections.Generic;
using System.Threading;
using lib.info;
using lib.service;
using lib.streaming;
using lib.ui.form;
using lib.util;
using obmeno.info;
using obmeno.pricefeed.Pelvodex;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The Pelvodex market data screens (ui/mkdata), opened from the function list of the logged-on session, and the
	/// market data connector against the feed of the stand-in (started with its price feed service).</summary>
	public class PelvodexMarketDataTests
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
	
		[Fact]
		public void marketDataConnectorLogsOnAndHasTheFeedAnswerItsProductsFromTheProductList()
		{
			ObjectRepository.getServerService(MTSServiceNames.PriceFeed);
			List<string> l_answers = new List<string>();
			AutoResetEvent l_arrived = new AutoResetEvent(false);
			MarketDataConnector l_connector = new MarketDataConnector();
			l_connector.MessageReceived += delegate (object a_state)
			{
				lock (l_answers)
				{
					l_answers.Add(((HeaderMessageSocketReaderEventArgs)a_state).getString());
				}
				l_arrived.Set();
			};
			l_connector.addHost("127.0.0.1", Library.toInt(ClientInfo.getSetting("PortPelvodexFeed")));
			l_connector.setMarketDataCredentials("demo", Library.createValidToken(DateTime.Now, ClientInfo.getSetting("PriceQuoteLoginTokenKey")));
			l_connector.allowEnsureConnected = true;

			Assert.True(l_connector.ensureConnected());
			l_connector.unregisterProduct("HKEX_00005", "HKEX_99999");
			for (int i = 0; i < 3 && l_arrived.WaitOne(5000); i++)
			{
				lock (l_answers)
				{
					if (l_answers.Count >= 3)
					{
						break;
					}
				}
			}
			l_connector.Dispose();

			Assert.Equal("LOGON|OK", l_answers[0]);
			Assert.StartsWith("FEED|DEREGISTERED|", l_answers[1]);
			Assert.EndsWith("|HKEX_00005", l_answers[1]);
			Assert.StartsWith("FEED|UNKNOWN|", l_answers[2]);
			Assert.EndsWith("|HKEX_99999", l_answers[2]);
		}
	}
}
