// Stand-in written for this project for GrapeCity ActiveReports (GrapeCity.ActiveReports.Viewer.Win.Viewer):
// a plain report viewer control keeping the document it is given and showing its text.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GrapeCity.ActiveReports.Viewer.Win
{
	public class Viewer : Control
	{
		private object m_document;

		public Viewer()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
		}

		/// <summary>The report document shown: a SectionDocument, text, a DataTable, or any object shown by its text.</summary>
		public object Document
		{
			get { return m_document; }
			set { m_document = value; Invalidate(); }
		}

		public void LoadDocument(object a_document)
		{
			Document = a_document;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			string l_text;
			DataTable l_table = m_document is Document.SectionDocument ? ((Document.SectionDocument)m_document).getTable() : m_document as DataTable;
			if (l_table != null)
			{
				l_text = string.Join("\t", l_table.Columns.Cast<DataColumn>().Select(c => c.Caption)) + "\n"
					+ string.Join("\n", l_table.Rows.Cast<DataRow>().Select(r => string.Join("\t", r.ItemArray.Select(v => Convert.ToString(v)))));
			}
			else
			{
				l_text = Convert.ToString(m_document) ?? string.Empty;
			}
			TextRenderer.DrawText(e.Graphics, l_text, Font, ClientRectangle, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.ExpandTabs | TextFormatFlags.WordBreak);
		}
	}
}

// `using GrapeCity.ActiveReports.SectionReportModel;` appears without a type taken from it: an internal marker
// makes the namespace exist.
namespace GrapeCity.ActiveReports.SectionReportModel
{
	internal static class NamespaceMarker { }
}
