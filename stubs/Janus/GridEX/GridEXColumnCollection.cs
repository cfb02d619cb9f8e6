// Stand-in for the Janus GridEX control, written for this project: a table's columns, by index or key.
using System.Collections.ObjectModel;

namespace Janus.Windows.GridEX
{
	public class GridEXColumnCollection : Collection<GridEXColumn>
	{
		private GridEXTable m_table;

		internal GridEXColumnCollection(GridEXTable a_table)
		{
			m_table = a_table;
		}

		/// <summary>The column with this key (case-insensitive as a fallback), or null.</summary>
		public GridEXColumn this[string a_key]
		{
			get
			{
				foreach (GridEXColumn l_col in Items)
				{
					if (l_col.Key == a_key)
					{
						return l_col;
					}
				}
				foreach (GridEXColumn l_col in Items)
				{
					if (string.Equals(l_col.Key, a_key, System.StringComparison.OrdinalIgnoreCase))
					{
						return l_col;
					}
				}
				return null;
			}
		}

		public GridEXColumn Add(string a_key)
		{
			GridEXColumn l_col = new GridEXColumn(a_key);
			Add(l_col);
			return l_col;
		}

		public void AddRange(GridEXColumn[] a_columns)
		{
			foreach (GridEXColumn l_col in a_columns)
			{
				Add(l_col);
			}
		}

		public bool Contains(string a_key)
		{
			return this[a_key] != null;
		}

		protected override void InsertItem(int a_index, GridEXColumn a_item)
		{
			a_item.m_table = m_table;
			base.InsertItem(a_index, a_item);
			m_table.columnChanged(a_item, true);
		}

		protected override void RemoveItem(int a_index)
		{
			GridEXColumn l_col = Items[a_index];
			base.RemoveItem(a_index);
			l_col.m_table = null;
			m_table.columnChanged(l_col, true);
		}

		protected override void ClearItems()
		{
			foreach (GridEXColumn l_col in Items)
			{
				l_col.m_table = null;
			}
			base.ClearItems();
			m_table.columnChanged(null, true);
		}
	}
}
