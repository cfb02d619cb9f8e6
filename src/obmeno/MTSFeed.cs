using System;
using lib.util;

namespace obmeno
{
	/// <summary>
	/// Debug output of the feed side (session lists of the exchange calendars).
	/// </summary>
	public static class MTSFeed
	{
		public static void DebugPrint(string a_message)
		{
			Library.debugOut(typeof(MTSFeed), a_message);
		}
	}
}
