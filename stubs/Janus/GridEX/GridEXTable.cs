// Stand-in for the Janus GridEX control, written for this project: the grid's (root) table: its
// columns by key, column sets, sort keys and filter conditions.
namespace Janus.Windows.GridEX
{
	public class GridEXTable
	{
		#region fields
		private GridEXColumnCollection m_columns;
		private GridEXColumnSetCollection m_columnSets = new GridEXColumnSetCollection();
		private GridEXSortKeyCollection m_sortKeys;
		private GridEXFilterConditionCollection m_filterConditions;
		private int m_rowHeight;
		internal GridEX m_grid;
		#endregion

		public GridEXTable()
		{
			m_columns = new GridEXColumnCollection(this);
			m_sortKeys = new GridEXSortKeyCollection();
			m_sortKeys.m_table = this;
			m_filterConditions = new GridEXFilterConditionCollection(this);
		}

		#region properties
		public string Key { get; set; }
		public string Caption { get; set; }
		public string DataMember { get; set; }

		public GridEX GridEX
		{
			get { return m_grid; }
		}

		public GridEXColumnCollection Columns
		{
			get { return m_columns; }
		}

		public GridEXColumnSetCollection ColumnSets
		{
			get { return m_columnSets; }
		}

		public GridEXSortKeyCollection SortKeys
		{
			get { return m_sortKeys; }
		}

		public GridEXFilterConditionCollection FilterConditions
		{
			get { return m_filterConditions; }
		}

		/// <summary>The conditions now filtering the rows, as one group; null when none is applied.</summary>
		public GridEXFilterCondition FilterApplied
		{
			get
			{
				if (m_filterConditions.Count == 0)
				{
					return null;
				}
				GridEXFilterCondition l_group = new GridEXFilterCondition();
				l_group.Conditions.AddRange(m_filterConditions);
				return l_group;
			}
		}

		public int RowHeight
		{
			get { return m_rowHeight; }
			set
			{
				m_rowHeight = value;
				if (m_grid != null)
				{
					m_grid.applyRowHeight();
				}
			}
		}

		public FilterConditionOperator FilterRowComparison { get; set; }
		public int ColumnSetRowCount { get; set; } = 1;
		public InheritableBoolean ColumnHeaders { get; set; }
		public CellLayoutMode CellLayoutMode { get; set; }
		#endregion

		#region methods
		/// <summary>Replaces the sort keys and sorts the rows by them.</summary>
		public void ApplySort(GridEXSortKeyCollection a_keys)
		{
			GridEXSortKey[] l_keys = new GridEXSortKey[a_keys.Count];
			a_keys.CopyTo(l_keys, 0);
			m_sortKeys.m_table = null;
			m_sortKeys.Clear();
			m_sortKeys.AddRange(l_keys);
			m_sortKeys.m_table = this;
			sortChanged();
		}

		internal void columnChanged(GridEXColumn a_column, bool a_structure)
		{
			if (m_grid != null)
			{
				m_grid.columnChanged(a_column, a_structure);
			}
		}

		internal void sortChanged()
		{
			if (m_grid != null)
			{
				m_grid.applySort();
			}
		}

		internal void filterChanged()
		{
			if (m_grid != null)
			{
				m_grid.applyFilter();
			}
		}
		#endregion
	}
}
