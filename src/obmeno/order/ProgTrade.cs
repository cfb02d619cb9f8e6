namespace obmeno.order
{
	/// <summary>
	/// What a cancel does next (OrderCancelInfo.prog_trade).
	/// </summary>
	public class ProgTrade
	{
		public const string CancelAndHold = "CH";
		public const string CancelAndPlaceNew = "CN";
		public const string CancelAndPlaceMarketLimit = "CM";
	}
}
