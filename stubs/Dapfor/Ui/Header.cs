// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): a header (a row of columns),
// its column collection and the grid's header collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Dapfor.Net.Ui
{
	public class Header
	{
		private readonly List<Column> m_visible = new List<Column>();

		public Header()
		{
			Columns = new ColumnCollection(this);
		}

		public ColumnCollection Columns { get; }
		public HeaderAppearance Appearance { get; } = new HeaderAppearance();
		public ColumnStretchMode StretchMode { get; set; }
		public int ColumnPanelHeight { get; set; }
		public Column FocusedColumn { get; internal set; }
		public Grid Grid { get; internal set; }

		/// <summary>Sorted columns, first key first; the grid orders its rows by them.</summary>
		public IList<Column> SortedColumns { get; } = new List<Column>();
		internal readonly Dictionary<Column, bool> m_descending = new Dictionary<Column, bool>();

		public Column this[string a_id] => Columns[a_id];

		public IList<Column> VisibleColumns => m_visible.AsReadOnly();

		public int Count => Columns.Count;

		public void InvalidateRows()
		{
			Grid?.Invalidate();
		}

		/// <summary>Sets each visible column's width to fit its caption (a_header) and the row texts (a_rows).</summary>
		public void AdjustColumns(bool a_header, bool a_rows)
		{
			if (Grid == null)
			{
				return;
			}
			using (Graphics l_g = Grid.CreateGraphics())
			{
				foreach (Column l_col in m_visible)
				{
					float l_width = 20;
					if (a_header)
					{
						l_width = Math.Max(l_width, l_g.MeasureString(l_col.Name ?? l_col.Id ?? "", Appearance.ColumnCaptionFont ?? Grid.Font).Width);
					}
					if (a_rows)
					{
						foreach (Row l_row in Grid.Rows)
						{
							l_width = Math.Max(l_width, l_g.MeasureString(l_row[l_col].Text, l_col.GetFont()).Width);
						}
					}
					l_col.Width = (int)l_width + 8;
				}
			}
		}

		internal int visibleIndexOf(Column a_column)
		{
			return m_visible.IndexOf(a_column);
		}

		internal void moveColumn(Column a_column, int a_index)
		{
			m_visible.Remove(a_column);
			if (a_index >= 0)
			{
				m_visible.Insert(Math.Min(a_index, m_visible.Count), a_column);
			}
			changed();
		}

		internal void onAdded(Column a_column)
		{
			a_column.Header = this;
			m_visible.Add(a_column);
			changed();
		}

		internal void onRemoved(Column a_column)
		{
			m_visible.Remove(a_column);
			SortedColumns.Remove(a_column);
			a_column.Header = null;
			changed();
		}

		internal void changed()
		{
			Grid?.onLayoutChanged();
		}
	}

	public class ColumnCollection : IEnumerable<Column>
	{
		private readonly Header m_header;
		private readonly List<Column> m_list = new List<Column>();

		internal ColumnCollection(Header a_header)
		{
			m_header = a_header;
		}

		public int Count => m_list.Count;
		public Column this[int a_index] => m_list[a_index];
		public Column this[string a_id] => m_list.FirstOrDefault(c => c.Id == a_id);

		public void Add(Column a_column)
		{
			m_list.Add(a_column);
			m_header.onAdded(a_column);
		}

		public void Remove(Column a_column)
		{
			if (m_list.Remove(a_column))
			{
				m_header.onRemoved(a_column);
			}
		}

		public int IndexOf(Column a_column)
		{
			return m_list.IndexOf(a_column);
		}

		public IEnumerator<Column> GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class HeaderCollection : IEnumerable<Header>
	{
		private readonly Grid m_grid;
		private readonly List<Header> m_list = new List<Header>();

		internal HeaderCollection(Grid a_grid)
		{
			m_grid = a_grid;
		}

		public int Count => m_list.Count;
		public Header this[int a_index] => m_list[a_index];

		public void Add(Header a_header)
		{
			a_header.Grid = m_grid;
			m_list.Add(a_header);
			m_grid.onLayoutChanged();
		}

		public IEnumerator<Header> GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
