using System;
using lib.util;

namespace lib.core
{
	/// <summary>
	/// The debug log of the views: a line with the owner's type, the message and its arguments.
	/// </summary>
	public class SysLogger
	{
		private static SysLogger s_instance = new SysLogger();

		public static SysLogger Instance
		{
			get { return s_instance; }
		}

		public void debugOut(object a_owner, object a_msg, params object[] a_param)
		{
			Library.debugOut(a_owner, a_msg, a_param);
		}
	}
}
