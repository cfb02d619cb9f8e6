using System;
using System.Windows.Forms;

namespace lib.msg
{
	/// <summary>
	/// Shows a screen's messages in a message box with the application's name.
	/// </summary>
	public class MMsg
	{
		public DialogResult showMessage(string a_message)
		{
			return MessageBox.Show(a_message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
