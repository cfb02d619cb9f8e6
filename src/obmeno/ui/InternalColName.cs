namespace obmeno.ui
{
	/// <summary>
	/// The column names of a quote list's table as the quote lists name them: bid, ask, last, the
	/// product code and the decimal denominator are the table's own columns; the changes of bid, ask
	/// and last, the stock type and the stock's Chinese name are the columns a list adds for them.
	/// </summary>
	public class InternalColName
	{
		public const string CL_BID = "bid";
		public const string CL_ASK = "ask";
		public const string CL_LAST = "last";
		public const string CL_STOCK_CODE = "product_code";
		public const string CL_DECIMAL_DENOM = "decimal_denominator";
		public const string CL_BID_CHG = "bid_chg";
		public const string CL_ASK_CHG = "ask_chg";
		public const string CL_LAST_CHG = "last_chg";
		public const string CL_STOCK_TYPE = "stock_type";
		public const string CL_STOCK_CNAME = "stock_cname";
	}
}
