// Stand-in for the back end's BSS exchange gateways (data/sites_bss_info.tsv): starting, stopping and
// trader sign-on change the gateway's row; the messages the screens send are answered from the
// gateway's order log (data/bss_order_log.tsv), its trades (data/bss_trades.tsv) and its
// information pages (data/bss_info_pages.tsv); an exchange trade placed with the trading engine is filed
// among its manual trades (data/veltevel_ams_trades.tsv). A message to a gateway that is not started, or of
// a kind the stand-in does not know, is refused.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using lib.data;
using lib.exception;
using lib.util;
using obmeno.veltevel.ams;
using obmeno.veltevel.bss;

namespace obmeno.server
{
	public class BSSController : IBSSController
	{
		public const int PAGE_SIZE = 5;

		private static DataRow find(string a_og_code)
		{
			foreach (DataRow l_row in ServerData.getTable("sites_bss_info").Rows)
			{
				if ((string)l_row["og_code"] == a_og_code)
				{
					return l_row;
				}
			}
			throw new AppException("Error.RecordNotFound", a_og_code);
		}

		private static string yn(bool a_value)
		{
			return a_value ? "Y" : "N";
		}

		/// <summary>Broker numbers compare without their leading zeros: "12" is "0012".</summary>
		private static bool sameBroker(object a_broker, string a_other)
		{
			return Convert.ToString(a_broker).TrimStart('0') == (a_other ?? "").TrimStart('0');
		}

		public void startOG(string a_og_code, BSSStartupOption a_option)
		{
			DataRow l_og = find(a_og_code);
			if ((string)l_og["status"] != "STOPPED")
			{
				throw new AppException("Error.InvalidValue", "=status", (string)l_og["status"]);
			}
			l_og["status"] = "STARTED";
			l_og["market_download"] = yn(a_option.marketDownload);
			l_og["price_feed"] = yn(a_option.priceFeed);
			l_og["trade_recovery"] = yn(a_option.fullTradeRecovery);
			l_og["trader_status"] = a_option.trader_id == (string)l_og["trader_id"] && a_option.trader_pwd == (string)l_og["trader_pw"] ? "SIGNED_ON" : "SIGN_ON_FAILED";
		}

		public void stopOG(string a_og_code)
		{
			DataRow l_og = find(a_og_code);
			if ((string)l_og["status"] != "STARTED")
			{
				throw new AppException("Error.InvalidValue", "=status", (string)l_og["status"]);
			}
			l_og["status"] = "STOPPED";
			l_og["trader_status"] = "SIGNED_OFF";
		}

		public DataTable findOGInfo(string a_og_code)
		{
			DataTable l_result = ServerData.getTable("sites_bss_info").Clone();
			l_result.ImportRow(find(a_og_code));
			return l_result;
		}

		public string getDefaultMarket(string a_og_code)
		{
			return (string)find(a_og_code)["default_market"];
		}

		public void traderLogin(string a_og_code, string a_trader, string a_pwd)
		{
			DataRow l_og = startedOG(a_og_code);
			if (a_trader != (string)l_og["trader_id"] || a_pwd != (string)l_og["trader_pw"])
			{
				throw new AppException("Error.WrongTraderPassword", a_trader);
			}
			l_og["trader_status"] = "SIGNED_ON";
		}

		public void traderLogout(string a_og_code, string a_trader)
		{
			DataRow l_og = startedOG(a_og_code);
			if (a_trader != (string)l_og["trader_id"])
			{
				throw new AppException("Error.RecordNotFound", a_trader);
			}
			l_og["trader_status"] = "SIGNED_OFF";
		}

		public void requestPriceFeed(string a_og_code)
		{
			startedOG(a_og_code)["price_feed"] = "Y";
		}

		public void requestTradeRecovery(string a_og_code, bool a_full_recovery)
		{
			startedOG(a_og_code)["trade_recovery"] = a_full_recovery ? "Y" : "P";
		}

		public void changeBSSInfo(string a_og_code, ParameterRow a_data)
		{
			DataRow l_og = find(a_og_code);
			foreach (string l_name in a_data.names)
			{
				l_og[l_name] = a_data[l_name] == null ? (object)DBNull.Value : a_data[l_name];
			}
		}

		private static DataRow startedOG(string a_og_code)
		{
			DataRow l_og = find(a_og_code);
			if ((string)l_og["status"] != "STARTED")
			{
				throw new AppException("Error.InvalidValue", "=status", (string)l_og["status"]);
			}
			return l_og;
		}

		public void sendBSSMessage(string a_og_code, string a_market, BSSMessage a_msg)
		{
			sendSyncBSSMessage(a_og_code, a_market, a_msg);
		}

		public AMSMessage sendSyncBSSMessage(string a_og_code, string a_market, BSSMessage a_msg)
		{
			DataRow l_og = startedOG(a_og_code);
			string l_market = a_market ?? (string)l_og["default_market"];
			AMSMessage l_reply = new AMSMessage();
			l_reply.msg_id = a_msg.msg_id;
			l_reply.ogCode = a_og_code;
			switch (a_msg.msg_id)
			{
				case "3570":
					findOrderLog(a_og_code, a_msg, l_reply);
					break;
				case "3592":
				case "6592":
				case "B592":
					cancelOrders(a_og_code, l_market, a_msg, l_reply);
					break;
				case "9003":
					if (a_msg.getTagValue("99298") != (string)l_og["trader_id"] || a_msg.getTagValue("99589") != (string)l_og["trader_pw"])
					{
						throw new AppException("Error.WrongTraderPassword", a_msg.getTagValue("99298"));
					}
					l_og["trader_pw"] = a_msg.getTagValue("99588");
					break;
				case "9006":
					findInfoPage(a_og_code, a_msg, l_reply);
					break;
				case "9013":
					findMostActive(a_og_code, a_msg.getTagValue("99132"), l_reply);
					break;
				case "2570":
					findBrokerTrades(a_og_code, l_market, a_msg, l_reply);
					break;
				case "1570":
					if (a_msg.getTagValue("99298") != (string)l_og["trader_id"] || a_msg.getTagValue("99206") != (string)l_og["trader_pw"])
					{
						throw new AppException("Error.WrongTraderPassword", a_msg.getTagValue("99298"));
					}
					findBrokerOrders(a_og_code, l_market, a_msg, l_reply);
					break;
				case "5592":
					findTrade(a_og_code, a_msg)["status"] = "REJECT";
					break;
				case "1592":
					DataRow l_trade = findTrade(a_og_code, a_msg);
					string l_class = l_trade.Table.Columns.Contains("origin") ? "" : "trade_class_";
					l_trade[l_class + "origin"] = a_msg.getTagValue("99296");
					l_trade[l_class + "hedge"] = a_msg.getTagValue("99295");
					l_trade[l_class + "shortsell"] = a_msg.getTagValue("99297");
					break;
				default:
					throw new AppException("Error.InvalidValue", "=msg_id", a_msg.msg_id);
			}
			return l_reply;
		}

		/// <summary>
		/// One page of the order log, after the log id in 99112; 99147 is "Y" while more follow.
		/// </summary>
		private static void findOrderLog(string a_og_code, BSSMessage a_msg, AMSMessage a_reply)
		{
			string l_after = a_msg.getTagValue("99112");
			int l_count = 0;
			foreach (DataRow l_row in ServerData.getTable("bss_order_log").Rows)
			{
				if ((string)l_row["og_code"] != a_og_code || !sameBroker(l_row["broker"], a_msg.broker)
					|| !sameStock(l_row, a_msg.getTagValue("2035B")) || !matches(l_row, "market", a_msg.getTagValue("99132"))
					|| !matches(l_row, "order_type", a_msg.getTagValue("99192"))
					|| (l_after != null && (int)l_row["log_id"] <= int.Parse(l_after)))
				{
					continue;
				}
				string l_price = a_msg.getTagValue("1032L");
				if (l_price != null && decimal.Parse(l_price, NumberStyles.Number, CultureInfo.InvariantCulture) != (decimal)l_row["order_price"])
				{
					continue;
				}
				if (l_count == PAGE_SIZE)
				{
					a_reply.setTagValue("99147", "Y");
					return;
				}
				AMSMessage l_entry = new AMSMessage();
				l_entry.setTagValue("99273", (string)l_row["time"]);
				l_entry.setTagValue("99126", (string)l_row["order_operation"]);
				l_entry.setTagValue("99191", (string)l_row["order_side"]);
				l_entry.setTagValue("2035B", (string)l_row["scty_code"]);
				l_entry.setTagValue("99192", (string)l_row["order_type"]);
				l_entry.setTagValue("1032L", ((decimal)l_row["order_price"]).ToString("0.000", CultureInfo.InvariantCulture));
				l_entry.setTagValue("7035A", l_row["log_qty"].ToString());
				l_entry.setTagValue("99012", (string)l_row["log_operation_text"]);
				l_entry.setTagValue("1072", Convert.ToString(l_row["broker_comment"]));
				l_entry.setTagValue("99281", l_row["log_id"].ToString());
				a_reply.addTagValueList("1018A", l_entry);
				l_count++;
			}
			a_reply.setTagValue("99147", "N");
		}

		/// <summary>Stock codes compare as the numbers they are: "5" is "00005"; no code asked matches all.</summary>
		private static bool sameStock(DataRow a_row, string a_code)
		{
			return a_code == null || Convert.ToString(a_row["scty_code"]).TrimStart('0') == a_code.TrimStart('0');
		}

		private static bool matches(DataRow a_row, string a_column, string a_value)
		{
			return a_value == null || Convert.ToString(a_row[a_column]) == a_value;
		}

		/// <summary>
		/// Cancels the broker's queued orders of the market (or stock, side, order in 0C20): each gets a CANCEL log entry.
		/// </summary>
		private static void cancelOrders(string a_og_code, string a_market, BSSMessage a_msg, AMSMessage a_reply)
		{
			DataTable l_log = ServerData.getTable("bss_order_log");
			List<DataRow> l_cancelled = new List<DataRow>();
			int l_next = 0;
			foreach (DataRow l_row in l_log.Rows)
			{
				l_next = Math.Max(l_next, (int)l_row["log_id"]);
				if ((string)l_row["og_code"] == a_og_code && (string)l_row["status"] == "Q" && sameBroker(l_row["broker"], a_msg.broker ?? a_msg.getTagValue("99032"))
					&& (string)l_row["market"] == a_market && sameStock(l_row, a_msg.getTagValue("2035B"))
					&& matches(l_row, "order_side", a_msg.getTagValue("99191")) && matches(l_row, "log_id", a_msg.getTagValue("0C20")))
				{
					l_cancelled.Add(l_row);
				}
			}
			foreach (DataRow l_row in l_cancelled)
			{
				l_row["status"] = "C";
				DataRow l_cancel = l_log.NewRow();
				l_cancel.ItemArray = l_row.ItemArray;
				l_cancel["log_id"] = ++l_next;
				l_cancel["time"] = DateTime.Now.ToString("HH:mm:ss");
				l_cancel["order_operation"] = "CANCEL";
				l_cancel["log_operation_text"] = a_msg.getTagValue("0C20") == null ? "Bulk cancel" : "Cancelled";
				l_log.Rows.Add(l_cancel);
			}
			a_reply.setTagValue("99223", l_cancelled.Count.ToString());
		}

		private static void findInfoPage(string a_og_code, BSSMessage a_msg, AMSMessage a_reply)
		{
			foreach (DataRow l_row in ServerData.getTable("bss_info_pages").Rows)
			{
				if ((string)l_row["og_code"] == a_og_code && l_row["page_no"].ToString() == a_msg.getTagValue("99205"))
				{
					AMSMessage l_line = new AMSMessage();
					l_line.setTagValue("99120", (string)l_row["text"]);
					a_reply.addTagValueList("99580", l_line);
				}
			}
		}

		/// <summary>
		/// The market's stocks by traded quantity (99229) and by turnover (99306), most first.
		/// </summary>
		private static void findMostActive(string a_og_code, string a_market, AMSMessage a_reply)
		{
			Dictionary<string, decimal> l_qty = new Dictionary<string, decimal>();
			Dictionary<string, decimal> l_turnover = new Dictionary<string, decimal>();
			foreach (DataRow l_row in ServerData.getTable("bss_trades").Rows)
			{
				if ((string)l_row["og_code"] != a_og_code || (string)l_row["market"] != a_market || (string)l_row["status"] == "REJECT")
				{
					continue;
				}
				string l_code = (string)l_row["scty_code"];
				decimal l_tradeQty = (decimal)l_row["trade_qty"];
				l_qty[l_code] = (l_qty.ContainsKey(l_code) ? l_qty[l_code] : 0) + l_tradeQty;
				l_turnover[l_code] = (l_turnover.ContainsKey(l_code) ? l_turnover[l_code] : 0) + l_tradeQty * (decimal)l_row["trade_price"];
			}
			addRanking(a_reply, "99229", "7035B", l_qty);
			addRanking(a_reply, "99306", "6035B", l_turnover);
		}

		private static void addRanking(AMSMessage a_reply, string a_group, string a_tag, Dictionary<string, decimal> a_values)
		{
			List<KeyValuePair<string, decimal>> l_list = new List<KeyValuePair<string, decimal>>(a_values);
			l_list.Sort(delegate(KeyValuePair<string, decimal> a, KeyValuePair<string, decimal> b) { return b.Value.CompareTo(a.Value); });
			foreach (KeyValuePair<string, decimal> l_item in l_list)
			{
				AMSMessage l_entry = new AMSMessage();
				l_entry.setTagValue(a_tag, l_item.Key + " " + l_item.Value.ToString("#,##0.###", CultureInfo.InvariantCulture));
				a_reply.addTagValueList(a_group, l_entry);
			}
		}

		/// <summary>
		/// One page of the broker's trades in the market, after the trade ref in 0E20; 99147 is "Y" while more follow.
		/// </summary>
		private static void findBrokerTrades(string a_og_code, string a_market, BSSMessage a_msg, AMSMessage a_reply)
		{
			string l_after = a_msg.getTagValue("0E20");
			string l_broker = a_msg.broker ?? a_msg.getTagValue("99032");
			int l_count = 0;
			foreach (DataRow l_row in ServerData.getTable("bss_trades").Rows)
			{
				if ((string)l_row["og_code"] != a_og_code || (string)l_row["market"] != a_market
					|| !(sameBroker(l_row["buy_broker_num"], l_broker) || sameBroker(l_row["sell_broker_num"], l_broker))
					|| (l_after != null && string.CompareOrdinal((string)l_row["trade_ref_group"], l_after) <= 0))
				{
					continue;
				}
				if (l_count == PAGE_SIZE)
				{
					a_reply.setTagValue("99147", "Y");
					return;
				}
				AMSMessage l_entry = new AMSMessage();
				l_entry.setTagValue("0B20", (string)l_row["trade_ref_group"]);
				l_entry.setTagValue("99299", Convert.ToString(l_row["trade_time"]));
				l_entry.setTagValue("2035B", (string)l_row["scty_code"]);
				l_entry.setTagValue("99453", (string)l_row["trade_side"]);
				l_entry.setTagValue("2032L", ((decimal)l_row["trade_price"]).ToString("0.000", CultureInfo.InvariantCulture));
				l_entry.setTagValue("4035A", ((decimal)l_row["trade_qty"]).ToString("0", CultureInfo.InvariantCulture));
				l_entry.setTagValue("99244", Convert.ToString(l_row["sell_broker_num"]));
				l_entry.setTagValue("99034", Convert.ToString(l_row["buy_broker_num"]));
				a_reply.addTagValueList("99176", l_entry);
				l_count++;
			}
			a_reply.setTagValue("99147", "N");
		}

		/// <summary>
		/// One page (of the 1018A count asked, else PAGE_SIZE) of the broker's orders in the market, after the order
		/// in 2020: queued ones and, when 99094 is "Y", filled ones too; 99147 is "Y" while more follow.
		/// </summary>
		private static void findBrokerOrders(string a_og_code, string a_market, BSSMessage a_msg, AMSMessage a_reply)
		{
			string l_after = a_msg.getTagValue("2020");
			int l_page = int.Parse(a_msg.getTagValue("1018A") ?? "0");
			int l_count = 0;
			foreach (DataRow l_row in ServerData.getTable("bss_order_log").Rows)
			{
				string l_status = (string)l_row["status"];
				if ((string)l_row["og_code"] != a_og_code || (string)l_row["order_operation"] != "ADD" || (string)l_row["market"] != a_market
					|| !sameBroker(l_row["broker"], a_msg.getTagValue("99032")) || !sameStock(l_row, a_msg.getTagValue("2035B"))
					|| !matches(l_row, "order_side", a_msg.getTagValue("99191"))
					|| !(l_status == "Q" || (l_status == "F" && a_msg.getTagValue("99094") == "Y"))
					|| (l_after != null && (int)l_row["log_id"] <= int.Parse(l_after)))
				{
					continue;
				}
				if (l_count == (l_page > 0 ? l_page : PAGE_SIZE))
				{
					a_reply.setTagValue("99147", "Y");
					return;
				}
				string l_qty = l_row["log_qty"].ToString();
				AMSMessage l_entry = new AMSMessage();
				l_entry.setTagValue("0C20", l_row["log_id"].ToString());
				l_entry.setTagValue("2035B", (string)l_row["scty_code"]);
				l_entry.setTagValue("99191", (string)l_row["order_side"]);
				l_entry.setTagValue("99192", (string)l_row["order_type"]);
				l_entry.setTagValue("1033T", ((decimal)l_row["order_price"]).ToString("0.000", CultureInfo.InvariantCulture));
				l_entry.setTagValue("99568", l_status == "F" ? l_qty : "0");
				l_entry.setTagValue("99569", l_status == "Q" ? l_qty : "0");
				l_entry.setTagValue("99573", l_qty);
				l_entry.setTagValue("1072", Convert.ToString(l_row["broker_comment"]));
				a_reply.addTagValueList("1018A", l_entry);
				l_count++;
			}
			a_reply.setTagValue("99147", "N");
		}

		/// <summary>
		/// Files an exchange trade that the trading engine was given as the first started gateway reports it: a
		/// manual trade (msg 7519) of the order's side, product, price and qty under its order number, our side's
		/// broker the gateway's first, the counter broker and trade type those of the order's exchange info.
		/// </summary>
		public static void reportTrade(DataRow a_order, string a_exch_order_info)
		{
			DataRow l_og = null;
			foreach (DataRow l_row in ServerData.getTable("sites_bss_info").Rows)
			{
				if (l_og == null && (string)l_row["status"] == "STARTED")
				{
					l_og = l_row;
				}
			}
			if (l_og == null)
			{
				throw new AppException("Error.InvalidValue", "=status", "STOPPED");
			}
			NameValuePairs l_info = new NameValuePairs(a_exch_order_info);
			string l_ours = ((string)l_og["exch_broker_codes"]).Split(',')[0];
			bool l_buy = (string)a_order["bs_flag"] == "B";
			DataTable l_trades = ServerData.getTable("veltevel_ams_trades");
			lock (l_trades)
			{
				DataRow l_trade = l_trades.NewRow();
				l_trade["og_code"] = l_og["og_code"];
				l_trade["msg_id"] = "7519";
				l_trade["trade_ref_group"] = a_order["order_no"];
				l_trade["trade_side"] = a_order["bs_flag"];
				l_trade["scty_code"] = a_order["product_code"];
				l_trade["trade_price"] = Library.toDecimal(a_order["price"]).ToString("0.000", CultureInfo.InvariantCulture);
				l_trade["trade_qty"] = Library.toDecimal(a_order["qty"]).ToString("0", CultureInfo.InvariantCulture);
				l_trade["status"] = "OK";
				l_trade["buy_broker_num"] = l_buy ? l_ours : l_info["TradeCBroker"];
				l_trade["sell_broker_num"] = l_buy ? l_info["TradeCBroker"] : l_ours;
				l_trade["create_time"] = DateTime.Now;
				l_trade["trade_type"] = l_info["TradeType"];
				l_trades.Rows.Add(l_trade);
			}
		}

		/// <summary>The gateway's trade of the ref in 99659: a broker trade, or a manual, cross or auto-matched one of the trade screen.</summary>
		private static DataRow findTrade(string a_og_code, BSSMessage a_msg)
		{
			foreach (string l_table in new string[] { "bss_trades", "veltevel_ams_trades", "veltevel_ams_automatched_trades" })
			{
				foreach (DataRow l_row in ServerData.getTable(l_table).Rows)
				{
					if ((string)l_row["og_code"] == a_og_code && (string)l_row["trade_ref_group"] == a_msg.getTagValue("99659"))
					{
						return l_row;
					}
				}
			}
			throw new AppException("Error.RecordNotFound", a_msg.getTagValue("99659"));
		}
	}
}
