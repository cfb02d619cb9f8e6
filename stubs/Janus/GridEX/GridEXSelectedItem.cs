// Stand-in for the Janus GridEX control, written for this project: a selected row of the grid.
namespace Janus.Windows.GridEX
{
	public class GridEXSelectedItem
	{
		private GridEX m_grid;
		private int m_rowIndex;

		internal GridEXSelectedItem(GridEX a_grid, int a_rowIndex)
		{
			m_grid = a_grid;
			m_rowIndex = a_rowIndex;
		}

		public int RowIndex
		{
			get { return m_rowIndex; }
		}

		public RowType RowType
		{
			get { return RowType.Record; }
		}

		public GridEXRow GetRow()
		{
			return m_grid.GetRow(m_rowIndex);
		}

		public GridEXRow GetSelectedRow()
		{
			return GetRow();
		}

		/// <summary>The value of the row's cell in the column with this key.</summary>
		public object GetValue(string a_key)
		{
			GridEXRow l_row = GetRow();
			return (l_row == null || l_row.Cells[a_key] == null) ? null : l_row.Cells[a_key].Value;
		}

		public object GetValue(GridEXColumn a_column)
		{
			GridEXRow l_row = GetRow();
			return l_row == null ? null : l_row.Cells[a_column].Value;
		}
	}
}
