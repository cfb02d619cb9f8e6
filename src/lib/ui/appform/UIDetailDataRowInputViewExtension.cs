using System;

namespace lib.ui.appform
{
	/// <summary>
	/// this.MessageBox(text) of an input box: an extension, so that MessageBox.Show in the input boxes
	/// still names the WinForms class.
	/// </summary>
	public static class UIDetailDataRowInputViewExtension
	{
		/// <summary>Shows a_message in a message box over the input box.</summary>
		public static void MessageBox(this UIDetailDataRowInputView a_view, string a_message)
		{
			a_view.InfoMessageBox(a_message);
		}
	}
}
