using lib.util;

namespace lib
{
	/// <summary>
	/// The debug log of the plug-ins: each line goes to the framework's debug output.
	/// </summary>
	public class Logger
	{
		public static void logDebug(string a_msg)
		{
			Library.debugOut(null, a_msg);
		}
	}
}
