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
	}
}
