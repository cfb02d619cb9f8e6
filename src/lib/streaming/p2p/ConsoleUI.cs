using System;

namespace lib.streaming.p2p
{
	/// <summary>
	/// The debug output of the streaming views.
	/// </summary>
	public class ConsoleUI
	{
		public static void debugOut(object a_msg, params object[] a_param)
		{
			lib.util.Library.debugOut(typeof(ConsoleUI), a_msg, a_param);
		}
	}
}
