using System;
using System.Windows.Forms;
using lib.info;

namespace lib.ui.util
{
	/// <summary>
	/// A message (messageText, several lines) with the buttons setButton chose, shown by ShowDialog
	/// as a message box over the owner window.
	/// </summary>
	public class UIViewMessageBox
	{
		#region fields
		private MessageBoxButtons m_buttons = MessageBoxButtons.OK;
		#endregion

		public UIViewMessageBox()
		{
		}

		public string messageText { get; set; }

		public void setButton(MessageBoxButtons a_buttons)
		{
			m_buttons = a_buttons;
		}

		public DialogResult ShowDialog(IWin32Window a_owner)
		{
			MessageBoxIcon l_icon = (m_buttons == MessageBoxButtons.OK) ? MessageBoxIcon.Error : MessageBoxIcon.Question;
			return MessageBox.Show(a_owner, messageText, Application.ProductName, m_buttons, l_icon);
		}

		/// <summary>
		/// Nothing stays open: the message box closes when answered.
		/// </summary>
		public void closeForm()
		{
		}
	}
}
