using System;

namespace lib.util.debugs
{
	/// <summary>
	/// Debug traces that name the place they come from (a_where, e.g. "Class.method").
	/// </summary>
	public static class DebugUtils
	{
		public static void Info(string a_message, string a_where)
		{
			Library.debugOut(a_where, a_message);
		}
	}
}
