using System;
using System.Collections.Generic;
using System.Data;

namespace lib.ui.control
{
	/// <summary>
	/// The link of a UIGrid to its table (drTable): row actions (UIGrid.NEWLINK_ACTION_*) applied at once
	/// (applyChanges(row, action)) or queued (changeRowAction) and applied together (applyChanges(bool)),
	/// and the rows selected in the view as indexes of the table's rows.
	/// </summary>
	public class UITableDataLinker
	{
		#region fields
		private readonly UIGrid m_grid;
		private readonly Dictionary<int, int> m_pending = new Dictionary<int, int>();
		/// <summary>The rows the last delete took out of the view (they are no longer selectable there).</summary>
		private int[] m_removed = new int[0];
		#endregion

		public UITableDataLinker(UIGrid a_grid)
		{
			m_grid = a_grid;
		}

		/// <summary>The table behind the grid.</summary>
		public DataTable drTable
		{
			get
			{
				DataView l_view = m_grid.getDataSource();
				return l_view == null ? null : l_view.Table;
			}
		}

		/// <summary>The index in drTable of the grid's current row; -1 for none.</summary>
		public int row_Id
		{
			get
			{
				DataRow l_row = m_grid.getSelectedRow();
				return l_row == null ? -1 : drTable.Rows.IndexOf(l_row);
			}
		}

		/// <summary>The column of drTable that holds the description: the second, or the only one.</summary>
		public int ix_desc
		{
			get { return drTable.Columns.Count > 1 ? 1 : 0; }
		}

		/// <summary>The table whose rows the actions check and change: drTable.</summary>
		public DataTable getChkTable()
		{
			return drTable;
		}

		/// <summary>The grid's current row.</summary>
		public DataRow getMasterRow()
		{
			return m_grid.getSelectedRow();
		}

		/// <summary>
		/// The indexes in drTable of the rows selected in the view; right after a delete took the selected
		/// rows out of the view, those rows (once).
		/// </summary>
		public int[] getSelectedViewRows()
		{
			if (m_removed.Length > 0)
			{
				int[] l_removed = m_removed;
				m_removed = new int[0];
				return l_removed;
			}
			List<int> l_rows = new List<int>();
			foreach (DataRow l_row in m_grid.getSelectedRows())
			{
				l_rows.Add(drTable.Rows.IndexOf(l_row));
			}
			return l_rows.ToArray();
		}

		/// <summary>
		/// Applies a_action to row a_row of drTable now: DELETE deletes it; UPDATE keeps it (a deleted row
		/// comes back) and marks it changed.
		/// </summary>
		public void applyChanges(int a_row, int a_action)
		{
			DataRow l_row = drTable.Rows[a_row];
			if (a_action == UIGrid.NEWLINK_ACTION_DELETE)
			{
				l_row.Delete();
				m_removed = new int[] { a_row };
				return;
			}
			if (l_row.RowState == DataRowState.Deleted)
			{
				l_row.RejectChanges();
			}
			if (l_row.RowState == DataRowState.Unchanged)
			{
				l_row.SetModified();
			}
			m_removed = new int[0];
		}

		/// <summary>Deletes a_row, a row of the grid; getSelectedViewRows then tells it once.</summary>
		public void deleteRow(DataRow a_row)
		{
			int l_index = drTable == null ? -1 : drTable.Rows.IndexOf(a_row);
			a_row.Delete();
			m_removed = l_index < 0 ? new int[0] : new int[] { l_index };
		}

		/// <summary>Queues a_action for row a_row, applied by applyChanges(bool).</summary>
		public void changeRowAction(int a_row, int a_action)
		{
			m_pending[a_row] = a_action;
		}

		/// <summary>Applies the queued row actions, the last rows first; a_refresh reloads the grid after.</summary>
		public void applyChanges(bool a_refresh)
		{
			List<int> l_rows = new List<int>(m_pending.Keys);
			l_rows.Sort();
			l_rows.Reverse();
			foreach (int l_row in l_rows)
			{
				applyChanges(l_row, m_pending[l_row]);
			}
			m_pending.Clear();
			if (a_refresh)
			{
				m_grid.Refetch();
			}
		}

		/// <summary>
		/// Ends the edits of the grid and its rows; with API.AC_COMMIT in a_mode the rows' edits are committed
		/// (a_return: the call returns without a reload of the grid).
		/// </summary>
		public void linkApplyChanges(int a_mode, int a_return)
		{
			m_grid.postData();
			if ((a_mode & lib.common.API.AC_COMMIT) != 0 && drTable != null)
			{
				foreach (DataRow l_row in drTable.Rows)
				{
					if (l_row.RowState != DataRowState.Deleted && l_row.HasVersion(DataRowVersion.Proposed))
					{
						l_row.EndEdit();
					}
				}
			}
			if ((a_return & lib.common.API.AC_RETURN) == 0)
			{
				m_grid.Refetch();
			}
		}

		/// <summary>The value of a_column in row a_row of drTable (an index getSelectedViewRows gives).</summary>
		public object getViewValue(int a_row, string a_column)
		{
			return drTable.Rows[a_row][a_column];
		}

		/// <summary>Deletes the rows of the view from their table.</summary>
		public void deleteAllRows()
		{
			DataView l_view = m_grid.getDataSource();
			for (int i = l_view.Count - 1; i >= 0; i--)
			{
				l_view[i].Row.Delete();
			}
		}

		/// <summary>Adds the rows of a_rows to the table, with the values of the columns both have.</summary>
		public void insertRows(DataTable a_rows)
		{
			DataTable l_table = drTable;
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
