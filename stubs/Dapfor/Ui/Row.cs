// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): a row showing one data object
// (a plain object read through its properties, or a DataRowView), its cells and the grid's row collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Dapfor.Net.Data;

namespace Dapfor.Net.Ui
{
	public class Row
	{
		private int m_height = -1;
		internal readonly Dictionary<string, KeyValuePair<DateTime, Color>> m_highlights = new Dictionary<string, KeyValuePair<DateTime, Color>>();

		public Row(Grid a_grid, object a_data)
		{
			Grid = a_grid;
			DataObject = a_data;
		}

		public Grid Grid { get; internal set; }
		public object DataObject { get; }

		/// <summary>The DataRowView (or DataRow) shown by the row, when it shows one.</summary>
		public object DataRow => DataObject is DataRowView || DataObject is DataRow ? DataObject : null;

		public int Index => Grid == null ? -1 : Grid.Rows.IndexOf(this);
		/// <summary>The index of the row's record in the grid's rows.</summary>
		public int RecordIndex => Index;

		internal readonly Dictionary<string, CellStyle> m_cellStyles = new Dictionary<string, CellStyle>();

		public Cell GetCell(string a_id)
		{
			return this[a_id];
		}
		public int ViewModelIndex => Index;

		/// <summary>Position among the rows of the grid; setting it moves the row.</summary>
		public int ChildIndex
		{
			get { return Index; }
			set { Grid?.Rows.move(this, value); }
		}

		/// <summary>Position on screen (after docking and sorting), -1 when not shown.</summary>
		public int VisibleIndex => Grid == null ? -1 : Grid.visibleIndexOf(this);
		public int VisibleChildIndex => VisibleIndex;
		public int ViewIndex => VisibleIndex;

		public bool IsFilterRow => false;

		public RowDockStyle Dock
		{
			get { return m_dock; }
			set { m_dock = value; Grid?.onRowsChanged(); }
		}
		private RowDockStyle m_dock;

		public Color BackColor
		{
			get { return m_back_color; }
			// repaints only on a change: a row painter sets the colour it already has on each paint
			set { if (m_back_color != value) { m_back_color = value; Invalidate(); } }
		}
		private Color m_back_color = Color.Empty;

		public int Height
		{
			get { return m_height > 0 ? m_height : (Grid == null ? 18 : Grid.defaultRowHeight()); }
			set { m_height = value; Grid?.onRowsChanged(); }
		}

		public bool Selected
		{
			get { return Grid != null && Grid.Selection.Contains(this); }
			set { Grid?.Selection.set(this, value); }
		}

		/// <summary>The row's rectangle in grid client coordinates.</summary>
		public Rectangle Location => Grid == null ? Rectangle.Empty : Grid.getRowBounds(this);

		public Cell this[string a_id]
		{
			get
			{
				Column l_col = Grid?.mainHeader()?.Columns[a_id];
				return new Cell(this, l_col ?? new Column(a_id));
			}
		}

		public Cell this[int a_index] => new Cell(this, Grid.mainHeader().Columns[a_index]);
		public Cell this[Column a_column] => new Cell(this, a_column);

		public object CellValue(string a_id)
		{
			return getValue(a_id);
		}

		public void Invalidate()
		{
			Grid?.invalidateRow(this);
		}

		public void EnsureVisible()
		{
			Grid?.ensureVisible(this);
		}

		/// <summary>Takes the row off the grid; a bound row goes by removing its object from the data source.</summary>
		public void Remove()
		{
			Grid?.Rows.remove(this);
		}

		/// <summary>The a_index'th table of rows under this row. The stand-in's rows are flat: a row has no child rows, so the table is empty.</summary>
		public RowCollection getChildTable(int a_index)
		{
			return new RowCollection(Grid);
		}

		/// <summary>The grid position of the row (its visible index), -1 when it is on no grid.</summary>
		public int Position => VisibleIndex;

		/// <summary>The field whose change the row's last update told of (null for a whole-row update).</summary>
		public string DataMember { get; internal set; }

		public object getValue(string a_id)
		{
			if (a_id == null || DataObject == null)
			{
				return null;
			}
			DataRowView l_view = DataObject as DataRowView;
			DataRow l_row = l_view != null ? l_view.Row : DataObject as DataRow;
			if (l_row != null)
			{
				// a row taken off its table (a table being cleared is painted between its removals) has no values
				bool l_gone = l_row.RowState == DataRowState.Detached || l_row.RowState == DataRowState.Deleted;
				return !l_gone && l_row.Table.Columns.Contains(a_id) ? l_row[a_id] : null;
			}
			return fieldValue(DataObject, a_id);
		}

		/// <summary>A field of a plain object: the property of that name or carrying [Field(id)], else one
		/// found inside its [CompositeField] properties (a dictionary's key or the inner object's field).</summary>
		internal static object fieldValue(object a_data, string a_id)
		{
			if (a_data == null)
			{
				return null;
			}
			IDictionary l_dict = a_data as IDictionary;
			if (l_dict != null)
			{
				return l_dict.Contains(a_id) ? l_dict[a_id] : null;
			}
			PropertyDescriptor l_prop = findField(a_data, a_id);
			if (l_prop != null)
			{
				return l_prop.GetValue(a_data);
			}
			foreach (PropertyDescriptor l_p in TypeDescriptor.GetProperties(a_data))
			{
				if (l_p.Attributes[typeof(CompositeFieldAttribute)] != null)
				{
					object l_value = fieldValue(l_p.GetValue(a_data), a_id);
					if (l_value != null)
					{
						return l_value;
					}
				}
			}
			return null;
		}

		internal static PropertyDescriptor findField(object a_data, string a_id)
		{
			PropertyDescriptorCollection l_props = TypeDescriptor.GetProperties(a_data);
			PropertyDescriptor l_prop = l_props.Find(a_id, false);
			if (l_prop != null)
			{
				return l_prop;
			}
			foreach (PropertyDescriptor l_p in l_props)
			{
				FieldAttribute l_field = (FieldAttribute)l_p.Attributes[typeof(FieldAttribute)];
				if (l_field != null && l_field.Id == a_id)
				{
					return l_p;
				}
			}
			return null;
		}

		public void setValue(string a_id, object a_value)
		{
			DataRowView l_view = DataObject as DataRowView;
			if (l_view != null)
			{
				l_view[a_id] = a_value ?? DBNull.Value;
			}
			else if (DataObject is DataRow)
			{
				((DataRow)DataObject)[a_id] = a_value ?? DBNull.Value;
			}
			else if (DataObject != null)
			{
				PropertyDescriptor l_prop = findField(DataObject, a_id);
				if (l_prop != null && !l_prop.IsReadOnly)
				{
					l_prop.SetValue(DataObject, a_value);
				}
			}
			Invalidate();
		}
	}

	/// <summary>One cell: the value of a column's Id on the row's object.</summary>
	public class Cell
	{
		internal Cell(Row a_row, Column a_column)
		{
			Row = a_row;
			Column = a_column;
		}

		public Row Row { get; }
		public Column Column { get; }
		public object DataItem => Row.DataObject;
		public Column DataColumn => Column;

		/// <summary>The cell's text.</summary>
		public override string ToString() => Text;

		/// <summary>The cell's own style (its back color paints over the row's).</summary>
		public CellStyle CellStyle
		{
			get
			{
				CellStyle l_style;
				if (!Row.m_cellStyles.TryGetValue(Column.Id, out l_style))
				{
					l_style = new CellStyle();
					Row.m_cellStyles[Column.Id] = l_style;
				}
				return l_style;
			}
		}

		public object Value
		{
			get { return Row.getValue(Column.Id); }
			set { Row.setValue(Column.Id, value); }
		}

		public string Text
		{
			get
			{
				object l_value = Value;
				if (l_value == null || l_value is DBNull)
				{
					return string.Empty;
				}
				PropertyDescriptor l_prop = Row.DataObject == null ? null : Row.findField(Row.DataObject, Column.Id);
				Dapfor.Net.Formats.FormatAttribute l_format = l_prop == null ? null : (Dapfor.Net.Formats.FormatAttribute)l_prop.Attributes[typeof(Dapfor.Net.Formats.FormatAttribute)];
				return l_format != null && l_value is IFormattable ? ((IFormattable)l_value).ToString(l_format.Format, null) : Convert.ToString(l_value);
			}
		}

		public bool Focused => Row.Grid != null && Row.Grid.FocusedRow == Row && Column.Header != null && Column.Header.FocusedColumn == Column;

		public Rectangle VirtualBounds
		{
			get
			{
				Rectangle l_row = Row.Location;
				Rectangle l_col = Column.Location;
				return new Rectangle(l_col.X, l_row.Y, l_col.Width, l_row.Height);
			}
		}

		public void Invalidate()
		{
			Row.Invalidate();
		}

		/// <summary>Paints the cell's background in a_color for a_time (fading out when Highlighting.Fading).</summary>
		public void Highlight(TimeSpan a_time, Color a_color)
		{
			if (Row.Grid == null || a_color.A == 0 || a_time <= TimeSpan.Zero)
			{
				return;
			}
			Row.m_highlights[Column.Id] = new KeyValuePair<DateTime, Color>(DateTime.Now + a_time, a_color);
			Row.Grid.startHighlightTimer();
			Invalidate();
		}
	}

	public class RowCollection : IEnumerable<Row>
	{
		private readonly Grid m_grid;
		private readonly List<Row> m_list = new List<Row>();

		internal RowCollection(Grid a_grid)
		{
			m_grid = a_grid;
		}

		public int Count => m_list.Count;
		public Row this[int a_index] => m_list[a_index];

		/// <summary>Adds a row showing a_data; an object raising PropertyChanged updates its row by itself.</summary>
		public Row Add(object a_data)
		{
			return insert(m_list.Count, a_data, true);
		}

		public void Clear()
		{
			while (m_list.Count > 0)
			{
				RemoveAt(m_list.Count - 1);
			}
		}

		public void RemoveAt(int a_index)
		{
			remove(m_list[a_index]);
		}

		public int IndexOf(Row a_row)
		{
			return m_list.IndexOf(a_row);
		}

		/// <summary>The first row whose a_id cell shows a_value (compared as text), or null.</summary>
		public Row findRow(string a_id, object a_value)
		{
			foreach (Row l_row in m_list)
			{
				if (Convert.ToString(l_row.getValue(a_id)) == Convert.ToString(a_value))
				{
					return l_row;
				}
			}
			return null;
		}

		public IEnumerator<Row> GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		internal Row insert(int a_index, object a_data, bool a_listen)
		{
			Row l_row = new Row(m_grid, a_data);
			m_list.Insert(Math.Min(a_index, m_list.Count), l_row);
			if (a_listen && a_data is INotifyPropertyChanged)
			{
				((INotifyPropertyChanged)a_data).PropertyChanged += m_grid.onDataPropertyChanged;
			}
			m_grid.onRowAdded(l_row);
			return l_row;
		}

		internal void remove(Row a_row)
		{
			IList l_source = m_grid.boundList();
			if (l_source != null && !l_source.IsFixedSize && !l_source.IsReadOnly && l_source.Contains(a_row.DataObject))
			{
				l_source.Remove(a_row.DataObject);
				return;
			}
			detach(a_row);
		}

		internal void detach(Row a_row)
		{
			if (!m_list.Remove(a_row))
			{
				return;
			}
			if (a_row.DataObject is INotifyPropertyChanged)
			{
				((INotifyPropertyChanged)a_row.DataObject).PropertyChanged -= m_grid.onDataPropertyChanged;
			}
			m_grid.onRowRemoved(a_row);
			a_row.Grid = null;
		}

		internal void move(Row a_row, int a_index)
		{
			if (m_list.Remove(a_row))
			{
				m_list.Insert(Math.Max(0, Math.Min(a_index, m_list.Count)), a_row);
				m_grid.onRowsChanged();
			}
		}

		internal Row find(object a_data)
		{
			return m_list.Find(r => ReferenceEquals(r.DataObject, a_data));
		}

		/// <summary>Makes the rows match a_list item for item, keeping the Row of an object still there.</summary>
		internal void sync(IList a_list, bool a_listen)
		{
			object[] l_items;
			lock (a_list.SyncRoot)
			{
				l_items = new object[a_list.Count];
				a_list.CopyTo(l_items, 0);
			}
			HashSet<object> l_keep = new HashSet<object>(l_items, ReferenceComparer.Instance);
			foreach (Row l_row in m_list.ToArray())
			{
				if (!l_keep.Contains(l_row.DataObject))
				{
					detach(l_row);
				}
			}
			Dictionary<object, Row> l_rows = new Dictionary<object, Row>(ReferenceComparer.Instance);
			foreach (Row l_row in m_list)
			{
				l_rows[l_row.DataObject] = l_row;
			}
			for (int i = 0; i < l_items.Length; i++)
			{
				Row l_row;
				if (l_rows.TryGetValue(l_items[i], out l_row))
				{
					if (m_list.IndexOf(l_row) != i)
					{
						m_list.Remove(l_row);
						m_list.Insert(Math.Min(i, m_list.Count), l_row);
					}
				}
				else
				{
					insert(i, l_items[i], a_listen);
				}
			}
			m_grid.onRowsChanged();
		}

		private sealed class ReferenceComparer : IEqualityComparer<object>
		{
			public static readonly ReferenceComparer Instance = new ReferenceComparer();

			public new bool Equals(object a_x, object a_y)
			{
				return ReferenceEquals(a_x, a_y);
			}

			public int GetHashCode(object a_obj)
			{
				return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(a_obj);
			}
		}

		internal void clearSilently()
		{
			foreach (Row l_row in m_list)
			{
				if (l_row.DataObject is INotifyPropertyChanged)
				{
					((INotifyPropertyChanged)l_row.DataObject).PropertyChanged -= m_grid.onDataPropertyChanged;
				}
				l_row.Grid = null;
			}
			m_list.Clear();
		}
	}
}
