using System.Collections.Generic;
using System.Threading;
using lib.service;
using lib.util;
using obmeno.info;
using obmeno.pricefeed;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Prices: the quote servers of the stand-in (started with its price feed service) and the client's quote connector and receiver.</summary>
	public class PriceScreensTests
	{
		private static PriceQuoteConnector connect(string a_token_key)
		{
			ObjectRepository.getServerService(MTSServiceNames.PriceFeed);
			PriceQuoteConnector l_connector = new PriceQuoteConnector();
			l_connector.hostName = MTSClientInfo.CurrentFeature.PriceQuoteServer;
			l_connector.portNo = MTSClientInfo.CurrentCommonClientSetting.ServerSetting.PortQuoteDistribution;
			l_connector.loginTokenKey = a_token_key;
			return l_connector;
		}

		private static List<PriceQuoteData> receive(PriceQuoteConnector a_connector, string a_exchange, string a_product, int a_wait)
		{
			List<PriceQuoteData> l_quotes = new List<PriceQuoteData>();
			AutoResetEvent l_arrived = new AutoResetEvent(false);
			PriceQuoteReceiver l_receiver = new PriceQuoteReceiver();
			l_receiver.MessageReceived += delegate (object sender, PriceQuoteReceiverEventArgs e)
			{
				lock (l_quotes)
				{
					l_quotes.Add(e.data);
				}
				l_arrived.Set();
			};
			l_receiver.quoteConnector = a_connector;
			l_receiver.registerProductCode(a_exchange, a_product);
			a_connector.ensureConnected();
			l_arrived.WaitOne(a_wait);
			a_connector.Dispose();
			return l_quotes;
		}

		[Fact]
		public void registeredProductGetsItsQuoteFromTheQuoteServer()
		{
			PriceQuoteConnector l_connector = connect(MTSClientInfo.CurrentCommonClientSetting.ServerSetting.PriceQuoteLoginTokenKey);
			List<PriceQuoteData> l_quotes = receive(l_connector, "HKEX", "00700", 5000);

			Assert.NotEmpty(l_quotes);
			PriceQuoteData l_quote = l_quotes[0];
			Assert.Equal("HKEX:00700", l_quote.product_id);
			Assert.Equal("Tencent", l_quote.getValue(PQField.Name));
			Assert.Equal(Library.toDecimal(l_quote.getValue(PQField.Ask)) - 0.2m, Library.toDecimal(l_quote.getValue(PQField.BID)));
			Assert.Equal(5, l_quote.getValueList(PQFieldList.BID).Count);
			Assert.NotNull(PriceQuoteConnector.getCachedData("HKEX:00700"));
		}

		[Fact]
		public void loginWithAWrongTokenKeyGetsNoQuotes()
		{
			PriceQuoteConnector l_connector = connect("not-the-key");
			List<PriceQuoteData> l_quotes = receive(l_connector, "HKEX", "00005", 2500);

			Assert.Empty(l_quotes);
		}
	}
}
