using System.Windows.Forms;
using GrapeCity.ActiveReports.Viewer.Win;
using lib.info;
using lib.ui.control;
using lib.ui.form;

namespace lib.ui.appform
{
	/// <summary>
	/// A window that shows a report's document in the report viewer.
	/// </summary>
	public class UIViewReportPreview : UIView
	{
		private Viewer m_viewer = new Viewer();

		public UIViewReportPreview()
		{
			m_viewer.Dock = DockStyle.Fill;
			Controls.Add(m_viewer);
			Size = new System.Drawing.Size(800, 600);
		}

		public Viewer viewer
		{
			get { return m_viewer; }
		}

		/// <summary>Shows the report in a new preview window.</summary>
		public static void showReport(UIActiveReport a_report)
		{
			UIViewReportPreview l_view = new UIViewReportPreview();
			l_view.Text = a_report.activeReport.Document.Name;
			l_view.m_viewer.Document = a_report.activeReport.Document;
			UIForm.createForm(l_view).Show();
		}
	}
}
