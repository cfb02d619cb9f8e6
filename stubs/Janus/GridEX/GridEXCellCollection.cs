// Stand-in for the Janus GridEX control, written for this project: the cells of a row, by column key,
// column or index; cells are made when first asked for.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXCellCollection
	{
		private GridEXRow m_row;
		private Dictionary<GridEXColumn, GridEXCell> m_cells = new Dictionary<GridEXColumn, GridEXCell>();

		internal GridEXCellCollection(GridEXRow a_row)
		{
			m_row = a_row;
		}

		/// <summary>
		/// The cell of the column with this key: a column of the table, else a column that the screen added
		/// straight to the grid's columns (a cell that holds the value and text set on it); null when there is neither.
		/// </summary>
		public GridEXCell this[string a_key]
		{
			get
			{
				GridEXTable l_table = m_row.Table;
				if (l_table == null)
				{
					return null;
				}
				GridEXColumn l_column = l_table.Columns[a_key];
				return this[l_column ?? m_row.GridEX.addedColumn(a_key)];
			}
		}

		public GridEXCell this[int a_index]
		{
			get { return this[m_row.Table.Columns[a_index]]; }
		}

		public GridEXCell this[GridEXColumn a_column]
		{
			get
			{
				if (a_column == null)
				{
					return null;
				}
				GridEXCell l_cell;
				if (!m_cells.TryGetValue(a_column, out l_cell))
				{
					l_cell = new GridEXCell(m_row, a_column);
					m_cells[a_column] = l_cell;
				}
				return l_cell;
			}
		}

		public int Count
		{
			get { return m_row.Table == null ? 0 : m_row.Table.Columns.Count; }
		}

		/// <summary>Drops the texts and styles set on the cells (when the row is loaded again).</summary>
		internal void resetFormatting()
		{
			foreach (GridEXCell l_cell in m_cells.Values)
			{
				l_cell.m_text = null;
				l_cell.m_formatStyle = null;
			}
		}
	}
}
