using System.Data;

namespace obmeno
{
	/// <summary>
	/// The table of a futures and options (SP) product row, with the columns as the product look-up
	/// returns them (table product): the SP order screens read the product's tick, lot, currency
	/// and status by these names. A new row of it is a product not chosen yet (no tick, no decimals).
	/// </summary>
	public class SPProductInfoTable : DataTable
	{
		public const string PRODUCT_CODE = "product_code";
		public const string MARKET_CODE = "exchange_code";
		public const string CURRENCY_CODE = "ccy";
		/// <summary>The price step.</summary>
		public const string TICK_SIZE = "spread";
		public const string ROUND_LOT_SIZE = "lot_size";
		/// <summary>The product status; HaltStatus.StatusTradeHalt when trading is halted.</summary>
		public const string TRADE_HALT_STATUS = "status";
		/// <summary>The number of decimals of a price.</summary>
		public const string DEC_IN_PRICE = "dec_in_price";
		/// <summary>The side the product's quote leans to: zero or more is the bid (buy) side.</summary>
		public const string BID_TICK_BG_COLOR = "bid_tick_bg_color";
		/// <summary>How the quote service finds the bid or ask price of the product.</summary>
		public const string FIND_BID_ASK_PRICE_TYPE = "find_bid_ask_price_type";
		public const string FIND_BID_ASK_PRICE_RULE = "find_bid_ask_price_rule";
		public const string FIND_BID_ASK_PRICE_FORMULA = "find_bid_ask_price_formula";
		public const string DISPLAY_LOCAL_PRICE = "display_local_price";
		public const string CHARTNX_COL_NAME = "chartnx_col_name";

		public SPProductInfoTable()
			: base("product")
		{
			foreach (string l_column in new string[] { PRODUCT_CODE, MARKET_CODE, CURRENCY_CODE, TICK_SIZE, ROUND_LOT_SIZE,
				TRADE_HALT_STATUS, DEC_IN_PRICE, BID_TICK_BG_COLOR, FIND_BID_ASK_PRICE_TYPE, FIND_BID_ASK_PRICE_RULE,
				FIND_BID_ASK_PRICE_FORMULA, DISPLAY_LOCAL_PRICE, CHARTNX_COL_NAME })
			{
				Columns.Add(l_column);
			}
		}
	}
}
