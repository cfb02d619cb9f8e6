using System;
using System.Diagnostics;

namespace lib.api
{
	/// <summary>
	/// The caller a_skip frames up the stack, for log prefixes.
	/// </summary>
	public class StackTraceInfo
	{
		private StackFrame frame;

		public StackTraceInfo(int a_skip)
		{
			this.frame = new StackFrame(a_skip + 1, false);
		}

		/// <summary>"Class.method: " of the frame, empty when the stack is shallower.</summary>
		public string getLogPrefix()
		{
			System.Reflection.MethodBase l_method = this.frame.GetMethod();
			if (l_method == null)
			{
				return "";
			}
			return (l_method.DeclaringType == null ? "" : l_method.DeclaringType.Name + ".") + l_method.Name + ": ";
		}
	}
}
