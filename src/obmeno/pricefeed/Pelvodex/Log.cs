using lib.util;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The log of the feed's message classes: each line goes to the framework's debug output.</summary>
	public class Log
	{
		/// <summary>An information line.</summary>
		public static void i(string a_msg)
		{
			Library.debugOut(typeof(Log), a_msg);
		}
	}
}
