namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The service a feed request goes to.</summary>
	public enum CommandType
	{
		LIVE_FEED,
		SNAPSHOT
	}
}
