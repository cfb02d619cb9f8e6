namespace obmeno.pricefeed
{
	/// <summary>
	/// The price alerts of the server (MTSServiceNames.PriceAlert).
	/// </summary>
	public interface IPriceAlertEngine
	{
		/// <summary>Checks every price alert against the current prices and alerts those that are reached.</summary>
		void checkAllPriceAlerts();
	}
}
