namespace obmeno.ui.sfull
{
	/// <summary>
	/// The buy / sell flags of a trade row.
	/// </summary>
	public class TradeConstant
	{
		public const string BuyFlag = "B";
		public const string SlsFlag = "S";
	}
}
