namespace obmeno.order
{
	/// <summary>
	/// The channels an order comes in by (column input_channel).
	/// </summary>
	public class OrderInputChannel
	{
		public const string TradingStation = "TS";
		public const string Internet = "INT";
	}
}
