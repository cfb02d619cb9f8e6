namespace obmeno.pricefeed
{
	/// <summary>
	/// The price snapshots of the server (MTSServiceNames.PriceFeed).
	/// </summary>
	public interface IPriceFeedService
	{
		PriceFeedData getPriceFeedData(string a_exchange_code, string a_product_code);

		void updatePriceFeedData(PriceFeedData a_data);

		void savePriceFeedData();
	}
}
