using System;
using System.ComponentModel;

namespace lib.ui.appform
{
	/// <summary>
	/// Lets a handler declared with plain EventArgs cancel an event that is raised with CancelEventArgs
	/// (the BeforeOK of an input box).
	/// </summary>
	public static class UIEventArgsExtension
	{
		public static void Cancel(this EventArgs a_args)
		{
			CancelEventArgs l_args = a_args as CancelEventArgs;
			if (l_args != null)
			{
				l_args.Cancel = true;
			}
		}
	}
}
