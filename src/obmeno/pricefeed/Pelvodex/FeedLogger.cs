using lib.util;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The log of the feed's message objects: lines at or above its level go to the framework's debug output.</summary>
	public class FeedLogger
	{
		private readonly LogLevel _level = LogLevel.LOG_LEVEL_INFO;

		public bool isLevelOn(LogLevel a_level)
		{
			return a_level >= _level;
		}

		public void log(LogLevel a_level, string a_msg)
		{
			if (isLevelOn(a_level))
			{
				Library.debugOut(typeof(FeedLogger), a_level + " " + a_msg);
			}
		}
	}
}
