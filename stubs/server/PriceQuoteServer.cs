// Stand-in for the back end's price quote servers: listens on 127.0.0.1 at the ports of the settings
// PortQuoteDistribution and PortMarketDepthQuote and speaks the line protocol of the client's
// PriceQuoteConnector ("LOGIN|user|token" answered "LOGIN|OK" or "LOGIN|FAIL|reason", "SUB|id",
// "UNSUB|id", "RFQ|id"; quotes "PQ|exchange:product|field=value|...", the full one sent on "SUB" and
// "RFQ" marked "complete"). The products and their first prices come from data/product.tsv; every
// second the price of each product moves a spread up or down (or stays; the bid, a spread below, stays
// above zero), and the products that moved are sent to the clients that subscribe them and kept as the
// day's ticks (table price_ticks). A quote carries five levels of price depth (bids above zero), the
// broker queue of the best three levels (order depth, the brokers of table velteVel_brokers) and the
// last ten trades (ticker), each trade under the field names of the ticker dialects that the screens
// read. A price that leaves the VCM band around its
// reference (the price at the start of its five-minute window) triggers the volatility control
// mechanism: a VCM broadcast (obmeno.pricefeed.VCM) and a five-minute cooling-off; the band is narrower
// than an exchange's so that a session sees triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using lib.info;
using lib.util;
using obmeno.pricefeed;

namespace obmeno.server
{
	public class PriceQuoteServer
	{
		#region product quotes
		/// <summary>The moving quote of one product.</summary>
		private class Quote
		{
			public string id;
			public string name;
			public string exchange;
			public decimal spread;
			public decimal lot;
			public decimal nominal;
			public decimal open;
			public decimal high;
			public decimal low;
			public decimal prevClose;
			public decimal volume;
			public decimal turnover;
			public decimal lastQty;
			public List<string[]> trades = new List<string[]>();
			public decimal vcmReference;
			public DateTime vcmWindowStart;
			public DateTime coolingOffEnd;
		}

		private const decimal VCM_BAND = 0.005m;
		private static readonly TimeSpan VCM_WINDOW = TimeSpan.FromMinutes(5);

		private static Dictionary<string, Quote> s_quotes;
		private static List<PriceQuoteServer> s_servers = new List<PriceQuoteServer>();
		private static Timer s_timer;
		private static Random s_random = new Random();

		/// <summary>Starts the servers of both ports once; later calls do nothing.</summary>
		public static void start()
		{
			lock (s_servers)
			{
				if (s_quotes != null)
				{
					return;
				}
				s_quotes = loadQuotes();
				foreach (string l_setting in new string[] { "PortQuoteDistribution", "PortMarketDepthQuote" })
				{
					int l_port = Library.toInt(ClientInfo.getSetting(l_setting));
					if (l_port <= 0)
					{
						continue;
					}
					try
					{
						s_servers.Add(new PriceQuoteServer(l_port));
					}
					catch (SocketException ex)
					{
						Library.debugOut(typeof(PriceQuoteServer), "cannot listen on the quote port " + l_port, ex.Message);
					}
				}
				s_timer = new Timer(delegate (object a_state) { moveQuotes(); }, null, 1000, 1000);
			}
		}

		private static Dictionary<string, Quote> loadQuotes()
		{
			Dictionary<string, Quote> l_quotes = new Dictionary<string, Quote>();
			DataTable l_products = ServerData.getTable("product");
			lock (l_products)
			{
				foreach (DataRow l_row in l_products.Rows)
				{
					Quote l_quote = new Quote();
					l_quote.exchange = (string)l_row["exchange_code"];
					l_quote.id = PriceQuoteReceiver.toProductId(l_quote.exchange, (string)l_row["product_code"]);
					l_quote.name = (string)l_row["name"];
					l_quote.spread = Library.toDecimal(l_row["spread"]);
					l_quote.lot = Math.Max(1, Library.toDecimal(l_row["lot_size"]));
					l_quote.nominal = Library.toDecimal(l_row["nominal"]);
					l_quote.prevClose = Library.toDecimal(l_row["prev_close"]);
					l_quote.open = l_quote.nominal;
					l_quote.high = l_quote.nominal;
					l_quote.low = l_quote.nominal;
					l_quotes[l_quote.id] = l_quote;
				}
			}
			return l_quotes;
		}

		/// <summary>Moves every price a spread up, down or not at all, with a trade of a few lots, and sends the quotes that changed.</summary>
		private static void moveQuotes()
		{
			List<PriceQuoteData> l_changed = new List<PriceQuoteData>();
			List<string> l_vcm = new List<string>();
			lock (s_quotes)
			{
				foreach (Quote l_quote in s_quotes.Values)
				{
					DateTime l_now = DateTime.Now;
					if (l_now >= l_quote.coolingOffEnd && (l_quote.vcmReference == 0 || l_now - l_quote.vcmWindowStart >= VCM_WINDOW))
					{
						l_quote.vcmReference = l_quote.nominal;
						l_quote.vcmWindowStart = l_now;
					}
					int l_step;
					lock (s_random)
					{
						l_step = s_random.Next(3) - 1;
						l_quote.lastQty = l_quote.lot * (1 + s_random.Next(5));
					}
					if (l_step == 0 || l_quote.nominal + l_step * l_quote.spread <= l_quote.spread)
					{
						continue;
					}
					l_quote.nominal += l_step * l_quote.spread;
					l_quote.high = Math.Max(l_quote.high, l_quote.nominal);
					l_quote.low = Math.Min(l_quote.low, l_quote.nominal);
					l_quote.volume += l_quote.lastQty;
					l_quote.turnover += l_quote.lastQty * l_quote.nominal;
					l_quote.trades.Insert(0, new string[] { DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture), toText(l_quote.nominal), toText(l_quote.lastQty) });
					if (l_quote.trades.Count > 10)
					{
						l_quote.trades.RemoveAt(10);
					}
					l_changed.Add(toData(l_quote));
					if (l_now >= l_quote.coolingOffEnd && Math.Abs(l_quote.nominal - l_quote.vcmReference) > l_quote.vcmReference * VCM_BAND)
					{
						l_quote.coolingOffEnd = l_now + VCM_WINDOW;
						l_vcm.Add(toVcm(l_quote, l_now));
					}
				}
			}
			recordTicks(l_changed);
			foreach (string l_trigger in l_vcm)
			{
				((lib.service.IBroadcastCentre)lib.service.ObjectRepository.getServerService(ServiceNames.BROADCAST)).sendMsg(new lib.streaming.BroadcastMessage(VCM.VCM_TOPIC, l_trigger));
			}
			foreach (PriceQuoteServer l_server in s_servers)
			{
				foreach (PriceQuoteData l_data in l_changed)
				{
					l_server.publish(l_data);
				}
			}
		}

		/// <summary>The VCM trigger of a quote as the VCM stream carries it: one line of KEY=value pairs.</summary>
		private static string toVcm(Quote a_quote, DateTime a_start)
		{
			return "PRODUCT_ID=" + a_quote.id + ",PRODUCT_CODE=" + a_quote.id.Substring(a_quote.id.IndexOf(':') + 1) + ",EXCHANGE=" + a_quote.exchange
				+ ",PRODUCT_NAME=" + a_quote.name.Replace(",", " ") + ",VCM_UPPER_PRICE=" + toText(Math.Round(a_quote.vcmReference * (1 + VCM_BAND), 3))
				+ ",VCM_REFERENCE_PRICE=" + toText(a_quote.vcmReference) + ",VCM_LOWER_PRICE=" + toText(Math.Round(a_quote.vcmReference * (1 - VCM_BAND), 3))
				+ ",COOLING_OFF_START_TIME=" + a_start.ToString("HH:mm:ss", CultureInfo.InvariantCulture)
				+ ",COOLING_OFF_END_TIME=" + a_quote.coolingOffEnd.ToString("HH:mm:ss", CultureInfo.InvariantCulture)
				+ ",QUOTE_TIME=" + (long)(a_start.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalMilliseconds;
		}

		/// <summary>Keeps each trade of the moves in table price_ticks (product_id, quote_time, price, volume, trade_time as the trade ticker shows it): the day's history that the charts and the trade ticker read.</summary>
		private static void recordTicks(List<PriceQuoteData> a_changed)
		{
			DataTable l_ticks = ServerData.getTable("price_ticks");
			lock (l_ticks)
			{
				foreach (PriceQuoteData l_data in a_changed)
				{
					l_ticks.Rows.Add(l_data.product_id, DateTime.Now, Library.toDecimal(l_data.getValue(PQField.NOMINAL)), Library.toDecimal(l_data.getValue(PQField.LastQty)), l_data.getValue(PQField.TradeTime).Substring(11));
				}
				l_ticks.AcceptChanges();
			}
		}

		/// <summary>The full quote of a product: prices, day figures and five levels of price depth; null for an unknown product.</summary>
		private static PriceQuoteData getQuote(string a_product_id)
		{
			lock (s_quotes)
			{
				Quote l_quote;
				return s_quotes.TryGetValue(a_product_id, out l_quote) ? toData(l_quote) : null;
			}
		}

		private static PriceQuoteData toData(Quote a_quote)
		{
			PriceQuoteData l_data = new PriceQuoteData(a_quote.id);
			l_data.setValue(PQField.Name, a_quote.name);
			l_data.setValue(PQField.EXCHANGE_CODE, a_quote.exchange);
			l_data.setValue(PQField.NOMINAL, toText(a_quote.nominal));
			l_data.setValue(PQField.LAST, toText(a_quote.nominal));
			l_data.setValue(PQField.DEALING_PRICE, toText(a_quote.nominal));
			l_data.setValue(PQField.LastQty, toText(a_quote.lastQty));
			l_data.setValue(PQField.LAST_TIME, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
			l_data.setValue(PQField.BID, toText(a_quote.nominal - a_quote.spread));
			l_data.setValue(PQField.Ask, toText(a_quote.nominal));
			l_data.setValue(PQField.BidVol, toText(a_quote.lot * 10));
			l_data.setValue(PQField.AskVol, toText(a_quote.lot * 8));
			l_data.setValue(PQField.DayOpen, toText(a_quote.open));
			l_data.setValue(PQField.DayHigh, toText(a_quote.high));
			l_data.setValue(PQField.DayLow, toText(a_quote.low));
			l_data.setValue(PQField.PrevClose, toText(a_quote.prevClose));
			l_data.setValue(PQField.DAYVOLUME, toText(a_quote.volume));
			l_data.setValue(PQField.DayTurnover, toText(a_quote.turnover));
			// the same figures under the names that the quote lists and the monitor read, and the last trade's under those of the trade ticker
			foreach (PQField[] l_field in new PQField[][] { new PQField[] { PQField.BUY_PRICE, PQField.BID }, new PQField[] { PQField.SELL_PRICE, PQField.Ask }, new PQField[] { PQField.BUY_VOLUME, PQField.BidVol }, new PQField[] { PQField.SELL_VOLUME, PQField.AskVol }, new PQField[] { PQField.LAST_DONE_PRICE, PQField.LAST }, new PQField[] { PQField.LastPrice, PQField.LAST }, new PQField[] { PQField.LAST_DONE_VOLUME, PQField.LastQty }, new PQField[] { PQField.Previous_Close_Price, PQField.PrevClose }, new PQField[] { PQField.Close, PQField.PrevClose }, new PQField[] { PQField.Highest_Price, PQField.DayHigh }, new PQField[] { PQField.Lowest_Price, PQField.DayLow }, new PQField[] { PQField.Opening_Price, PQField.DayOpen }, new PQField[] { PQField.Open, PQField.DayOpen }, new PQField[] { PQField.high, PQField.DayHigh }, new PQField[] { PQField.low, PQField.DayLow }, new PQField[] { PQField.Vol, PQField.DAYVOLUME }, new PQField[] { PQField.LastVol, PQField.LastQty }, new PQField[] { PQField.PRICE, PQField.LAST }, new PQField[] { PQField.VOLUME, PQField.LastQty }, new PQField[] { PQField.TradeTime, PQField.LAST_TIME } })
			{
				l_data.setValue(l_field[0], l_data.getValue(l_field[1]));
			}
			ArrayList l_bids = new ArrayList();
			ArrayList l_asks = new ArrayList();
			for (int i = 0; i < 5; i++)
			{
				if (a_quote.nominal - (i + 1) * a_quote.spread > 0)
				{
					l_bids.Add(toDepth(a_quote, a_quote.nominal - (i + 1) * a_quote.spread, 10 + 5 * i, 3 + i));
				}
				l_asks.Add(toDepth(a_quote, a_quote.nominal + i * a_quote.spread, 8 + 4 * i, 2 + i));
			}
			l_data.setValueList(PQFieldList.BID, l_bids);
			l_data.setValueList(PQFieldList.ASK, l_asks);
			l_data.setValueList(PQFieldList.OrderDepthBid, toBrokerQueue(a_quote, l_bids, "-"));
			l_data.setValueList(PQFieldList.OrderDepthAsk, toBrokerQueue(a_quote, l_asks, "+"));
			ArrayList l_ticker = new ArrayList();
			foreach (string[] l_trade in a_quote.trades)
			{
				PriceQuoteData l_item = new PriceQuoteData(a_quote.id);
				l_item.setValue(PQField.PRICE, l_trade[1]);
				l_item.setValue(PQField.VOLUME, l_trade[2]);
				foreach (PQField[] l_names in new PQField[][] { new PQField[] { PQField.TradeTime, PQField.TradePrice, PQField.TradeVolume }, new PQField[] { PQField.TTTime, PQField.TTPrice, PQField.TTVol }, new PQField[] { PQField.last_time, PQField.last_done, PQField.last_trade_volume }, new PQField[] { PQField.pq_tick_trade_time, PQField.pq_tick_price, PQField.pq_tick_quantity } })
				{
					for (int i = 0; i < 3; i++)
					{
						l_item.setValue(l_names[i], l_trade[i]);
					}
				}
				l_ticker.Add(l_item);
			}
			l_data.setValueList(PQFieldList.TradeTicker, l_ticker);
			return l_data;
		}

		/// <summary>The broker queue of the best three levels of a side: each level's mark (a_sign and the level) and then a broker for each of its orders, with the order's volume.</summary>
		private static ArrayList toBrokerQueue(Quote a_quote, ArrayList a_levels, string a_sign)
		{
			ArrayList l_brokers = new ArrayList();
			DataTable l_table = ServerData.getTable("velteVel_brokers");
			lock (l_table)
			{
				foreach (DataRow l_row in l_table.Rows)
				{
					l_brokers.Add(Library.toString(l_row["broker_num"]));
				}
			}
			ArrayList l_queue = new ArrayList();
			for (int i = 0; i < 3 && i < a_levels.Count && l_brokers.Count > 0; i++)
			{
				PriceQuoteData l_level = (PriceQuoteData)a_levels[i];
				int l_orders = Library.toInt(l_level.getValue(PQField.NUMBER_OF_ORDERS));
				l_queue.Add(toQueueEntry(a_quote, a_sign + (i + 1), a_sign + (i + 1)));
				for (int j = 0; j < l_orders; j++)
				{
					l_queue.Add(toQueueEntry(a_quote, (string)l_brokers[(i + j) % l_brokers.Count], toText(a_quote.lot * (1 + j))));
				}
			}
			return l_queue;
		}

		private static PriceQuoteData toQueueEntry(Quote a_quote, string a_broker, string a_volume)
		{
			PriceQuoteData l_item = new PriceQuoteData(a_quote.id);
			l_item.setValue(PQField.OrderNo, a_broker);
			l_item.setValue(PQField.BrokerNum, a_broker);
			l_item.setValue(PQField.Market_Data, a_broker);
			l_item.setValue(PQField.order_volume, a_volume);
			return l_item;
		}

		private static PriceQuoteData toDepth(Quote a_quote, decimal a_price, int a_lots, int a_orders)
		{
			PriceQuoteData l_item = new PriceQuoteData(a_quote.id);
			l_item.setValue(PQField.PRICE, toText(a_price));
			l_item.setValue(PQField.VOLUME, toText(a_quote.lot * a_lots));
			l_item.setValue(PQField.NUMBER_OF_ORDERS, a_orders.ToString(CultureInfo.InvariantCulture));
			// the same volume and orders under the names of the BSMART detail's sizes, "volume(orders)"
			l_item.setValue(PQField.NominalQty, l_item.getValue(PQField.VOLUME));
			l_item.setValue(PQField.NominalQtyAsicode, l_item.getValue(PQField.NUMBER_OF_ORDERS));
			// and the volume as the qty of a level that SP Price Depth shows, the Quantity that Market Depth shows
			l_item.setValue(PQField.qty, l_item.getValue(PQField.VOLUME));
			l_item.setValue(PQField.Quantity, l_item.getValue(PQField.VOLUME));
			// and the Vol and Orders that Price Quote List (Solace) shows
			l_item.setValue(PQField.Vol, l_item.getValue(PQField.VOLUME));
			l_item.setValue(PQField.Orders, l_item.getValue(PQField.NUMBER_OF_ORDERS));
			// and the price, volume and orders of a level that Reset Market Depth of Price Quote List shows
			l_item.setValue(PQField.pd_price, l_item.getValue(PQField.PRICE));
			l_item.setValue(PQField.pd_volume, l_item.getValue(PQField.VOLUME));
			l_item.setValue(PQField.pd_noord, l_item.getValue(PQField.NUMBER_OF_ORDERS));
			return l_item;
		}

		private static string toText(decimal a_value)
		{
			return a_value.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		#region one port
		/// <summary>A connected client: its writer and the products it subscribes.</summary>
		private class Client
		{
			public StreamWriter writer;
			public bool loggedIn;
			public HashSet<string> products = new HashSet<string>();
		}

		private LoopbackListener m_listener;
		private List<Client> m_clients = new List<Client>();

		private PriceQuoteServer(int a_port)
		{
			m_listener = new LoopbackListener(a_port, "PriceQuoteServer", serve);
		}

		/// <summary>Reads the client's requests until it goes away.</summary>
		private void serve(TcpClient a_tcp)
		{
			Client l_client = new Client();
			l_client.writer = new StreamWriter(a_tcp.GetStream(), new UTF8Encoding(false));
			l_client.writer.AutoFlush = true;
			lock (m_clients)
			{
				m_clients.Add(l_client);
			}
			try
			{
				StreamReader l_reader = new StreamReader(a_tcp.GetStream(), Encoding.UTF8);
				string l_line;
				while ((l_line = l_reader.ReadLine()) != null)
				{
					handle(l_client, l_line.Split('|'));
				}
			}
			catch (IOException)
			{
			}
			finally
			{
				lock (m_clients)
				{
					m_clients.Remove(l_client);
				}
				a_tcp.Close();
			}
		}

		private void handle(Client a_client, string[] a_parts)
		{
			if (a_parts[0] == "LOGIN")
			{
				a_client.loggedIn = a_parts.Length > 2 && isValidToken(a_parts[2]);
				send(a_client, a_client.loggedIn ? "LOGIN|OK" : "LOGIN|FAIL|invalid token");
				if (a_client.loggedIn)
				{
					foreach (string l_id in getProducts(a_client))
					{
						sendQuote(a_client, l_id);
					}
				}
				return;
			}
			if (a_parts.Length < 2)
			{
				return;
			}
			switch (a_parts[0])
			{
				case "SUB":
					lock (a_client.products)
					{
						a_client.products.Add(a_parts[1]);
					}
					sendQuote(a_client, a_parts[1]);
					break;
				case "UNSUB":
					lock (a_client.products)
					{
						a_client.products.Remove(a_parts[1]);
					}
					break;
				case "RFQ":
					sendQuote(a_client, a_parts[1]);
					break;
			}
		}

		/// <summary>The token of the login: the token key of the settings with this hour or the one before.</summary>
		private static bool isValidToken(string a_token)
		{
			string l_key = Library.toString(ClientInfo.getSetting("PriceQuoteLoginTokenKey"));
			DateTime l_now = DateTime.Now;
			return a_token == Library.createValidToken(l_now, l_key) || a_token == Library.createValidToken(l_now.AddHours(-1), l_key);
		}

		private static string[] getProducts(Client a_client)
		{
			lock (a_client.products)
			{
				string[] l_ids = new string[a_client.products.Count];
				a_client.products.CopyTo(l_ids);
				return l_ids;
			}
		}

		private void sendQuote(Client a_client, string a_product_id)
		{
			PriceQuoteData l_data = getQuote(a_product_id);
			if (l_data != null && a_client.loggedIn)
			{
				l_data.setCompleteData(true);
				send(a_client, l_data.toLine());
			}
		}

		private void publish(PriceQuoteData a_data)
		{
			Client[] l_clients;
			lock (m_clients)
			{
				l_clients = m_clients.ToArray();
			}
			string l_line = a_data.toLine();
			foreach (Client l_client in l_clients)
			{
				bool l_subscribed;
				lock (l_client.products)
				{
					l_subscribed = l_client.products.Contains(a_data.product_id);
				}
				if (l_subscribed && l_client.loggedIn)
				{
					send(l_client, l_line);
				}
			}
		}

		private static void send(Client a_client, string a_line)
		{
			lock (a_client)
			{
				try
				{
					a_client.writer.Write(a_line + "\n");
				}
				catch (IOException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
			}
		}
		#endregion
	}
}
