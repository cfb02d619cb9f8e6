namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Levels of the feed's message log, lowest first.</summary>
	public enum LogLevel
	{
		LOG_LEVEL_DEBUG = 0,
		LOG_LEVEL_INFO = 1,
		LOG_LEVEL_ERROR = 2,
	}
}
