// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): the grid's settings objects
// (selection, hit tests, highlighting, sorting, scrolling ...) and its tooltip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Dapfor.Net.Ui
{
	/// <summary>The selected rows, in the order they were selected.</summary>
	public class Selection : IEnumerable<Row>
	{
		private readonly Grid m_grid;
		private readonly List<Row> m_rows = new List<Row>();

		internal Selection(Grid a_grid)
		{
			m_grid = a_grid;
		}

		public bool Enabled { get; set; } = true;
		public int Count => m_rows.Count;
		public Row this[int a_index] => m_rows[a_index];

		public void Clear()
		{
			m_rows.Clear();
			m_grid.Invalidate();
		}

		internal bool Contains(Row a_row)
		{
			return m_rows.Contains(a_row);
		}

		internal void set(Row a_row, bool a_selected)
		{
			if (a_selected && !m_rows.Contains(a_row))
			{
				m_rows.Add(a_row);
			}
			else if (!a_selected)
			{
				m_rows.Remove(a_row);
			}
			a_row.Invalidate();
		}

		public IEnumerator<Row> GetEnumerator()
		{
			return m_rows.ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>What lies under a point of the grid (client coordinates).</summary>
	public class HitTests
	{
		private readonly Grid m_grid;

		internal HitTests(Grid a_grid)
		{
			m_grid = a_grid;
		}

		public Header HeaderTest(Point a_point)
		{
			Header l_header = m_grid.mainHeader();
			if (l_header == null)
			{
				return null;
			}
			Column l_first = l_header.VisibleColumns.FirstOrDefault();
			return l_first != null && a_point.Y >= 0 && a_point.Y < l_first.Location.Height ? l_header : null;
		}

		public Column ColumnTest(Point a_point)
		{
			Header l_header = m_grid.mainHeader();
			return l_header?.VisibleColumns.FirstOrDefault(c => { Rectangle l_r = c.Location; return a_point.X >= l_r.Left && a_point.X < l_r.Right; });
		}

		public Row RowTest(Point a_point)
		{
			if (HeaderTest(a_point) != null)
			{
				return null;
			}
			return m_grid.view().FirstOrDefault(r => { Rectangle l_r = r.Location; return a_point.Y >= l_r.Top && a_point.Y < l_r.Bottom; });
		}

		public Cell CellTest(Point a_point)
		{
			Row l_row = RowTest(a_point);
			Column l_col = l_row == null ? null : ColumnTest(a_point);
			return l_col == null ? null : l_row[l_col];
		}
	}

	/// <summary>The rows as shown on screen.</summary>
	public class Body
	{
		private readonly Grid m_grid;

		internal Body(Grid a_grid)
		{
			m_grid = a_grid;
		}

		public Row[] GetRows()
		{
			return m_grid.view().ToArray();
		}

		public Row GetRow(int a_index)
		{
			List<Row> l_view = m_grid.view();
			return a_index >= 0 && a_index < l_view.Count ? l_view[a_index] : null;
		}

		/// <summary>The last row at least partly inside the grid's client area.</summary>
		public Row LastVisibleRow
		{
			get
			{
				return m_grid.view().LastOrDefault(r => { Rectangle l_r = r.Location; return l_r.Bottom > 0 && l_r.Top < m_grid.ClientSize.Height; });
			}
		}
	}

	public class ScrollManager
	{
		private readonly Grid m_grid;
		private int m_horizontal;

		internal ScrollManager(Grid a_grid)
		{
			m_grid = a_grid;
		}

		public event EventHandler<ScrollChangeEventArgs> HorizontalScrollChanged;

		public int HorizontalPosition
		{
			get { return m_horizontal; }
			set
			{
				int l_old = m_horizontal;
				m_horizontal = Math.Max(0, value);
				if (l_old != m_horizontal)
				{
					m_grid.onHorizontalScroll();
					HorizontalScrollChanged?.Invoke(m_grid, new ScrollChangeEventArgs(l_old, m_horizontal));
				}
			}
		}

		public int HorizontalPageSize => m_grid.pageWidth();
	}

	/// <summary>Colour and duration of the highlight Cell.Highlight paints.</summary>
	public class Highlighting
	{
		public Color Color { get; set; } = Color.FromArgb(255, 255, 128);
		public TimeSpan Interval { get; set; } = TimeSpan.FromMilliseconds(1500);
		public bool Fading { get; set; }
	}

	public class Sort
	{
		public bool Enabled { get; set; } = true;
		public bool MultipleEnabled { get; set; }
	}

	public class Hierarchy
	{
		public ExpansionButtonBehaviour ButtonBehaviour { get; set; }
	}

	public class DataConnection
	{
		public bool AllowNew { get; set; }
	}

	public class FocusSettings
	{
		public Color Color { get; set; } = Color.Empty;
	}

	public class RowSelector
	{
		public bool Visible { get; set; }
	}

	public class DragAndDrop
	{
		public bool Enabled { get; set; }
		public GridDropMode DropMode { get; set; }
	}

	/// <summary>The grid's tooltip component.</summary>
	public class ToolTip : System.Windows.Forms.ToolTip
	{
		public ToolTip() { }

		public ToolTip(IContainer a_container) : base(a_container) { }
	}
}
