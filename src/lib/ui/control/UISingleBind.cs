using System;
using System.Data;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// Binds a control's text to one column of the current row of a grid: the text follows the row
	/// the grid has in focus.
	/// </summary>
	public class UISingleBind
	{
		private Control m_control;
		private UIGrid m_grid;
		private string m_column;

		public UISingleBind(Control a_control, UIGrid a_grid, string a_column)
		{
			m_control = a_control;
			m_grid = a_grid;
			m_column = a_column;
			m_grid.Click += delegate (object sender, EventArgs e) { this.refresh(); };
		}

		/// <summary>Shows the column's value of the grid's current row (nothing when there is none).</summary>
		public void refresh()
		{
			DataRow l_row = m_grid.getSelectedRow();
			m_control.Text = (l_row == null || !l_row.Table.Columns.Contains(m_column)) ? "" : Convert.ToString(l_row[m_column]);
		}
	}
}
