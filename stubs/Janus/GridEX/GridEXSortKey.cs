// Stand-in for the Janus GridEX control, written for this project: a column the table is sorted by.
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
	public class GridEXSortKey
	{
		private GridEXColumn m_column;
		private int m_columnIndex = -1;

		public GridEXSortKey(GridEXColumn a_column, SortOrder a_sortOrder)
		{
			m_column = a_column;
			SortOrder = a_sortOrder ?? SortOrder.Ascending;
		}

		/// <summary>A sort key on the column at this index of the table.</summary>
		public GridEXSortKey(int a_columnIndex, ListSortDirection a_direction)
		{
			m_columnIndex = a_columnIndex;
			SortOrder = a_direction == ListSortDirection.Descending ? SortOrder.Descending : SortOrder.Ascending;
		}

		public SortOrder SortOrder { get; set; }

		/// <summary>The column, resolved against the table for a key made from an index.</summary>
		public GridEXColumn getColumn(GridEXTable a_table)
		{
			if (m_column == null && a_table != null && m_columnIndex >= 0 && m_columnIndex < a_table.Columns.Count)
			{
				m_column = a_table.Columns[m_columnIndex];
			}
			return m_column;
		}

		public GridEXColumn Column
		{
			get { return m_column; }
		}
	}
}
