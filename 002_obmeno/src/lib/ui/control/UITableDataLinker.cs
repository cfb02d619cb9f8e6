using System;
using System.Collections.Generic;
using System.Data;

namespace lib.ui.control
{
	/// <summary>
	/// Links a grid to the table it shows: rows are named by their index in the grid's view (the
	/// DataView it is bound to, else its table's default view), rows go in and out of the table.
	/// </summary>
	public class UITableDataLinker
	{
		private UIGrid m_grid;

		public UITableDataLinker(UIGrid a_grid)
		{
			m_grid = a_grid;
		}

		private DataView getView()
		{
			DataView l_view = m_grid.DataSource as DataView;
			if (l_view == null && m_grid.DataSource is DataTable)
			{
				l_view = ((DataTable)m_grid.DataSource).DefaultView;
			}
			return l_view;
		}

		/// <summary>The view indexes of the selected rows, in grid order.</summary>
		public int[] getSelectedViewRows()
		{
			DataView l_view = getView();
			List<int> l_result = new List<int>();
			if (l_view == null)
			{
				return l_result.ToArray();
			}
			foreach (DataRow l_row in m_grid.getSelectedRows())
			{
				for (int i = 0; i < l_view.Count; i++)
				{
					if (l_view[i].Row == l_row)
					{
						l_result.Add(i);
						break;
					}
				}
			}
			return l_result.ToArray();
		}

		public object getViewValue(int a_row, string a_column)
		{
			return getView()[a_row][a_column];
		}

		/// <summary>Deletes the rows of the view from their table.</summary>
		public void deleteAllRows()
		{
			DataView l_view = getView();
			for (int i = l_view.Count - 1; i >= 0; i--)
			{
				l_view[i].Row.Delete();
			}
		}

		/// <summary>Adds the rows of a_rows to the table, with the values of the columns both have.</summary>
		public void insertRows(DataTable a_rows)
		{
			DataTable l_table = getView().Table;
			foreach (DataRow l_source in a_rows.Rows)
			{
				DataRow l_row = l_table.NewRow();
				foreach (DataColumn l_column in a_rows.Columns)
				{
					if (l_table.Columns.Contains(l_column.ColumnName) && l_source[l_column] != DBNull.Value)
					{
						l_row[l_column.ColumnName] = l_source[l_column];
					}
				}
				l_table.Rows.Add(l_row);
			}
		}
	}
}
