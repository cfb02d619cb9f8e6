namespace obmeno.common.DapforBusinessData.PriceQuoteWindow
{
	/// <summary>
	/// A price depth row (one bid or ask level) of a detail quote window.
	/// </summary>
	public class PDBidAskQueue
	{
	}
}
