namespace obmeno.common.DapforBusinessData.PriceQuoteWindow
{
	/// <summary>
	/// A trade ticker row of a detail quote window.
	/// </summary>
	public class TradeTicker
	{
	}
}
