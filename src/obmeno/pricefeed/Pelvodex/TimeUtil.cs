using System;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Time helpers of the feed's messages.</summary>
	public class TimeUtil
	{
		/// <summary>The time of day packed as HHMMSSmm (mm hundredths of a second), e.g. 09:05:07.12 gives 9050712; a_toLocal turns a_time to local time first.</summary>
		public static long getHHMMSSmmNum(DateTime a_time, bool a_toLocal)
		{
			DateTime l_time = a_toLocal ? a_time.ToLocalTime() : a_time;
			return l_time.Hour * 1000000L + l_time.Minute * 10000L + l_time.Second * 100L + l_time.Millisecond / 10;
		}
	}
}
