using lib.util;

namespace obmeno.ui
{
	/// <summary>
	/// Debug output of the screens, written to the application's debug log.
	/// </summary>
	public static class DebugUtil
	{
		/// <summary>Writes a_msg of a_sender under the category a_type.</summary>
		public static void debug(object a_sender, object a_type, object a_msg)
		{
			Library.debugOut(a_sender, "[" + a_type + "] " + a_msg);
		}

		/// <summary>Writes a_msg under the name a_source.</summary>
		public static void debugOut(string a_source, object a_msg, params object[] a_param)
		{
			Library.debugOut(a_source, a_msg, a_param);
		}
	}
}
