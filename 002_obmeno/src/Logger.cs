using lib.util;

namespace obmeno
{
	/// <summary>
	/// The product's message log: each line goes to the framework's debug output. Within namespace obmeno
	/// it stands before lib.Logger, so it also takes the debug lines of the plug-ins (logDebug).
	/// </summary>
	public class Logger
	{
		public static void logDebug(string a_msg)
		{
			lib.Logger.logDebug(a_msg);
		}

		public static void logMessage(string a_msg)
		{
			Library.debugOut(typeof(Logger), a_msg);
		}
	}
}
