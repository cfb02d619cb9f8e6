namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Holds the log shared by the feed's message objects.</summary>
	public class tmp_Object
	{
		public static FeedLogger logger = new FeedLogger();
	}
}
