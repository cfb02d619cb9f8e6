// Stand-in for the Janus GridEX control, written for this project: the grid's selected rows, in
// grid order, taken when asked for.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXSelectedItemCollection : List<GridEXSelectedItem>
	{
		private GridEX m_grid;

		internal GridEXSelectedItemCollection(GridEX a_grid, IEnumerable<int> a_rows)
		{
			m_grid = a_grid;
			foreach (int l_row in a_rows)
			{
				Add(new GridEXSelectedItem(a_grid, l_row));
			}
		}

		/// <summary>The selected item of the current row (or the first selected), or null.</summary>
		public GridEXSelectedItem GetCurrent()
		{
			int l_current = m_grid.Row;
			GridEXSelectedItem l_item = Find(i => i.RowIndex == l_current);
			return l_item ?? (Count > 0 ? this[0] : null);
		}

		/// <summary>Unselects every row of the grid.</summary>
		public new void Clear()
		{
			base.Clear();
			m_grid.ClearSelection();
		}
	}
}
