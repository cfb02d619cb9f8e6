namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>What a feed request asks of its service.</summary>
	public enum FeedRequestType
	{
		REGISTER_PRODUCT,
		DEREGISTER_PRODUCT
	}
}
