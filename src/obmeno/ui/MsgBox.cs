using System;
using System.Windows.Forms;

using lib.info;
using lib.util;

namespace obmeno.ui
{
	/// <summary>
	/// Message boxes of the screens that hold no control to show them over.
	/// </summary>
	public class MsgBox
	{
		/// <summary>Shows the exception's message in the user's language.</summary>
		public static void ShowError(Exception a_exception)
		{
			ShowError(ClientLib.getLocalizedExceptionMessage(a_exception), a_exception);
		}

		/// <summary>Shows the message (the debug output gets the exception).</summary>
		public static void ShowError(string a_message, Exception a_exception)
		{
			Library.debugOut(typeof(MsgBox), a_exception);
			MessageBox.Show(a_message, ClientInfo.msg("Msg.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
