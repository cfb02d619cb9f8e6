// Stand-in for the Pelvodex market data feed that the client's MarketDataConnector connects to: listens on
// 127.0.0.1 at the port of the setting PortPelvodexFeed and speaks the header protocol (lib.streaming.HeaderMessage:
// the type byte, the subject, the body length, the body), the bodies being the text commands of
// obmeno.pricefeed.Pelvodex.PriceFeed ("<seq>|<command>|<argument>..."): "mtsno_delay" (no answer), "LOGON|token"
// answered "LOGON|OK" or "LOGON|FAIL|invalid token", "KEEPALIVE" answered "KEEPALIVE", and the feed requests of
// MessageUtil ("FEED|LIVE_FEED|REGISTER_PRODUCT|<request>|<host>|<N/Y>|<fields>|<id,...>"), answered per product id
// ("<exchange>_<product>") from data/product.tsv: "QUOTE|<request>|<id>|<field>=<value>|..." on a registration,
// the fields (MKDField wire codes) being the product's name, type and kind, currency, lot size, nominal, previous
// close, change, bid, ask and spreads, its queues from the open orders (ordBk_bid/ordBk_ask, "price,quantity,orders"
// a level, the price alone where no order queues, '@' between) and its day from the trades (open, high, low, volume,
// turnover and TT_sum, "time,price,quantity" a trade); "FEED|DEREGISTERED|<request>|<id>" on a deregistration,
// "FEED|UNKNOWN|<request>|<id>" for a product that is not listed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using lib.info;
using lib.streaming;
using lib.util;
using obmeno.pricefeed.Pelvodex;

namespace obmeno.server
{
	public class PelvodexFeedServer
	{
		private static PelvodexFeedServer s_server;

		/// <summary>Starts the server once; later calls do nothing.</summary>
		public static void start()
		{
			lock (typeof(PelvodexFeedServer))
			{
				if (s_server != null)
				{
					return;
				}
				int l_port = Library.toInt(ClientInfo.getSetting("PortPelvodexFeed"));
				if (l_port <= 0)
				{
					return;
				}
				try
				{
					s_server = new PelvodexFeedServer(l_port);
				}
				catch (SocketException ex)
				{
					Library.debugOut(typeof(PelvodexFeedServer), "cannot listen on the feed port " + l_port, ex.Message);
				}
			}
		}

		/// <summary>A connected client: its stream, its logon and the products it registered.</summary>
		private class Client
		{
			public Stream stream;
			public bool loggedOn;
			public bool noDelay;
			public HashSet<string> products = new HashSet<string>();
		}

		private LoopbackListener m_listener;

		private PelvodexFeedServer(int a_port)
		{
			m_listener = new LoopbackListener(a_port, "PelvodexFeedServer", serve);
		}

		/// <summary>Reads the client's messages until it goes away.</summary>
		private void serve(TcpClient a_tcp)
		{
			Client l_client = new Client();
			l_client.stream = a_tcp.GetStream();
			try
			{
				byte[] l_header = new byte[HeaderMessage.HEADER_LENGTH];
				while (readFully(l_client.stream, l_header))
				{
					byte[] l_body = new byte[BitConverter.ToInt32(l_header, 5)];
					if (!readFully(l_client.stream, l_body))
					{
						break;
					}
					handle(l_client, Encoding.UTF8.GetString(l_body).Split('|'));
				}
			}
			catch (IOException)
			{
			}
			finally
			{
				a_tcp.Close();
			}
		}

		private static bool readFully(Stream a_stream, byte[] a_buffer)
		{
			int l_read = 0;
			while (l_read < a_buffer.Length)
			{
				int l_count = a_stream.Read(a_buffer, l_read, a_buffer.Length - l_read);
				if (l_count <= 0)
				{
					return false;
				}
				l_read += l_count;
			}
			return true;
		}

		/// <summary>One command: the parts after the sequence number.</summary>
		private void handle(Client a_client, string[] a_parts)
		{
			if (a_parts.Length < 2)
			{
				return;
			}
			switch (a_parts[1])
			{
				case "mtsno_delay":
					a_client.noDelay = true;
					break;
				case "LOGON":
					a_client.loggedOn = a_parts.Length > 2 && isValidToken(a_parts[2]);
					send(a_client, a_client.loggedOn ? "LOGON|OK" : "LOGON|FAIL|invalid token");
					break;
				case "KEEPALIVE":
					if (a_client.loggedOn)
					{
						send(a_client, "KEEPALIVE");
					}
					break;
				case "FEED":
					handleFeed(a_client, a_parts);
					break;
			}
		}

		/// <summary>A feed request: FEED|command|request|request id|host|delayed|fields|ids.</summary>
		private void handleFeed(Client a_client, string[] a_parts)
		{
			if (a_parts.Length < 9)
			{
				return;
			}
			string l_request = a_parts[3];
			string l_requestId = a_parts[4];
			if (!a_client.loggedOn)
			{
				send(a_client, "FEED|FAIL|" + l_requestId + "|not logged on");
				return;
			}
			foreach (string l_id in a_parts[8].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				DataRow l_product = findProduct(l_id);
				if (l_product == null)
				{
					send(a_client, "FEED|UNKNOWN|" + l_requestId + "|" + l_id);
					continue;
				}
				if (l_request == "REGISTER_PRODUCT")
				{
					lock (a_client.products)
					{
						a_client.products.Add(l_id);
					}
					send(a_client, "QUOTE|" + l_requestId + "|" + l_id + quoteFields(l_product));
				}
				else if (l_request == "DEREGISTER_PRODUCT")
				{
					lock (a_client.products)
					{
						a_client.products.Remove(l_id);
					}
					send(a_client, "FEED|DEREGISTERED|" + l_requestId + "|" + l_id);
				}
			}
		}

		/// <summary>The product of an id "<exchange>_<product>" in data/product.tsv, or null.</summary>
		private static DataRow findProduct(string a_id)
		{
			int l_split = a_id.IndexOf('_');
			if (l_split <= 0)
			{
				return null;
			}
			string l_exchange = a_id.Substring(0, l_split);
			string l_code = a_id.Substring(l_split + 1);
			DataTable l_products = ServerData.getTable("product");
			lock (l_products)
			{
				foreach (DataRow l_row in l_products.Rows)
				{
					if ((string)l_row["exchange_code"] == l_exchange && (string)l_row["product_code"] == l_code)
					{
						return l_row;
					}
				}
			}
			return null;
		}

		/// <summary>The quote's fields of a product: "|<code>=<value>" each.</summary>
		private static string quoteFields(DataRow a_product)
		{
			decimal l_nominal = Library.toDecimal(a_product["nominal"]);
			decimal l_prevClose = Library.toDecimal(a_product["prev_close"]);
			StringBuilder l_text = new StringBuilder();
			appendField(l_text, MKDField.eng_name, a_product["name"]);
			appendField(l_text, MKDField.exch_prod_type, a_product["product_type"]);
			appendField(l_text, MKDField.ins_type, (int)insType(Library.toString(a_product["product_type"])));
			appendField(l_text, MKDField.currency, a_product["ccy"]);
			appendField(l_text, MKDField.lot_size, toText(a_product["lot_size"]));
			appendField(l_text, MKDField.nominal, toText(l_nominal));
			appendField(l_text, MKDField.prev_cls, toText(l_prevClose));
			appendField(l_text, MKDField.chg, toText(l_nominal - l_prevClose));
			appendField(l_text, MKDField.chg_pct, l_prevClose == 0 ? "0" : toText(Math.Round((l_nominal - l_prevClose) * 100 / l_prevClose, 2)));
			appendField(l_text, MKDField.bid, toText(a_product["bid"]));
			appendField(l_text, MKDField.ask, toText(a_product["ask"]));
			appendField(l_text, MKDField.sprd_up, toText(a_product["spread"]));
			appendField(l_text, MKDField.sprd_down, toText(a_product["spread"]));
			string l_productId = Library.toString(a_product["product_id"]);
			appendField(l_text, MKDField.ordBk_bid, queue(l_productId, "B", a_product["bid"]));
			appendField(l_text, MKDField.ordBk_ask, queue(l_productId, "S", a_product["ask"]));
			DataTable l_trades = ServerData.getTable("trades");
			List<string> l_ticks = new List<string>();
			decimal l_vol = 0, l_turnover = 0, l_high = 0, l_low = 0, l_open = 0;
			lock (l_trades)
			{
				foreach (DataRow l_trade in l_trades.Select("product_id = '" + l_productId.Replace("'", "''") + "'", "trade_time"))
				{
					decimal l_price = Library.toDecimal(l_trade["price"]);
					l_open = l_ticks.Count == 0 ? l_price : l_open;
					l_high = l_ticks.Count == 0 ? l_price : Math.Max(l_high, l_price);
					l_low = l_ticks.Count == 0 ? l_price : Math.Min(l_low, l_price);
					l_vol += Library.toDecimal(l_trade["qty"]);
					l_turnover += Library.toDecimal(l_trade["amount"]);
					l_ticks.Add(((DateTime)l_trade["trade_time"]).ToString("HH:mm:ss") + "," + toText(l_price) + "," + toText(l_trade["qty"]));
				}
			}
			if (l_ticks.Count > 0)
			{
				appendField(l_text, MKDField.day_open, toText(l_open));
				appendField(l_text, MKDField.day_high, toText(l_high));
				appendField(l_text, MKDField.day_low, toText(l_low));
				appendField(l_text, MKDField.day_vol, toText(l_vol));
				appendField(l_text, MKDField.day_turn, toText(l_turnover));
				appendField(l_text, MKDField.TT_sum, String.Join("@", l_ticks.ToArray()));
			}
			return l_text.ToString();
		}

		/// <summary>The queue of a side, best price first: the quoted price and the open orders' prices, "price,quantity,orders" each
		/// (the price alone where no order queues), '@' between.</summary>
		private static string queue(string a_productId, string a_side, object a_quoted)
		{
			SortedDictionary<decimal, decimal[]> l_levels = new SortedDictionary<decimal, decimal[]>();
			if (Library.toDecimal(a_quoted) > 0)
			{
				l_levels[Library.toDecimal(a_quoted)] = new decimal[2];
			}
			DataTable l_orders = ServerData.getTable("orders");
			lock (l_orders)
			{
				foreach (DataRow l_order in l_orders.Rows)
				{
					if (Library.toString(l_order["product_id"]) != a_productId || Library.toString(l_order["bs_flag"]) != a_side || Library.toDecimal(l_order["outstand_qty"]) <= 0 || Library.toString(l_order["order_status"]) != obmeno.order.OrderStatus.Queued)
					{
						continue;
					}
					decimal l_price = Library.toDecimal(l_order["price"]);
					if (!l_levels.ContainsKey(l_price))
					{
						l_levels[l_price] = new decimal[2];
					}
					l_levels[l_price][0] += Library.toDecimal(l_order["outstand_qty"]);
					l_levels[l_price][1]++;
				}
			}
			List<string> l_items = new List<string>();
			foreach (KeyValuePair<decimal, decimal[]> l_level in l_levels)
			{
				l_items.Add(toText(l_level.Key) + (l_level.Value[1] == 0 ? "" : "," + toText(l_level.Value[0]) + "," + toText(l_level.Value[1])));
			}
			if (a_side == "B")
			{
				l_items.Reverse();
			}
			return String.Join("@", l_items.ToArray());
		}

		/// <summary>The feed's kind of a product type of the product list.</summary>
		private static MKDInstType insType(string a_productType)
		{
			switch (a_productType)
			{
				case "FUT":
					return MKDInstType.Futures;
				case "OPT":
					return MKDInstType.Options;
				default:
					return MKDInstType.Equity;
			}
		}

		private static void appendField(StringBuilder a_text, MKDField a_field, object a_value)
		{
			a_text.Append('|').Append((int)a_field).Append('=').Append(Library.toString(a_value));
		}

		private static string toText(object a_value)
		{
			return Library.toDecimal(a_value).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>The token of the logon: the token key of the settings with this hour or the one before.</summary>
		private static bool isValidToken(string a_token)
		{
			string l_key = Library.toString(ClientInfo.getSetting("PriceQuoteLoginTokenKey"));
			DateTime l_now = DateTime.Now;
			return a_token == Library.createValidToken(l_now, l_key) || a_token == Library.createValidToken(l_now.AddHours(-1), l_key);
		}

		private static void send(Client a_client, string a_text)
		{
			HeaderMessage l_msg = new HeaderMessage(HeaderMessageType.TYPE_STRING);
			l_msg.subject = HeaderMessageSocketReader.SUBJECT__DATA;
			l_msg.body = a_text;
			byte[] l_bytes = l_msg.toBytes();
			lock (a_client)
			{
				a_client.stream.Write(l_bytes, 0, l_bytes.Length);
			}
		}
	}
}
