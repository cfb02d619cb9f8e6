using System;
using lib.util;

namespace lib.core
{
	/// <summary>
	/// The leveled debug log that the views write to (Logger.log(Logger.DEBUG8, ...)); every line goes to
	/// the framework's debug output with its message and arguments.
	/// </summary>
	public class Logger
	{
		public const int DEBUG8 = 8;

		public static void log(int a_level, object a_msg, params object[] a_param)
		{
			Library.debugOut(typeof(Logger), a_msg, a_param);
		}
	}
}
