using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.control;

namespace lib.ui.appform
{
	/// <summary>
	/// Pages through the first table of dsMaster in the grid GridMaster, PageSize rows a page, with
	/// Previous and Next and the page shown as "page / pages (rows)".
	/// </summary>
	public class UIPagePanel : Panel
	{
		#region fields
		private readonly Button m_previous = new Button();
		private readonly Button m_next = new Button();
		private readonly Label m_page = new Label();
		private lib.dao.DataSet m_dsMaster;
		private int m_pageIndex;
		#endregion

		public UIPagePanel()
		{
			Height = 30;
			PageSize = 100;
			m_previous.Text = "<";
			m_previous.Width = 30;
			m_previous.Location = new System.Drawing.Point(4, 4);
			m_next.Text = ">";
			m_next.Width = 30;
			m_next.Location = new System.Drawing.Point(38, 4);
			m_page.AutoSize = true;
			m_page.Location = new System.Drawing.Point(76, 8);
			m_previous.Click += delegate (object sender, EventArgs e) { showPage(m_pageIndex - 1); };
			m_next.Click += delegate (object sender, EventArgs e) { showPage(m_pageIndex + 1); };
			Controls.Add(m_previous);
			Controls.Add(m_next);
			Controls.Add(m_page);
		}

		/// <summary>The grid that shows the page.</summary>
		public UIGrid GridMaster { get; set; }

		/// <summary>The rows a page.</summary>
		public int PageSize { get; set; }

		/// <summary>The data set whose first table is paged; setting it shows its first page.</summary>
		public lib.dao.DataSet dsMaster
		{
			get { return m_dsMaster; }
			set
			{
				m_dsMaster = value;
				showPage(0);
			}
		}

		/// <summary>The number of pages (at least one).</summary>
		public int pageCount
		{
			get
			{
				int l_rows = rows() == null ? 0 : rows().Rows.Count;
				return Math.Max(1, (l_rows + PageSize - 1) / PageSize);
			}
		}

		/// <summary>Shows page a_index (from 0, kept within the pages) in GridMaster.</summary>
		public void showPage(int a_index)
		{
			DataTable l_rows = rows();
			m_pageIndex = Math.Max(0, Math.Min(a_index, pageCount - 1));
			if (l_rows == null)
			{
				m_page.Text = "";
				return;
			}
			DataTable l_page = l_rows.Clone();
			for (int l_i = m_pageIndex * PageSize; l_i < l_rows.Rows.Count && l_i < (m_pageIndex + 1) * PageSize; l_i++)
			{
				l_page.ImportRow(l_rows.Rows[l_i]);
			}
			if (GridMaster != null)
			{
				GridMaster.DataSource = l_page;
			}
			m_page.Text = (m_pageIndex + 1) + " / " + pageCount + " (" + l_rows.Rows.Count + ")";
			m_previous.Enabled = m_pageIndex > 0;
			m_next.Enabled = m_pageIndex < pageCount - 1;
		}

		private DataTable rows()
		{
			return m_dsMaster == null || m_dsMaster.Tables.Count == 0 ? null : m_dsMaster.Tables[0];
		}
	}
}
