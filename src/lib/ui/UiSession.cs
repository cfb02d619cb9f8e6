using System.Windows.Forms;
using lib.info;

namespace lib.ui
{
	/// <summary>The screen's messages to the user.</summary>
	public class UiSession
	{
		public void showInfo(string a_message)
		{
			MessageBox.Show(a_message, ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
