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
		public static void debugOut(string a_msg)
		{
			logDebug(a_msg);
		}

		/// <summary>The exception with its inner exceptions and stack, as a debug line.</summary>
		public static string makeDebugString(System.Exception a_ex)
		{
			return a_ex.ToString();
		}
	}
}
