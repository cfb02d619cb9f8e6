using System;
using System.Threading;

namespace lib.core
{
	/// <summary>Runs work off the caller's thread.</summary>
	public static class InvokeEx
	{
		/// <summary>Runs a_action on a background thread of its own.</summary>
		public static void thread(Action a_action)
		{
			Thread l_thread = new Thread(() => a_action());
			l_thread.IsBackground = true;
			l_thread.Start();
		}
	}
}
