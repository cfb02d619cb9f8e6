using System;

using lib.util;

namespace obmeno.util
{
	/// <summary>
	/// Debug output of the order entry screens, written only in debug mode (the client's, see
	/// Library.debugMode).
	/// </summary>
	public static class DebugUtil
	{
		#region Properties
		public static bool DebugMode
		{
			get { return Library.debugMode; }
		}
		#endregion

		#region Output
		/// <summary>Writes the message and its arguments, as Library.debugOut does.</summary>
		public static void print(object a_msg, params object[] a_param)
		{
			Library.debugOut(typeof(DebugUtil), a_msg, a_param);
		}
		#endregion
	}
}
