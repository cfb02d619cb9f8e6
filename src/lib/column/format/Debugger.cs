using System;
using lib.util;

namespace lib.column.format
{
	/// <summary>
	/// The debug log of the setting screens: the message and its arguments, through Library.debugOut.
	/// </summary>
	public class Debugger
	{
		public static void log(string a_message, params object[] a_param)
		{
			Library.debugOut(typeof(Debugger), a_message, a_param);
		}
	}
}
