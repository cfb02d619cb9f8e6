namespace obmeno.common.DapforBusinessData.PriceQuoteWindow
{
	/// <summary>
	/// A bid/ask summary row of a detail quote window (laid out across or down).
	/// </summary>
	public class BidAskInfo
	{
	}
}
