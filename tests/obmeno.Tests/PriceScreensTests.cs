using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lib.service;
using lib.ui.form;
using lib.util;
using obmeno.info;
using obmeno.pricefeed;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Prices: the quote servers of the stand-in (started with its price feed service), the client's quote connector and receiver, and the price screens fed by them.</summary>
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

		#region screens
		/// <summary>A field of the screen (its designer fields are not public).</summary>
		private static object field(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}

		/// <summary>Types a_text into the screen's text box a_box and presses Return there.</summary>
		private static void typeAndReturn(object a_view, string a_box, string a_text, string a_handler)
		{
			((Control)field(a_view, a_box)).Text = a_text;
			for (Type l_type = a_view.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				MethodInfo l_method = l_type.GetMethod(a_handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_method != null)
				{
					l_method.Invoke(a_view, new object[] { field(a_view, a_box), new KeyEventArgs(Keys.Return) });
					return;
				}
			}
			throw new MissingMethodException(a_view.GetType().Name, a_handler);
		}

		/// <summary>Pumps the screen's messages until a_done holds, for up to a few seconds.</summary>
		private static bool waitFor(Func<bool> a_done)
		{
			DateTime l_until = DateTime.Now.AddSeconds(8);
			while (!a_done())
			{
				if (DateTime.Now > l_until)
				{
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return true;
		}

		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			return l_form;
		}

		[Theory]
		[InlineData("MTS.PriceQuoteDetailVELTEVEL")]
		[InlineData("MTS.PriceQuoteDetailVELTEVEL2")]
		[InlineData("MTS.PriceQuoteDetailVELTEVEL3")]
		[InlineData("MTS.PriceQuoteDetailVELTEVEL4")]
		[InlineData("MTS.PriceQuoteDetailVELTEVELGreyMkt")]
		public void quoteDetailShowsTheQuoteOfTheEnteredProduct(string a_function)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				ViewPriceQuoteDetail l_view = Assert.IsAssignableFrom<ViewPriceQuoteDetail>(l_form.view);
				((obmeno.control.TextBoxExchange)field(l_view, "txtExchange")).Value = "HKEX";
				typeAndReturn(l_view, "txtProductCode", "700", "txtProductCode_KeyDown");
				Assert.Equal("00700", l_view.currentProductCode);
				DataTable l_summary = (DataTable)field(l_view, "tableSummary");
				Assert.True(waitFor(() => !Library.isEmpty(l_summary.Rows[0]["prev_close"])), "no quote arrived");
				Assert.Equal(365.40m, Library.toDecimal(l_summary.Rows[0]["prev_close"]));
				Assert.NotEqual(0m, Library.toDecimal(l_summary.Rows[0]["nominal"]));
				// the order queue of the best bid starts with its level mark, then its orders (their brokers or volumes)
				DataTable l_queue = (DataTable)field(l_view, "tableODBid");
				Assert.True(waitFor(() => l_queue.Rows.Count > 0), "no order queue arrived");
				Assert.Equal("-1", l_queue.Rows[0]["info_0"]);
				Assert.False(Library.isEmpty(l_queue.Rows[1]["info_0"]));
				// the next trade of the price server shows in the day volume and the ticker
				decimal l_volume = Library.toDecimal(l_summary.Rows[0]["day_volume"]);
				Assert.True(waitFor(() => Library.toDecimal(l_summary.Rows[0]["day_volume"]) > l_volume), "no trade followed");
				DataTable l_ticker = (DataTable)field(l_view, "tableTT");
				Assert.True(waitFor(() => l_ticker.Rows.Count > 0), "no ticker arrived");
				Assert.NotEqual(0m, Library.toDecimal(l_ticker.Rows[0]["price"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void marketDepthShowsFiveLevelsOfTheProduct()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteDetailMD");
			try
			{
				ViewPriceQuoteDetailMarketDepth l_view = Assert.IsType<ViewPriceQuoteDetailMarketDepth>(l_form.view);
				l_view.setProduct("HKEX", "00700");
				DataTable l_depth = (DataTable)field(l_view, "tableData");
				Assert.True(waitFor(() => l_depth.Rows.Count == 5), "no depth arrived");
				Assert.Equal("00700 (HKEX)", l_view.Text);
				Assert.Equal(0.2m, Library.toDecimal(l_depth.Rows[0]["ask_price"]) - Library.toDecimal(l_depth.Rows[0]["bid_price"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void quoteListAddsTheEnteredProductAndShowsItsPrice()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteList");
			try
			{
				ViewPriceQuoteList l_view = Assert.IsType<ViewPriceQuoteList>(l_form.view);
				l_view.setExchange("HKEX");
				typeAndReturn(l_view, "txtStock", "700", "txtStock_KeyDown");
				DataTable l_table = (DataTable)field(l_view, "tablePQ");
				DataRow[] l_rows = l_table.Select("product_id = 'HKEX:00700'");
				Assert.Single(l_rows);
				Assert.True(waitFor(() => !Library.isEmpty(l_rows[0]["nominal"])), "no quote arrived");
			}
			finally
			{
				l_form.Dispose();
			}
		}
		[Theory]
		[InlineData("MTS.PriceQuoteListMon")]
		[InlineData("MTS.PriceQuoteList3")]
		public void realTimeListShowsThePriceOfTheEnteredProduct(string a_function)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				enterIntoRealTimeList(l_form.view);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Enters HKEX 00700 into a list of feeders (Dapfor grid) and waits for its price.</summary>
		private static void enterIntoRealTimeList(object a_list)
		{
			a_list.GetType().GetMethod("setExchange").Invoke(a_list, new object[] { "HKEX" });
			typeAndReturn(a_list, "txtStock", "700", "txtStock_KeyDown");
			System.Collections.IDictionary l_feeders = (System.Collections.IDictionary)field(a_list, "instrumentHashtable");
			obmeno.common.DapforBusinessData.Feeder l_feeder = (obmeno.common.DapforBusinessData.Feeder)l_feeders["HKEX:00700"];
			Assert.NotNull(l_feeder);
			Assert.True(waitFor(() => l_feeder.Nominal > 0), "no quote arrived");
		}

		[Theory]
		[InlineData("MTS.PriceQuoteSummary", typeof(ViewPriceQuoteList))]
		[InlineData("MTS.PriceQuoteSummary2", typeof(ViewPriceQuoteListSolace))]
		[InlineData("MTS.PriceQuoteSummary3", typeof(ViewPriceQuoteList3))]
		[InlineData("MTS.PriceQuoteSummarySHA", typeof(ViewPriceQuoteList3))]
		public void summaryPagesTakeTheEnteredProduct(string a_function, Type a_list)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				object[] l_lists = (object[])field(l_form.view, "allViews");
				Assert.Equal(10, l_lists.Length);
				Assert.All(l_lists, l_list => Assert.IsType(a_list, l_list));
				if (l_lists[0] is ViewPriceQuoteList)
				{
					ViewPriceQuoteList l_list = (ViewPriceQuoteList)l_lists[0];
					l_list.setExchange("HKEX");
					typeAndReturn(l_list, "txtStock", "700", "txtStock_KeyDown");
					DataRow[] l_rows = ((DataTable)field(l_list, "tablePQ")).Select("product_id = 'HKEX:00700'");
					Assert.Single(l_rows);
					Assert.True(waitFor(() => !Library.isEmpty(l_rows[0]["nominal"])), "no quote arrived");
				}
				else
				{
					enterIntoRealTimeList(l_lists[0]);
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void quoteGridOpensFromItsFunction()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteGrid");
			try
			{
				Assert.IsType<ViewPriceQuoteGrid>(l_form.view);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void dayChartDrawsTheQuotesOfTheProduct()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteDayChart");
			try
			{
				ViewPriceQuoteDayChart l_view = Assert.IsType<ViewPriceQuoteDayChart>(l_form.view);
				l_view.setProduct("HKEX", "00700");
				Assert.Equal("HKEX:00700 Tencent", l_view.Text);
				System.Collections.IList l_prices = (System.Collections.IList)field(field(l_view, "chart"), "m_prices");
				Assert.True(waitFor(() => l_prices.Count > 0), "no trades drawn");
			}
			finally
			{
				l_form.Dispose();
			}
		}
		#endregion

		#region news
		[Fact]
		public void newsJournalListsTodaysNewsAndAddsBroadcastNews()
		{
			UIFunctionForm l_form = open("MTS.MarketNewsJournal");
			try
			{
				DataTable l_news = (DataTable)field(l_form.view, "tableData");
				Assert.Equal(2, l_news.Rows.Count);
				Assert.NotNull(l_news.Rows.Find("1"));
				Assert.Null(l_news.Rows.Find("3"));

				DataTable l_item = l_news.Clone();
				l_item.Rows.Add(DateTime.Now, "Bank raises prime rate", "AASTOCKS", "90");
				Thread.Sleep(300);
				((IBroadcastCentre)ObjectRepository.getServerService(lib.info.ServiceNames.BROADCAST)).sendMsg(new obmeno.streaming.MarketNewsJournalMessage(l_item));
				Assert.True(waitFor(() => l_news.Rows.Count == 3), "the broadcast news did not arrive");
				Assert.Equal("Bank raises prime rate", l_news.Rows.Find("90")["news_header"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
		[Fact]
		public void companyAnnouncementsShowThePageOfTheSiteAndLanguage()
		{
			UIFunctionForm l_form = open("MTS.CompanyAnnounce");
			try
			{
				WebBrowser l_browser = (WebBrowser)field(l_form.view, "browser");
				string l_url = (string)field(l_form.view, "myUrl");
				Assert.Equal("http://announce.broker.example/" + lib.info.AppInfo.CurrentSecuritySession.site_id + "/" + lib.info.ClientInfo.CurrentLanguage + "/announce.html", l_url);
				Assert.Contains(l_browser, ((Control)l_form.view).Controls.Cast<Control>());
			}
			finally
			{
				l_form.Dispose();
			}
		}
		#endregion
		#region price feed pages
		/// <summary>Each quote site page frames its site in the web host's quote page, with the user's site remarks as its login.</summary>
		[Theory]
		[InlineData("MTS.PriceFeedAAStock", "http://quote.aastocks.example/rtquote.aspx?site=DEMO&language={0}&user=aauser&password=aapwd")]
		[InlineData("MTS.PriceFeedETNet", "/mts.web/RTQuotes_ETNet.aspx?site=DEMO&language={0}&user=etuser&password=etpwd")]
		[InlineData("MTS.PriceFeedFinet", "http://quote.finet.example/rtquote.aspx?site=DEMO&language={0}&user=fnuser&password=fnpwd")]
		[InlineData("MTS.PriceFeedQuotePower", "http://quote.quotepower.example/rtquote.aspx?site=DEMO&language={0}&user=qpuser&password=qppwd")]
		[InlineData("MTS.PriceFeedOther", "http://quote.other.example/rtquote.aspx?lang={0}")]
		[InlineData("MTS.PriceFeedInfocast", "/mts.web/RTQuotes_Infocast.aspx?site=DEMO&language={0}&user=icuser&password=icpwd")]
		[InlineData("MTS.PriceFeedPowerTicker", "/mts.web/RTQuotes_PowerTicker.aspx?site=DEMO&language={0}&user=ptuser&password=ptpwd")]
		[InlineData("MTS.PriceFeedAFE", "/mts.web/RTQuotes_AFE_smx.aspx?site=DEMO&language={0}&user=afeuser&password=afepwd")]
		[InlineData("MTS.PriceFeedFinet_800_600", "http://quote.finet.example/rtquote_800_600.aspx?site=DEMO&language={0}&user=fnuser&password=fnpwd")]
		[InlineData("MTS.PriceFeedProStick", "/mts.web/RTQuotes_ProStick.aspx?site=DEMO&language={0}&user=psuser")]
		[InlineData("MTS.PriceFeedDelayed", "http://quote.delayed.example/eng/quote.aspx")]
		public void priceFeedPageOpensTheQuoteSiteInTheWebHostsPage(string a_function, string a_site)
		{
			// The browser under Mono keeps no address without a page engine: the address the page
			// asked for is read from the framework's debug output of gotoURL, which leaves out its
			// parameters (the quote site's user and password).
			System.IO.StringWriter l_log = new System.IO.StringWriter();
			System.Diagnostics.TextWriterTraceListener l_listener = new System.Diagnostics.TextWriterTraceListener(l_log);
			System.Diagnostics.Trace.Listeners.Add(l_listener);
			UIFunctionForm l_form = open(a_function);
			try
			{
				l_listener.Flush();
				string l_line = l_log.ToString().Split('\n').First(l => l.Contains(": gotoURL "));
				Uri l_url = new Uri(l_line.Substring(l_line.IndexOf(": gotoURL ") + 10).Trim());
				Assert.Equal("http://127.0.0.1:47105/mts.web/RTQuotes.aspx", l_url.ToString());
				if (a_site.Contains("password="))
				{
					Assert.DoesNotContain(a_site.Substring(a_site.IndexOf("password=")), Uri.UnescapeDataString(l_log.ToString()));
				}
			}
			finally
			{
				System.Diagnostics.Trace.Listeners.Remove(l_listener);
				l_form.Dispose();
			}
		}
		#endregion
		#region price export connectors
		/// <summary>The connector connects to the local price program and sends it the product picked (its change command).</summary>
		[Theory]
		[InlineData("MTS.ExPQConnector", 47106)]
		[InlineData("MTS.AFEConnector", 7001)]
		public void exportConnectorSendsThePickedProductToThePriceProgram(string a_function, int a_port)
		{
			System.Net.Sockets.TcpListener l_program = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, a_port);
			l_program.Start();
			UIFunctionForm l_form = open(a_function);
			try
			{
				// accepted on a thread of its own, so a busy thread pool cannot delay it
				System.Net.Sockets.TcpClient l_client = null;
				Thread l_accept = new Thread(() => l_client = l_program.AcceptTcpClient());
				l_accept.IsBackground = true;
				l_accept.Start();
				Assert.True(waitFor(() => !l_accept.IsAlive), "the connector did not connect");
				Assert.True(waitFor(() => ((Control)field(l_form.view, "lblStatus")).Text.StartsWith("Connected")), "no connected status");
				((IViewPriceQuoteDetail)l_form.view).setProduct("VELTEVEL", "00005");
				System.IO.StreamReader l_reader = new System.IO.StreamReader(l_client.GetStream());
				Assert.Equal("Cmd=Chg&EquityNo=5", l_reader.ReadLine());
				l_client.Close();
				Assert.True(waitFor(() => ((Control)field(l_form.view, "lblStatus")).Text.StartsWith("Disconnected")), "no disconnected status");
			}
			finally
			{
				l_form.Dispose();
				l_program.Stop();
			}
		}
		#endregion
	}
}
