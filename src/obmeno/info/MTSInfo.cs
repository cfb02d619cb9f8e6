using System;
using System.Data;
using System.Drawing;
using System.Globalization;

using lib.util;
using obmeno.order;

namespace obmeno.info
{
	/// <summary>
	/// The trading rules the screens share: buy/sell and price change colours, order statuses, product
	/// codes and types, prices in NAV (integer) form.
	/// </summary>
	public class MTSInfo
	{
		/// <summary>A market's trading state, as the price feed's market-status codes give it.</summary>
		public enum MarketStatus
		{
		}

		#region logins
		/// <summary>
		/// The IVRS login id of an account code in the site's format (setting IVRSLoginIdFormat, a format of one
		/// argument); null when the site has no fixed format.
		/// </summary>
		public static string formatIVRSLoginId(string a_site, string a_code)
		{
			string l_format = lib.info.ClientInfo.getSetting("IVRSLoginIdFormat");
			return Library.isEmpty(l_format) || a_code == null ? null : string.Format(l_format, a_code);
		}
		#endregion

		#region buy / sell
		public static string toggleBuySell(string a_bs)
		{
			return a_bs == BSFlag.Buy ? BSFlag.Sell : (a_bs == BSFlag.Sell ? BSFlag.Buy : a_bs);
		}

		/// <summary>The text colour of a side: blue for buy, red for sell.</summary>
		public static Color getBSFlagColor(string a_bs)
		{
			return a_bs == BSFlag.Buy ? Color.Blue : (a_bs == BSFlag.Sell ? Color.Red : Color.Black);
		}

		/// <summary>The back colour of a screen for a side: light blue for buy, light red for sell.</summary>
		public static Color getBSFlagBackColor(string a_bs)
		{
			return a_bs == BSFlag.Buy ? Color.FromArgb(214, 228, 255) : (a_bs == BSFlag.Sell ? Color.FromArgb(255, 218, 218) : SystemColors.Control);
		}

		/// <summary>The colour of a price change: green up, red down, black unchanged.</summary>
		public static Color getPriceChangeColor(decimal a_change)
		{
			return a_change > 0 ? Color.Green : (a_change < 0 ? Color.Red : Color.Black);
		}
		#endregion

		#region orders
		public static bool isQueuedOrder(string a_order_status)
		{
			return a_order_status == OrderStatus.Queued || a_order_status == OrderStatus.PartialExec;
		}

		public static bool isOutstandingOrder(string a_order_status)
		{
			return OrderStatus.isOutstanding(a_order_status);
		}

		/// <summary>An order type that carries no price (market order).</summary>
		public static bool isNullPrice(string a_exchange_code, string a_order_type)
		{
			return a_order_type == "M";
		}

		/// <summary>What follows a cancel, as OrderCancelInfo.prog_trade holds it: the action, price and quantity separated by '|'.</summary>
		public static string createProgTradeInfo(string a_prog_trade, decimal a_price, decimal a_qty)
		{
			return a_prog_trade + "|" + a_price.ToString(CultureInfo.InvariantCulture) + "|" + a_qty.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>The average price of an order rounded to the places against the client: up for a buy, down for a sell.</summary>
		public static decimal calcCDOrderAveragePrice(string a_bs, decimal a_price, int a_decimal_place)
		{
			decimal l_factor = (decimal)Math.Pow(10, a_decimal_place);
			return (a_bs == BSFlag.Buy ? Math.Ceiling(a_price * l_factor) : Math.Floor(a_price * l_factor)) / l_factor;
		}

		/// <summary>The name of a trading limit in the language (message TradingLimit.code), else the name given.</summary>
		public static string getTradingLimitName(string a_language, string a_limit_code, string a_name)
		{
			string l_name = Library.findMsg(a_language, "TradingLimit." + a_limit_code);
			return Library.isEmpty(l_name) ? a_name : l_name;
		}
		#endregion

		#region products
		/// <summary>A numeric product code of the Hong Kong exchange padded to five digits (5 becomes 00005); others unchanged (VELTEVEL's 1101 stays).</summary>
		public static string formatProductCode(string a_exchange_code, string a_product_code)
		{
			string l_code = Library.toString(a_product_code).Trim();
			if (l_code.Length == 0 || l_code.Length >= 5 || a_exchange_code != "HKEX")
			{
				return l_code;
			}
			foreach (char l_char in l_code)
			{
				if (!char.IsDigit(l_char))
				{
					return l_code;
				}
			}
			return l_code.PadLeft(5, '0');
		}

		/// <summary>Futures and options trade in contracts.</summary>
		public static bool isContractBasedProduct(string a_product_type)
		{
			return a_product_type == "FUT" || a_product_type == "OPT";
		}

		/// <summary>The amount of one price unit of a product type: 0 for an index (no amount), else 1.</summary>
		public static decimal getProductTypeAmountFactor(string a_product_type)
		{
			return a_product_type == "IDX" ? 0 : 1;
		}

		/// <summary>A price from its NAV form (the price times 10 to the decimal denominator).</summary>
		public static decimal toPriceFromNAV(decimal a_nav, int a_decimal_denom)
		{
			return a_decimal_denom <= 0 ? a_nav : a_nav / (decimal)Math.Pow(10, a_decimal_denom);
		}

		/// <summary>A price in NAV form (the price times 10 to the decimal denominator).</summary>
		public static decimal toNAVPrice(decimal a_price, int a_decimal_denom)
		{
			return a_decimal_denom <= 0 ? a_price : a_price * (decimal)Math.Pow(10, a_decimal_denom);
		}
		#endregion

		#region client accounts
		/// <summary>The account name with a title by the column gender (M: Mr., F: Ms.).</summary>
		public static string getClientAccNameWithGender(DataRow a_cacc)
		{
			string l_name = Library.toString(a_cacc["name"]);
			string l_gender = a_cacc.Table.Columns.Contains("gender") ? Library.toString(a_cacc["gender"]) : "";
			return l_gender == "M" ? "Mr. " + l_name : (l_gender == "F" ? "Ms. " + l_name : l_name);
		}
		#endregion

		#region HK stock options
		private static System.Collections.Hashtable s_stockOptionClasses = null;

		/// <summary>
		/// Whether a product is an HK stock option: an option (OPT) of the HK futures exchange (HKF) whose
		/// product group is one of the stock option classes (system lookup HKF_STK_OPTION, read once).
		/// </summary>
		public static bool garteToStockOption(string a_exchange_code, string a_product_type, string a_product_group)
		{
			if (a_exchange_code != "HKF" || a_product_type != "OPT")
			{
				return false;
			}
			if (s_stockOptionClasses == null)
			{
				System.Collections.Hashtable l_classes = new System.Collections.Hashtable();
				lib.data.ParameterRow l_condition = new lib.data.ParameterRow();
				l_condition.addParameter("lookup_condition", "HKF_STK_OPTION");
				foreach (DataRow l_row in lib.info.ClientInfo.CurrentDBEngine.retrieveTable("Lookup.SYS_LOOKUP", l_condition).Rows)
				{
					l_classes[Library.toString(l_row["code"])] = l_row["text"];
				}
				s_stockOptionClasses = l_classes;
			}
			return a_product_group != null && s_stockOptionClasses.ContainsKey(a_product_group);
		}
		#endregion
	}
}
