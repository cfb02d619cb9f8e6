namespace lib.util
{
	/// <summary>
	/// The debug log of the screens: a line per message, written through Library.debugOut.
	/// </summary>
	public class Logs
	{
		public static void logOut(object a_sender, object a_message, params object[] a_args)
		{
			Library.debugOut(a_sender, a_message, a_args);
		}

		/// <summary>Logs an exception that a_sender caught, with its stack trace.</summary>
		public static void logExcept(object a_sender, System.Exception a_exception)
		{
			Library.debugOut(a_sender, a_exception.ToString());
		}
	}
}
