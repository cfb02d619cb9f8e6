namespace lib.util
{
	/// <summary>
	/// The debug output of the client modules: a line per message, written through Library.debugOut.
	/// </summary>
	public class ModuleUtil
	{
		public static void DebugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(null, a_msg, a_param);
		}
	}
}
