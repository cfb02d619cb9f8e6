namespace obmeno.order
{
	/// <summary>
	/// The buy/sell flag of an order (column bs_flag).
	/// </summary>
	public class BSFlag
	{
		public const string Buy = "B";
		public const string Sell = "S";
		public const string SELL = Sell;
	}
}
