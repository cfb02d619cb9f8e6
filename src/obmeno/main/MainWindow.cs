using System;
using System.Windows.Forms;

namespace obmeno.main
{
	/// <summary>
	/// A window that holds its views as pages of a tab handler; the reports it opens are forms it owns.
	/// </summary>
	public class MainWindow : Form
	{
		private TabControl m_tabHandler = new TabControl();

		public MainWindow()
		{
			m_tabHandler.Dock = DockStyle.Fill;
			Controls.Add(m_tabHandler);
		}

		public TabControl getTabHandler()
		{
			return m_tabHandler;
		}

		/// <summary>Closes the report forms the window owns.</summary>
		public void closeReport()
		{
			foreach (Form l_report in OwnedForms)
			{
				l_report.Close();
			}
		}

		/// <summary>Takes every view out of the tab handler and disposes them.</summary>
		public void removeAllView()
		{
			while (m_tabHandler.TabPages.Count > 0)
			{
				TabPage l_page = m_tabHandler.TabPages[0];
				m_tabHandler.TabPages.RemoveAt(0);
				l_page.Dispose();
			}
		}
	}
}
