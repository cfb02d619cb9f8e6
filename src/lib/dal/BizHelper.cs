using System;
using System.Windows.Forms;

using lib.util;

namespace lib.dal
{
	/// <summary>
	/// Error and debug output of the business screens.
	/// </summary>
	public class BizHelper
	{
		/// <summary>
		/// Shows the error of a_exception to the user (and the debug output).
		/// </summary>
		public static void showErrorMsgBox(Exception a_exception)
		{
			showErrorMsgBox(a_exception, null);
		}

		/// <summary>
		/// Shows the error of a_exception to the user over a_owner.
		/// </summary>
		public static void showErrorMsgBox(Exception a_exception, Control a_owner)
		{
			ClientLib.errHandle(a_owner, a_exception);
		}

		/// <summary>
		/// Writes a_msg to the debug output under a_source.
		/// </summary>
		public static void debugOut(string a_msg, string a_source)
		{
			Library.debugOut(a_source, a_msg);
		}
	}
}
