namespace obmeno.common.DapforBusinessData.PriceQuoteWindow
{
	/// <summary>
	/// An order depth row (the brokers queued on one side) of a detail quote window.
	/// </summary>
	public class ODBrokerQueue
	{
	}
}
