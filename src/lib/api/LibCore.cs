using System;

using lib.util;

namespace lib.api
{
	/// <summary>
	/// Debug output of the screens that format their own prefix.
	/// </summary>
	public class LibCore
	{
		/// <summary>Writes a debug line (Library.debugOut) when debugging is on.</summary>
		public static void debugOut(object a_msg, params object[] a_params)
		{
			Library.debugOut(null, a_msg, a_params);
		}
	}
}
