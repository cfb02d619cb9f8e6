// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): an owner-drawn real-time grid.
// Rows show bound objects (DataSource: a list, DataTable or DataSet + DataMember) or objects added to Rows;
// each column shows the object's property (or DataTable column) named by Column.Id. A bound object that
// raises PropertyChanged (or a list raising ListChanged) updates its row and raises RowUpdated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dapfor.Net.Data;

namespace Dapfor.Net.Ui
{
	public class Grid : Control, ISupportInitialize
	{
		#region fields
		private const int SELECTOR_WIDTH = 12;
		private object m_data_source;
		private string m_data_member;
		private IList m_bound;
		private List<Row> m_view;
		private int m_first;
		private Row m_focused;
		private readonly VScrollBar m_vscroll = new VScrollBar();
		private readonly HScrollBar m_hscroll = new HScrollBar();
		private readonly Timer m_highlight_timer = new Timer();
		private Point m_drag_start = Point.Empty;
		private Row m_drag_row;
		#endregion

		public Grid()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			Headers = new HeaderCollection(this);
			Rows = new RowCollection(this);
			Selection = new Selection(this);
			HitTests = new HitTests(this);
			ScrollManager = new ScrollManager(this);
			m_vscroll.Dock = DockStyle.Right;
			m_hscroll.Dock = DockStyle.Bottom;
			m_vscroll.Scroll += (s, e) => { m_first = e.NewValue; Invalidate(); };
			m_hscroll.Scroll += (s, e) => ScrollManager.HorizontalPosition = e.NewValue;
			Controls.Add(m_vscroll);
			Controls.Add(m_hscroll);
			m_highlight_timer.Interval = 100;
			m_highlight_timer.Tick += (s, e) => onHighlightTick();
			BackColor = SystemColors.Window;
		}

		#region properties
		public HeaderCollection Headers { get; }
		public RowCollection Rows { get; }
		public Selection Selection { get; }
		public HitTests HitTests { get; }
		public ScrollManager ScrollManager { get; }
		public new GridAppearance Appearance { get; } = new GridAppearance();
		public Highlighting Highlighting { get; } = new Highlighting();
		public Sort Sort { get; } = new Sort();
		public Hierarchy Hierarchy { get; } = new Hierarchy();
		public DataConnection DataConnection { get; } = new DataConnection();
		public FocusSettings FocusSettings { get; } = new FocusSettings();
		public RowSelector RowSelector { get; } = new RowSelector();
		public DragAndDrop DragAndDrop { get; } = new DragAndDrop();
		public DataObjectCollection DataObjects => new DataObjectCollection(this);

		/// <summary>The designer's bracket around setting the grid up; the grid needs no deferred work.</summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public Theming.Theme Theme
		{
			get { return m_theme; }
			set { m_theme = value; Invalidate(); }
		}
		private Theming.Theme m_theme;

		public Row FocusedRow
		{
			get { return m_focused; }
			set
			{
				m_focused = value;
				Invalidate();
			}
		}

		public object DataSource
		{
			get { return m_data_source; }
			set { m_data_source = value; bind(); }
		}

		public string DataMember
		{
			get { return m_data_member; }
			set { m_data_member = value; bind(); }
		}
		#endregion

		#region events
		public event EventHandler<PaintCellEventArgs> PaintCell;
		public event PaintRowEventHandler PaintRow;
		public event EventHandler<PaintGroupRowEventArgs> PaintGroupRow;
		public event GridRowEventHandler RowAdded;
		public event EventHandler<GridRowEventArgs> RowRemoved;
		public event EventHandler<GridRowUpdateEventArgs> RowUpdated;
		public event EventHandler<GridHeaderEventArgs> GroupingChanged;
		public event EventHandler<GridColumnEventArgs> ColumnWidthChanged;
		public event EventHandler<DragContentBeginEventArgs> DragBegin;
		public event EventHandler<DragContentEventArgs> DragOverContent;
		public event EventHandler<DragDropContentEventArgs> DragDropContent;
		#endregion

		public Body GetBody()
		{
			return new Body(this);
		}

		#region binding
		internal IList boundList()
		{
			return m_bound;
		}

		private void bind()
		{
			if (m_bound is IBindingList)
			{
				((IBindingList)m_bound).ListChanged -= onListChanged;
			}
			m_bound = null;
			object l_source = m_data_source;
			if (l_source is DataSet)
			{
				DataSet l_ds = (DataSet)l_source;
				l_source = !string.IsNullOrEmpty(m_data_member) && l_ds.Tables.Contains(m_data_member) ? l_ds.Tables[m_data_member] : (l_ds.Tables.Count > 0 ? l_ds.Tables[0] : null);
			}
			if (l_source is IListSource)
			{
				l_source = ((IListSource)l_source).GetList();
			}
			m_bound = l_source as IList;
			Selection.Clear();
			m_focused = null;
			if (m_bound == null)
			{
				Rows.Clear();
				return;
			}
			if (m_bound is IBindingList)
			{
				((IBindingList)m_bound).ListChanged += onListChanged;
			}
			Rows.sync(m_bound, !(m_bound is IBindingList));
		}

		private void onListChanged(object a_sender, ListChangedEventArgs a_e)
		{
			if (a_e.ListChangedType == ListChangedType.ItemChanged)
			{
				object l_item = null;
				lock (m_bound.SyncRoot)
				{
					if (a_e.NewIndex >= 0 && a_e.NewIndex < m_bound.Count)
					{
						l_item = m_bound[a_e.NewIndex];
					}
				}
				if (l_item != null)
				{
					onUiThread(() => onDataChanged(l_item, a_e.PropertyDescriptor?.Name));
				}
				return;
			}
			if (a_e.ListChangedType == ListChangedType.PropertyDescriptorAdded || a_e.ListChangedType == ListChangedType.PropertyDescriptorChanged || a_e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
			{
				onUiThread(Invalidate);
				return;
			}
			IList l_list = m_bound;
			onUiThread(() => { if (l_list == m_bound) Rows.sync(l_list, false); });
		}

		internal void onDataPropertyChanged(object a_sender, PropertyChangedEventArgs a_e)
		{
			onUiThread(() => onDataChanged(a_sender, a_e.PropertyName));
		}

		private void onDataChanged(object a_item, string a_property)
		{
			Row l_row = Rows.find(a_item);
			if (l_row == null)
			{
				return;
			}
			Header l_header = mainHeader();
			if (l_header != null && l_header.SortedColumns.Any(c => a_property == null || c.Id == a_property))
			{
				m_view = null;
				Invalidate();
			}
			else
			{
				l_row.Invalidate();
			}
			l_row.DataMember = a_property;
			RowUpdated?.Invoke(this, new GridRowUpdateEventArgs(l_row, a_property == null ? null : new Field(a_property)));
		}

		private void onUiThread(Action a_action)
		{
			if (InvokeRequired && IsHandleCreated)
			{
				BeginInvoke(a_action);
			}
			else
			{
				a_action();
			}
		}

		private sealed class Field : IDataField
		{
			public Field(string a_id)
			{
				Id = a_id;
			}

			public string Id { get; }
		}
		#endregion

		#region row and layout bookkeeping
		internal Header mainHeader()
		{
			return Headers.Count > 0 ? Headers[0] : null;
		}

		internal void onRowAdded(Row a_row)
		{
			onRowsChanged();
			RowAdded?.Invoke(this, new GridRowEventArgs(a_row));
		}

		internal void onRowRemoved(Row a_row)
		{
			Selection.set(a_row, false);
			if (m_focused == a_row)
			{
				m_focused = null;
			}
			onRowsChanged();
			RowRemoved?.Invoke(this, new GridRowEventArgs(a_row));
		}

		internal void onRowsChanged()
		{
			m_view = null;
			updateScrollBars();
			Invalidate();
		}

		internal void onLayoutChanged()
		{
			updateScrollBars();
			Invalidate();
		}

		internal void onColumnWidthChanged(Column a_column)
		{
			ColumnWidthChanged?.Invoke(this, new GridColumnEventArgs(a_column));
		}

		/// <summary>Rows in screen order: rows docked on top, the others (sorted by the sorted columns), rows docked at the bottom.</summary>
		internal List<Row> view()
		{
			if (m_view != null)
			{
				return m_view;
			}
			List<Row> l_rows = Rows.ToList();
			Header l_header = mainHeader();
			List<Row> l_middle = l_rows.Where(r => r.Dock == RowDockStyle.None).ToList();
			if (l_header != null && l_header.SortedColumns.Count > 0)
			{
				IOrderedEnumerable<Row> l_sorted = null;
				foreach (Column l_col in l_header.SortedColumns)
				{
					bool l_desc = l_header.m_descending.ContainsKey(l_col) && l_header.m_descending[l_col];
					Func<Row, object> l_key = r => r.getValue(l_col.Id);
					l_sorted = l_sorted == null
						? (l_desc ? l_middle.OrderByDescending(l_key, ValueComparer.Instance) : l_middle.OrderBy(l_key, ValueComparer.Instance))
						: (l_desc ? l_sorted.ThenByDescending(l_key, ValueComparer.Instance) : l_sorted.ThenBy(l_key, ValueComparer.Instance));
				}
				l_middle = l_sorted.ToList();
			}
			m_view = l_rows.Where(r => r.Dock == RowDockStyle.Top).Concat(l_middle).Concat(l_rows.Where(r => r.Dock == RowDockStyle.Bottom)).ToList();
			return m_view;
		}

		internal int visibleIndexOf(Row a_row)
		{
			return view().IndexOf(a_row);
		}

		internal int defaultRowHeight()
		{
			Header l_header = mainHeader();
			return (l_header?.Appearance.RowFont ?? Font).Height + 4;
		}

		private int headerHeight()
		{
			Header l_header = mainHeader();
			if (l_header == null)
			{
				return 0;
			}
			return l_header.ColumnPanelHeight > 0 ? l_header.ColumnPanelHeight : (l_header.Appearance.ColumnCaptionFont ?? Font).Height + 6;
		}

		private int leftEdge()
		{
			return RowSelector.Visible ? SELECTOR_WIDTH : 0;
		}

		private int bodyWidth()
		{
			return ClientSize.Width - (m_vscroll.Visible ? m_vscroll.Width : 0);
		}

		private int bodyHeight()
		{
			return ClientSize.Height - (m_hscroll.Visible ? m_hscroll.Height : 0);
		}

		/// <summary>Widths of the visible columns (stretched to the grid's width with ColumnStretchMode.All).</summary>
		private int[] columnWidths()
		{
			Header l_header = mainHeader();
			if (l_header == null)
			{
				return new int[0];
			}
			int[] l_widths = l_header.VisibleColumns.Select(c => Math.Max(0, c.Width)).ToArray();
			int l_total = l_widths.Sum();
			int l_room = bodyWidth() - leftEdge();
			if (l_header.StretchMode == ColumnStretchMode.All && l_total > 0 && l_room > 0)
			{
				for (int i = 0; i < l_widths.Length; i++)
				{
					l_widths[i] = l_widths[i] * l_room / l_total;
				}
			}
			return l_widths;
		}

		internal Rectangle getColumnBounds(Column a_column)
		{
			Header l_header = mainHeader();
			int l_index = l_header == null ? -1 : l_header.VisibleColumns.IndexOf(a_column);
			if (l_index < 0)
			{
				return Rectangle.Empty;
			}
			int[] l_widths = columnWidths();
			int l_x = leftEdge() - ScrollManager.HorizontalPosition;
			for (int i = 0; i < l_index; i++)
			{
				l_x += l_widths[i];
			}
			return new Rectangle(l_x, 0, l_widths[l_index], headerHeight());
		}

		internal Rectangle getRowBounds(Row a_row)
		{
			List<Row> l_view = view();
			int l_index = l_view.IndexOf(a_row);
			if (l_index < 0)
			{
				return Rectangle.Empty;
			}
			int l_y = headerHeight();
			if (l_index >= m_first)
			{
				for (int i = m_first; i < l_index; i++)
				{
					l_y += l_view[i].Height;
				}
			}
			else
			{
				for (int i = l_index; i < m_first; i++)
				{
					l_y -= l_view[i].Height;
				}
			}
			return new Rectangle(0, l_y, bodyWidth(), a_row.Height);
		}

		internal void invalidateRow(Row a_row)
		{
			Rectangle l_bounds = getRowBounds(a_row);
			if (!l_bounds.IsEmpty)
			{
				Invalidate(l_bounds);
			}
		}

		internal void ensureVisible(Row a_row)
		{
			int l_index = visibleIndexOf(a_row);
			if (l_index < 0)
			{
				return;
			}
			if (l_index < m_first)
			{
				m_first = l_index;
			}
			else
			{
				while (m_first < l_index && getRowBounds(a_row).Bottom > bodyHeight())
				{
					m_first++;
				}
			}
			updateScrollBars();
			Invalidate();
		}

		private void updateScrollBars()
		{
			int l_count = Rows.Count;
			int l_page = Math.Max(1, (bodyHeight() - headerHeight()) / Math.Max(1, defaultRowHeight()));
			m_vscroll.Visible = l_count > l_page;
			m_first = Math.Max(0, Math.Min(m_first, l_count - l_page));
			if (m_vscroll.Visible)
			{
				m_vscroll.Maximum = l_count - 1;
				m_vscroll.LargeChange = l_page;
				m_vscroll.Value = Math.Min(m_first, m_vscroll.Maximum);
			}
			int l_total = leftEdge() + (mainHeader()?.VisibleColumns.Sum(c => c.Width) ?? 0);
			bool l_stretch = mainHeader()?.StretchMode == ColumnStretchMode.All;
			m_hscroll.Visible = !l_stretch && l_total > bodyWidth();
			if (m_hscroll.Visible)
			{
				m_hscroll.Maximum = l_total;
				m_hscroll.LargeChange = Math.Max(1, bodyWidth());
			}
			else if (ScrollManager.HorizontalPosition != 0)
			{
				ScrollManager.HorizontalPosition = 0;
			}
		}

		internal void onHorizontalScroll()
		{
			if (m_hscroll.Visible)
			{
				m_hscroll.Value = Math.Max(m_hscroll.Minimum, Math.Min(ScrollManager.HorizontalPosition, m_hscroll.Maximum));
			}
			Invalidate();
		}

		internal int pageWidth()
		{
			return bodyWidth() - leftEdge();
		}

		internal void startHighlightTimer()
		{
			m_highlight_timer.Enabled = true;
		}

		private void onHighlightTick()
		{
			DateTime l_now = DateTime.Now;
			bool l_any = false;
			foreach (Row l_row in Rows)
			{
				if (l_row.m_highlights.Count == 0)
				{
					continue;
				}
				foreach (string l_key in l_row.m_highlights.Where(p => p.Value.Key <= l_now).Select(p => p.Key).ToList())
				{
					l_row.m_highlights.Remove(l_key);
				}
				l_any |= l_row.m_highlights.Count > 0;
				l_row.Invalidate();
			}
			m_highlight_timer.Enabled = l_any;
		}
		#endregion

		#region painting
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			updateScrollBars();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics l_g = e.Graphics;
			Header l_header = mainHeader();
			if (l_header == null)
			{
				return;
			}
			List<Column> l_columns = l_header.VisibleColumns.ToList();
			int[] l_widths = columnWidths();
			int l_head = headerHeight();
			int l_width = bodyWidth();
			int l_height = bodyHeight();

			// the column panel
			Appearance l_panel = l_header.Appearance.ColumnPanel;
			Color l_panel_back = m_theme != null ? m_theme.HeaderBackColor : l_panel.BackColor;
			Rectangle l_panel_bounds = new Rectangle(0, 0, l_width, l_head);
			paintAppearance(l_g, l_panel_bounds, l_panel_back, l_panel);
			Font l_caption_font = l_header.Appearance.ColumnCaptionFont ?? Font;
			int l_x = leftEdge() - ScrollManager.HorizontalPosition;
			using (Pen l_pen = new Pen(SystemColors.ControlDark))
			using (Brush l_caption_brush = new SolidBrush(l_panel.ForeColor))
			{
				for (int i = 0; i < l_columns.Count; i++)
				{
					Rectangle l_bounds = new Rectangle(l_x, 0, l_widths[i], l_head);
					string l_caption = l_columns[i].Name ?? l_columns[i].Id;
					int l_sort = l_header.SortedColumns.IndexOf(l_columns[i]);
					if (l_sort >= 0)
					{
						l_caption += l_header.m_descending.ContainsKey(l_columns[i]) && l_header.m_descending[l_columns[i]] ? " \u25BC" : " \u25B2";
					}
					drawText(l_g, l_caption, l_caption_font, l_caption_brush, l_bounds, l_columns[i].Appearance.CaptionTextAlignment ?? ContentAlignment.MiddleCenter);
					l_g.DrawLine(l_pen, l_bounds.Right - 1, 0, l_bounds.Right - 1, l_head);
					l_x += l_widths[i];
				}
				l_g.DrawLine(l_pen, 0, l_head - 1, l_width, l_head - 1);
			}

			// the rows
			List<Row> l_view = view();
			int l_y = l_head;
			for (int r = m_first; r < l_view.Count && l_y < l_height; r++)
			{
				Row l_row = l_view[r];
				Rectangle l_row_bounds = new Rectangle(0, l_y, l_width, l_row.Height);
				l_y += l_row.Height;
				if (!e.ClipRectangle.IntersectsWith(l_row_bounds))
				{
					continue;
				}
				PaintRow?.Invoke(this, new PaintRowEventArgs(l_g, l_row));
				Appearance l_base = r % 2 == 0 ? l_header.Appearance.OddRows : l_header.Appearance.EvenRows;
				bool l_selected = l_row.Selected;
				l_x = leftEdge() - ScrollManager.HorizontalPosition;
				for (int c = 0; c < l_columns.Count; c++)
				{
					Rectangle l_bounds = new Rectangle(l_x, l_row_bounds.Y, l_widths[c], l_row_bounds.Height);
					l_x += l_widths[c];
					if (l_bounds.Right < leftEdge() || l_bounds.Left > l_width)
					{
						continue;
					}
					paintCell(l_g, l_row, l_columns[c], l_bounds, l_base, l_selected);
				}
				if (RowSelector.Visible)
				{
					Rectangle l_sel = new Rectangle(0, l_row_bounds.Y, SELECTOR_WIDTH, l_row_bounds.Height);
					l_g.FillRectangle(SystemBrushes.Control, l_sel);
					if (l_row == m_focused)
					{
						l_g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(3, l_sel.Y + 3), new Point(3, l_sel.Bottom - 3), new Point(SELECTOR_WIDTH - 3, l_sel.Y + l_sel.Height / 2) });
					}
				}
				if (l_row == m_focused && !FocusSettings.Color.IsEmpty)
				{
					using (Pen l_pen = new Pen(FocusSettings.Color))
					{
						l_g.DrawRectangle(l_pen, leftEdge(), l_row_bounds.Y, l_width - leftEdge() - 1, l_row_bounds.Height - 1);
					}
				}
			}
		}

		private void paintCell(Graphics a_g, Row a_row, Column a_column, Rectangle a_bounds, Appearance a_base, bool a_selected)
		{
			Cell l_cell = new Cell(a_row, a_column);
			Color l_fore = m_theme != null ? m_theme.ForeColor : a_base.ForeColor;
			Color l_back = !a_row.BackColor.IsEmpty ? a_row.BackColor : a_base.BackColor;
			CellStyle l_style;
			if (a_column.Id != null && a_row.m_cellStyles.TryGetValue(a_column.Id, out l_style) && !l_style.BackColor.IsEmpty)
			{
				l_back = l_style.BackColor;
			}
			if (a_selected)
			{
				l_fore = SystemColors.HighlightText;
				l_back = SystemColors.Highlight;
			}
			KeyValuePair<DateTime, Color> l_light;
			if (a_column.Id != null && a_row.m_highlights.TryGetValue(a_column.Id, out l_light))
			{
				double l_left = (l_light.Key - DateTime.Now).TotalMilliseconds / Math.Max(1.0, Highlighting.Interval.TotalMilliseconds);
				l_back = Highlighting.Fading ? blend(l_light.Value, l_back, Math.Max(0, Math.Min(1, l_left))) : l_light.Value;
			}
			PaintCellEventArgs l_args = new PaintCellEventArgs(this, a_g, l_cell, a_bounds, new CellAppearance(l_fore, l_back), l_cell.Text);
			PaintCell?.Invoke(this, l_args);
			if (l_args.DrawDefault)
			{
				l_args.Parts = PaintPart.All;
			}
			if ((l_args.Parts & PaintPart.Background) != 0)
			{
				paintBackground(a_g, a_bounds, l_args.Appearance);
			}
			if ((l_args.Parts & PaintPart.Image) != 0 && l_args.Image != null)
			{
				a_g.DrawImage(l_args.Image, a_bounds.X + 2, a_bounds.Y + (a_bounds.Height - l_args.Image.Height) / 2, l_args.Image.Width, l_args.Image.Height);
			}
			if ((l_args.Parts & PaintPart.Text) != 0 && !string.IsNullOrEmpty(l_args.Text))
			{
				object l_value = l_cell.Value;
				ContentAlignment l_align = a_column.Appearance.CellTextAlignment ?? (l_value is string || l_value == null ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight);
				using (Brush l_brush = new SolidBrush(l_args.Appearance.ForeColor))
				{
					drawText(a_g, l_args.Text, a_column.GetFont(), l_brush, a_bounds, l_align);
				}
			}
			using (Pen l_pen = new Pen(SystemColors.ControlLight))
			{
				if (Appearance.VerticalLines)
				{
					a_g.DrawLine(l_pen, a_bounds.Right - 1, a_bounds.Top, a_bounds.Right - 1, a_bounds.Bottom - 1);
				}
				if (Appearance.HorizontalLines)
				{
					a_g.DrawLine(l_pen, a_bounds.Left, a_bounds.Bottom - 1, a_bounds.Right - 1, a_bounds.Bottom - 1);
				}
			}
		}

		internal void paintBackground(Graphics a_g, Rectangle a_bounds, CellAppearance a_appearance)
		{
			using (Brush l_brush = new SolidBrush(a_appearance.BackColor))
			{
				a_g.FillRectangle(l_brush, a_bounds);
			}
		}

		private static void paintAppearance(Graphics a_g, Rectangle a_bounds, Color a_back, Appearance a_appearance)
		{
			if (a_bounds.Width <= 0 || a_bounds.Height <= 0)
			{
				return;
			}
			if (a_appearance.Gradient)
			{
				float l_angle = a_appearance.Direction == GradientDirection.Vertical ? 90f : a_appearance.Direction == GradientDirection.BottomToTop ? 270f : 0f;
				using (Brush l_brush = new System.Drawing.Drawing2D.LinearGradientBrush(a_bounds, a_back, a_appearance.GradientEndColor, l_angle))
				{
					a_g.FillRectangle(l_brush, a_bounds);
				}
			}
			else
			{
				using (Brush l_brush = new SolidBrush(a_back))
				{
					a_g.FillRectangle(l_brush, a_bounds);
				}
			}
		}

		private static void drawText(Graphics a_g, string a_text, Font a_font, Brush a_brush, Rectangle a_bounds, ContentAlignment a_align)
		{
			using (StringFormat l_format = new StringFormat(StringFormatFlags.NoWrap))
			{
				string l_name = a_align.ToString();
				l_format.Alignment = l_name.EndsWith("Left") ? StringAlignment.Near : l_name.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
				l_format.LineAlignment = l_name.StartsWith("Top") ? StringAlignment.Near : l_name.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
				l_format.Trimming = StringTrimming.EllipsisCharacter;
				Rectangle l_inner = Rectangle.Inflate(a_bounds, -2, 0);
				a_g.DrawString(a_text, a_font, a_brush, l_inner, l_format);
			}
		}

		private static Color blend(Color a_from, Color a_to, double a_weight)
		{
			return Color.FromArgb(
				(int)(a_from.R * a_weight + a_to.R * (1 - a_weight)),
				(int)(a_from.G * a_weight + a_to.G * (1 - a_weight)),
				(int)(a_from.B * a_weight + a_to.B * (1 - a_weight)));
		}
		#endregion

		#region mouse and keys
		/// <summary>The cell under a point of the client area (null over a header or empty space); HitTests gives the header, row and column.</summary>
		public Cell HitTest(Point a_point)
		{
			return HitTests.CellTest(a_point);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			Header l_header = mainHeader();
			if (e.Button == MouseButtons.Left && l_header != null && e.Y < headerHeight())
			{
				Column l_col = HitTests.ColumnTest(e.Location);
				if (l_col != null && Sort.Enabled)
				{
					toggleSort(l_header, l_col, Sort.MultipleEnabled && (ModifierKeys & Keys.Control) != 0);
				}
			}
			else
			{
				Row l_row = HitTests.RowTest(e.Location);
				if (l_row != null)
				{
					if (l_header != null)
					{
						l_header.FocusedColumn = HitTests.ColumnTest(e.Location);
					}
					if (Selection.Enabled && (e.Button == MouseButtons.Left || !l_row.Selected))
					{
						if ((ModifierKeys & Keys.Control) == 0)
						{
							Selection.Clear();
						}
						Selection.set(l_row, true);
					}
					FocusedRow = l_row;
					m_drag_row = l_row;
					m_drag_start = e.Location;
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (DragAndDrop.Enabled && m_drag_row != null && e.Button == MouseButtons.Left
				&& (Math.Abs(e.X - m_drag_start.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - m_drag_start.Y) > SystemInformation.DragSize.Height))
			{
				Row l_row = m_drag_row;
				m_drag_row = null;
				DragContentBeginEventArgs l_args = new DragContentBeginEventArgs(this, l_row);
				DragBegin?.Invoke(this, l_args);
				DoDragDrop(l_args.Data ?? new DataObject(typeof(Row).FullName, l_row), DragDropEffects.Move | DragDropEffects.Copy);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			m_drag_row = null;
			base.OnMouseUp(e);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
			OnDragOver(e);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			if (!DragAndDrop.Enabled)
			{
				return;
			}
			Row l_row = HitTests.RowTest(PointToClient(new Point(e.X, e.Y)));
			DragContentEventArgs l_args = new DragContentEventArgs(this, e.Data, sourceOf(e.Data));
			l_args.DropTargetRowIndex = l_row == null ? -1 : l_row.Index;
			DragOverContent?.Invoke(this, l_args);
			e.Effect = l_args.Effect;
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			if (!DragAndDrop.Enabled)
			{
				return;
			}
			Point l_point = PointToClient(new Point(e.X, e.Y));
			Row l_row = HitTests.RowTest(l_point);
			DropRowPosition l_position = DropRowPosition.grid;
			if (l_row != null)
			{
				Rectangle l_bounds = l_row.Location;
				l_position = l_point.Y > l_bounds.Y + l_bounds.Height * 2 / 3 ? DropRowPosition.under : DropRowPosition.on;
			}
			Row l_source = e.Data.GetData(typeof(Row).FullName) as Row;
			DragDropContent?.Invoke(this, new DragDropContentEventArgs(this, l_row, l_position, e.Data, sourceOf(e.Data), l_source));
		}

		private static object sourceOf(IDataObject a_data)
		{
			Row l_row = a_data?.GetData(typeof(Row).FullName) as Row;
			return l_row?.Grid;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			m_first = Math.Max(0, m_first - Math.Sign(e.Delta) * 3);
			updateScrollBars();
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down))
			{
				return;
			}
			List<Row> l_view = view();
			if (l_view.Count == 0)
			{
				return;
			}
			int l_index = m_focused == null ? 0 : l_view.IndexOf(m_focused) + (e.KeyCode == Keys.Up ? -1 : 1);
			Row l_row = l_view[Math.Max(0, Math.Min(l_index, l_view.Count - 1))];
			Selection.Clear();
			Selection.set(l_row, true);
			FocusedRow = l_row;
			l_row.EnsureVisible();
		}

		private void toggleSort(Header a_header, Column a_column, bool a_add)
		{
			bool l_desc = a_header.SortedColumns.Contains(a_column) && !(a_header.m_descending.ContainsKey(a_column) && a_header.m_descending[a_column]);
			if (!a_add)
			{
				a_header.SortedColumns.Clear();
			}
			if (!a_header.SortedColumns.Contains(a_column))
			{
				a_header.SortedColumns.Add(a_column);
			}
			a_header.m_descending[a_column] = l_desc;
			m_view = null;
			Invalidate();
		}

		internal void setSort(Header a_header, Column a_column, SortDirection a_direction)
		{
			a_header.SortedColumns.Remove(a_column);
			a_header.m_descending.Remove(a_column);
			if (a_direction != SortDirection.None)
			{
				a_header.SortedColumns.Add(a_column);
				a_header.m_descending[a_column] = a_direction == SortDirection.Descending;
			}
			m_view = null;
			Invalidate();
		}

		/// <summary>Orders cell values: nulls first, numbers by value, the rest by their text.</summary>
		private sealed class ValueComparer : IComparer<object>
		{
			public static readonly ValueComparer Instance = new ValueComparer();

			public int Compare(object a_x, object a_y)
			{
				bool l_xnull = a_x == null || a_x is DBNull;
				bool l_ynull = a_y == null || a_y is DBNull;
				if (l_xnull || l_ynull)
				{
					return l_xnull == l_ynull ? 0 : (l_xnull ? -1 : 1);
				}
				if (a_x.GetType() == a_y.GetType() && a_x is IComparable)
				{
					return ((IComparable)a_x).CompareTo(a_y);
				}
				if (a_x is IConvertible && a_y is IConvertible && !(a_x is string) && !(a_y is string))
				{
					try
					{
						return Convert.ToDecimal(a_x).CompareTo(Convert.ToDecimal(a_y));
					}
					catch (Exception)
					{
					}
				}
				return string.Compare(Convert.ToString(a_x), Convert.ToString(a_y), StringComparison.CurrentCulture);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_bound is IBindingList)
				{
					((IBindingList)m_bound).ListChanged -= onListChanged;
				}
				Rows.clearSilently();
				m_highlight_timer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
