using lib.util;

namespace obmeno.ui.sp
{
	/// <summary>
	/// What the SP order screens share: the buy and sell colours, the trading date and the SP
	/// settings of each exchange or market (table sp_market_info).
	/// </summary>
	public class OBMENOGlobals
	{
		public static readonly SPColorStyles colorStyles = new SPColorStyles();

		#region public method
		/// <summary>Today's trading date as yyyyMMdd.</summary>
		public static string tradingDate
		{
			get { return Conv.getDate().ToString("yyyyMMdd"); }
		}

		public static SPMarketInfo getExchangeInfo(string a_exchange_code)
		{
			return new SPMarketInfo(a_exchange_code);
		}

		public static SPMarketInfo getMarketInfo(string a_market_code)
		{
			return new SPMarketInfo(a_market_code);
		}
		#endregion
	}
}
