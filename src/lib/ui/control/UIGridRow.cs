using System;
using System.Data;
using Janus.Windows.GridEX;
using lib.util;

namespace lib.ui.control
{
	/// <summary>
	/// A row of a UIGrid read by field name: the value of the bound data row, else of the grid
	/// cell. A GridEXRow converts to it by a cast.
	/// </summary>
	public class UIGridRow
	{
		private GridEXRow m_row;

		public UIGridRow(GridEXRow a_row)
		{
			m_row = a_row;
		}

		public static explicit operator UIGridRow(GridEXRow a_row)
		{
			return (a_row == null) ? null : new UIGridRow(a_row);
		}

		/// <summary>The field's value as text; "" for null or a field the row does not have.</summary>
		public string getString(string a_column)
		{
			DataRowView l_data = m_row.DataRow as DataRowView;
			if (l_data != null && l_data.Row.Table.Columns.Contains(a_column))
			{
				return Library.toString(l_data[a_column]);
			}
			GridEXCell l_cell = m_row.Cells[a_column];
			return (l_cell == null) ? "" : Library.toString(l_cell.Value);
		}

		/// <summary>The row has its values: a row without a style of its own takes the grid's row format
		/// (FormatStyle), save the alternate rows of a grid with alternating colours.</summary>
		public void afterLoad()
		{
			GridEX l_grid = m_row.GridEX;
			if (l_grid != null && m_row.RowStyle == null && !(l_grid.AlternatingColors && m_row.RowIndex % 2 == 1))
			{
				m_row.RowStyle = l_grid.FormatStyle;
			}
		}
	}
}
