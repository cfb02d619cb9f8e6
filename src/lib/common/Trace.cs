namespace lib.common
{
	/// <summary>
	/// The trace of a named log: each line goes to the debug output through Library.debugOut.
	/// </summary>
	public class Trace
	{
		public static void debug(string a_log, obmeno.common.service.Common.LogType a_type, string a_message, params object[] a_args)
		{
			lib.util.Library.debugOut(a_log, a_type + " " + a_message, a_args);
		}
	}
}
