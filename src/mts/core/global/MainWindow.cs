using System;
using System.Windows.Forms;
using lib.info;
using lib.ui.appform;

namespace mts.core.global
{
	/// <summary>
	/// The main window as the screens of the mts framework reach it (mw): its message panel, error boxes and
	/// the managers of the trading back end (mgr).
	/// </summary>
	public class MainWindow
	{
		public Manager mgr = new Manager();

		/// <summary>Shows the message in the main window's message panel.</summary>
		public void setMsgPanelRedMsg(string a_msg)
		{
			if (UIMainForm.activeMainForm != null)
			{
				UIMainForm.activeMainForm.addAlertMsg(a_msg);
			}
		}

		/// <summary>Shows the message in an error box owned by the main window.</summary>
		public void errorBox(string a_msg)
		{
			MessageBox.Show(UIMainForm.activeMainForm, a_msg, ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
