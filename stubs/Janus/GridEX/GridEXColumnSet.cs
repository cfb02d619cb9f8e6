// Stand-in for the Janus GridEX control, written for this project: a column set (a header over a
// block of columns). The stand-in keeps the sets but lays their columns out side by side.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXColumnSet
	{
		private List<GridEXColumn> m_columns = new List<GridEXColumn>();
		private Dictionary<GridEXColumn, int> m_rows = new Dictionary<GridEXColumn, int>();
		private GridEXFormatStyle m_headerStyle;

		public string Key { get; set; }
		public string Caption { get; set; }
		public int ColumnCount { get; set; } = 1;
		public int Width { get; set; }

		public GridEXFormatStyle HeaderStyle
		{
			get { return m_headerStyle ?? (m_headerStyle = new GridEXFormatStyle()); }
			set { m_headerStyle = value; }
		}

		public List<GridEXColumn> Columns
		{
			get { return m_columns; }
		}

		/// <summary>Places the column in the set at this row and column of the set.</summary>
		public void Add(GridEXColumn a_column, int a_row, int a_col)
		{
			Add(a_column, a_row, a_col, 1, 1);
		}

		/// <summary>Places the column at this row and column of the set, spanning that many rows and columns.</summary>
		public void Add(GridEXColumn a_column, int a_row, int a_col, int a_rowSpan, int a_colSpan)
		{
			m_columns.Remove(a_column);
			m_columns.Add(a_column);
			m_rows[a_column] = a_row;
		}

		/// <summary>The row of the set the column was placed on (0 when placed without one).</summary>
		public int getColumnRow(GridEXColumn a_column)
		{
			int l_row;
			return m_rows.TryGetValue(a_column, out l_row) ? l_row : 0;
		}

		public void Clear()
		{
			m_columns.Clear();
			m_rows.Clear();
		}
	}
}
