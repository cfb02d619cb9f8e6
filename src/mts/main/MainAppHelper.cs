using System;
using System.Windows.Forms;
using lib.ui.appform;

namespace mts.main
{
	/// <summary>
	/// Loads the main application into a window that holds its views in tabs.
	/// </summary>
	public class MainAppHelper
	{
		/// <summary>Puts the application's main window, as a page, into the tab handler and selects it.</summary>
		public static void loadMainApplicationView(TabControl a_tabHandler)
		{
			UIMainForm l_main = UIMainForm.activeMainForm;
			if (l_main == null)
			{
				return;
			}
			TabPage l_page = new TabPage(l_main.Text);
			l_main.TopLevel = false;
			l_main.FormBorderStyle = FormBorderStyle.None;
			l_main.Dock = DockStyle.Fill;
			l_page.Controls.Add(l_main);
			a_tabHandler.TabPages.Add(l_page);
			a_tabHandler.SelectedTab = l_page;
			l_main.Show();
		}
	}
}
