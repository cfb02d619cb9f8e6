// Stand-in for the Janus GridEX control, written for this project: a table's sort keys; a change
// re-sorts the table's rows.
using System.Collections.ObjectModel;

namespace Janus.Windows.GridEX
{
	public class GridEXSortKeyCollection : Collection<GridEXSortKey>
	{
		internal GridEXTable m_table;

		public GridEXSortKeyCollection()
		{
		}

		public GridEXSortKeyCollection(GridEXSortKey[] a_keys)
		{
			AddRange(a_keys);
		}

		public void AddRange(GridEXSortKey[] a_keys)
		{
			foreach (GridEXSortKey l_key in a_keys)
			{
				Items.Add(l_key);
			}
			changed();
		}

		protected override void InsertItem(int a_index, GridEXSortKey a_item)
		{
			base.InsertItem(a_index, a_item);
			changed();
		}

		protected override void RemoveItem(int a_index)
		{
			base.RemoveItem(a_index);
			changed();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			changed();
		}

		private void changed()
		{
			if (m_table != null)
			{
				m_table.sortChanged();
			}
		}

		public void Add(GridEXColumn a_column, SortOrder a_sortOrder)
		{
			Add(new GridEXSortKey(a_column, a_sortOrder));
		}
	}
}
