namespace obmeno.common.DapforBusinessData.PriceQuoteWindow
{
	/// <summary>
	/// The row giving the share of bid and ask volume of a detail quote window.
	/// </summary>
	public class BidAskPercent
	{
	}
}
