// Stand-in for the Janus GridEX control, written for this project: a PrintDocument that prints
// the grid's visible columns and rows as a table, page by page, with the page header and footer
// texts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXPrintDocument : PrintDocument
	{
		private int m_nextRow;

		#region properties
		public GridEX GridEX { get; set; }
		public int CardColumnsPerPage { get; set; } = 1;
		public bool ExpandFarColumn { get; set; }
		public FitColumnsMode FitColumns { get; set; }
		public string PageHeaderLeft { get; set; }
		public string PageHeaderCenter { get; set; }
		public string PageHeaderRight { get; set; }
		public string PageFooterLeft { get; set; }
		public string PageFooterCenter { get; set; }
		public string PageFooterRight { get; set; }
		public bool PrintBackgroundImage { get; set; }
		public bool PrintCollapsedRows { get; set; }
		public bool PrintHierarchical { get; set; }
		#endregion

		#region methods
		/// <summary>Starts printing again from the first row.</summary>
		public void PrepareDocument()
		{
			m_nextRow = 0;
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			m_nextRow = 0;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			if (GridEX == null)
			{
				e.HasMorePages = false;
				return;
			}
			Graphics l_g = e.Graphics;
			Rectangle l_area = e.MarginBounds;
			Font l_font = GridEX.Font;
			Font l_bold = new Font(l_font, FontStyle.Bold);
			float l_lineHeight = l_font.GetHeight(l_g) + 4;
			drawBand(l_g, l_font, l_area.Left, l_area.Top - l_lineHeight * 2, l_area.Width, PageHeaderLeft, PageHeaderCenter, PageHeaderRight);
			drawBand(l_g, l_font, l_area.Left, l_area.Bottom + l_lineHeight, l_area.Width, PageFooterLeft, PageFooterCenter, PageFooterRight);

			List<DataGridViewColumn> l_cols = new List<DataGridViewColumn>();
			int l_total = 0;
			foreach (DataGridViewColumn l_col in GridEX.Columns)
			{
				if (l_col.Visible)
				{
					l_cols.Add(l_col);
					l_total += l_col.Width;
				}
			}
			l_cols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
			float l_scale = (FitColumns != FitColumnsMode.NoFit || l_total > l_area.Width) && l_total > 0 ? (float)l_area.Width / l_total : 1f;

			float l_y = l_area.Top;
			float l_x = l_area.Left;
			foreach (DataGridViewColumn l_col in l_cols)
			{
				RectangleF l_cell = new RectangleF(l_x, l_y, l_col.Width * l_scale, l_lineHeight);
				l_g.DrawString(l_col.HeaderText, l_bold, Brushes.Black, l_cell);
				l_x += l_cell.Width;
			}
			l_y += l_lineHeight;
			l_g.DrawLine(Pens.Black, l_area.Left, l_y, l_area.Left + l_total * l_scale, l_y);

			while (m_nextRow < GridEX.RowCount && l_y + l_lineHeight <= l_area.Bottom)
			{
				l_x = l_area.Left;
				foreach (DataGridViewColumn l_col in l_cols)
				{
					RectangleF l_cell = new RectangleF(l_x, l_y, l_col.Width * l_scale, l_lineHeight);
					object l_value = GridEX.Rows[m_nextRow].Cells[l_col.Index].FormattedValue;
					l_g.DrawString(Convert.ToString(l_value), l_font, Brushes.Black, l_cell);
					l_x += l_cell.Width;
				}
				l_y += l_lineHeight;
				m_nextRow++;
			}
			l_bold.Dispose();
			e.HasMorePages = m_nextRow < GridEX.RowCount;
		}

		private static void drawBand(Graphics a_g, Font a_font, float a_x, float a_y, float a_width, string a_left, string a_center, string a_right)
		{
			RectangleF l_band = new RectangleF(a_x, a_y, a_width, a_font.GetHeight(a_g) + 2);
			using (StringFormat l_format = new StringFormat())
			{
				l_format.Alignment = StringAlignment.Near;
				a_g.DrawString(a_left ?? "", a_font, Brushes.Black, l_band, l_format);
				l_format.Alignment = StringAlignment.Center;
				a_g.DrawString(a_center ?? "", a_font, Brushes.Black, l_band, l_format);
				l_format.Alignment = StringAlignment.Far;
				a_g.DrawString(a_right ?? "", a_font, Brushes.Black, l_band, l_format);
			}
		}
		#endregion
	}
}
