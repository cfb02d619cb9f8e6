using System;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// Message boxes of the views.
	/// </summary>
	public class UIUtil
	{
		/// <summary>An error message box.</summary>
		public static void criticalMessageBox(string a_message)
		{
			MessageBox.Show(a_message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
