// Stand-in for the Janus GridEX control, written for this project. It is a DataGridView bound
// (through a BindingSource) to DataSource/DataMember; its columns come from RootTable (read from
// DesignTimeLayout, or taken from the data when the table has none). It raises LoadingRow when a
// row is first shown or its data changes, FormattingRow before a row is painted, applies the
// column, row and cell format styles, value lists and format strings as cells are formatted, and
// maps the edit, delete, filter and column events to the GridEX ones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;

namespace Janus.Windows.GridEX
{
	public class GridEX : ScrollableBase
	{
		#region fields
		private BindingSource m_binding = new BindingSource();
		private object m_dataSource;
		private string m_dataMember = "";
		private GridEXTable m_rootTable;
		private Dictionary<string, GridEXColumn> m_addedColumns = new Dictionary<string, GridEXColumn>();
		private bool m_autoColumns;
		private bool m_building;
		private GridEXLayout m_designTimeLayout;
		private GridEXLayoutCollection m_layouts = new GridEXLayoutCollection();
		private GridEXFormatStyleCollection m_formatStyles = new GridEXFormatStyleCollection();
		private Dictionary<object, GridEXRow> m_rows = new Dictionary<object, GridEXRow>();
		private InheritableBoolean m_allowEdit;
		private InheritableBoolean m_allowDelete;
		private InheritableBoolean m_allowAddNew;
		private InheritableBoolean m_columnHeaders;
		private InheritableBoolean m_rowHeaders;
		private GridLines m_gridLines;
		private bool m_automaticSort = true;
		private int m_frozenColumns;
		private ColumnAutoSizeMode m_columnAutoSizeMode;
		private bool m_formatting;
		#endregion

		#region events
		public event RowLoadEventHandler LoadingRow;
		public event RowLoadEventHandler FormattingRow;
		public event EditingCellEventHandler EditingCell;
		public event UpdatingCellEventHandler UpdatingCell;
		public new event ColumnActionEventHandler CellValueChanged;
		public event ColumnActionEventHandler CellUpdated;
		public event ColumnActionEventHandler ColumnMoved;
		// Column sets are laid out as plain columns, so no column set is ever dragged.
#pragma warning disable 67
		public event ColumnSetActionCancelEventHandler DraggingColumnSet;
#pragma warning restore 67
		public event DrawGridAreaEventHandler DrawGridArea;
		public event CancelEventHandler ApplyingFilter;
		public event CancelEventHandler DeletingRecords;
		public event EventHandler RecordsDeleted;
		#endregion

		public GridEX()
		{
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			MultiSelect = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			BackgroundColor = SystemColors.Window;
			m_binding.ListChanged += binding_ListChanged;
			base.DataSource = m_binding;
			RootTable = new GridEXTable();
			m_layouts.m_grid = this;
		}

		#region data binding
		public new object DataSource
		{
			get { return m_dataSource; }
			set
			{
				m_dataSource = value;
				rebind();
			}
		}

		public new string DataMember
		{
			get { return m_dataMember; }
			set
			{
				m_dataMember = value ?? "";
				rebind();
			}
		}

		public void SetDataBinding(object a_dataSource, string a_dataMember)
		{
			m_dataSource = a_dataSource;
			m_dataMember = a_dataMember ?? "";
			rebind();
		}

		/// <summary>Reloads every row from the data source (LoadingRow is raised again).</summary>
		public void Refetch()
		{
			m_rows.Clear();
			m_binding.ResetBindings(false);
			Invalidate();
		}

		private void rebind()
		{
			// the current row is left first: Mono's grid ends its edit on the old list once the new one is in
			CurrentCell = null;
			m_rows.Clear();
			m_binding.SuspendBinding();
			m_binding.DataSource = null;
			m_binding.DataMember = "";
			// A table is shown through a view of the grid's own, so that sorting and filtering the
			// grid leaves the table's DefaultView (and other controls bound to it) alone.
			DataTable l_table = m_dataSource as DataTable;
			DataSet l_set = m_dataSource as DataSet;
			if (l_set != null && m_dataMember.Length > 0 && l_set.Tables.Contains(m_dataMember))
			{
				l_table = l_set.Tables[m_dataMember];
			}
			else if (l_set != null && m_dataMember.Length > 0)
			{
				// the table comes later (a designer's DataSet adds its tables at its EndInit, an Open
				// merges them in): the grid binds to it then
				l_set.Tables.CollectionChanged -= dataSetTables_CollectionChanged;
				l_set.Tables.CollectionChanged += dataSetTables_CollectionChanged;
				l_set.Relations.CollectionChanged -= dataSetTables_CollectionChanged;
				l_set.Relations.CollectionChanged += dataSetTables_CollectionChanged;
			}
			DataView l_children = childRows(l_set);
			if (l_table != null)
			{
				m_binding.DataSource = new DataView(l_table);
			}
			else if (l_children != null)
			{
				m_binding.DataSource = l_children;
			}
			else
			{
				m_binding.DataSource = m_dataSource;
				if (m_dataSource != null && m_dataMember.Length > 0
					&& ListBindingHelper.GetListItemProperties(m_dataSource).Find(m_dataMember, true) != null)
				{
					m_binding.DataMember = m_dataMember;
				}
			}
			m_binding.ResumeBinding();
			if (m_autoColumns || m_rootTable.Columns.Count == 0)
			{
				retrieveStructure();
			}
			else
			{
				// the layout's columns are bound to the fields of the new source
				buildColumns();
			}
			applySort();
			applyFilter();
		}

		/// <summary>
		/// For a member "table.relation" of a data set: the child rows of the table's current row (the
		/// grid of the table moves it), once the grid is placed; else null.
		/// </summary>
		private DataView childRows(DataSet a_set)
		{
			string[] l_path = m_dataMember.Split('.');
			if (a_set == null || l_path.Length != 2 || !a_set.Tables.Contains(l_path[0]) || !a_set.Relations.Contains(l_path[1]) || BindingContext == null)
			{
				return null;
			}
			BindingManagerBase l_parent = BindingContext[a_set, l_path[0]];
			l_parent.CurrentChanged -= parent_CurrentChanged;
			l_parent.CurrentChanged += parent_CurrentChanged;
			DataRowView l_current = (l_parent.Count > 0 && l_parent.Position >= 0) ? l_parent.Current as DataRowView : null;
			return l_current != null ? l_current.CreateChildView(a_set.Relations[l_path[1]]) : new DataView(a_set.Relations[l_path[1]].ChildTable, "false", null, DataViewRowState.CurrentRows);
		}

		private void parent_CurrentChanged(object a_sender, EventArgs a_e)
		{
			if (!IsDisposed)
			{
				rebind();
			}
		}

		/// <summary>The grid moves the current row of its source in the form's binding context with its own, for the form's other controls and the grids of the table's child rows.</summary>
		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			DataSet l_set = m_dataSource as DataSet;
			DataRowView l_row = (CurrentCell == null || CurrentCell.RowIndex < 0 || CurrentCell.RowIndex >= m_binding.Count) ? null : m_binding[CurrentCell.RowIndex] as DataRowView;
			if (l_row == null || (l_set != null && !l_set.Tables.Contains(m_dataMember)) || BindingContext == null)
			{
				return;
			}
			BindingManagerBase l_manager = BindingContext[m_dataSource, l_set == null ? "" : m_dataMember];
			for (int i = 0; i < l_manager.Count; i++)
			{
				DataRowView l_item = ((CurrencyManager)l_manager).List[i] as DataRowView;
				if (l_item != null && l_item.Row == l_row.Row)
				{
					l_manager.Position = i;
					return;
				}
			}
		}

		private void dataSetTables_CollectionChanged(object a_sender, CollectionChangeEventArgs a_e)
		{
			DataSet l_set = m_dataSource as DataSet;
			string[] l_path = m_dataMember.Split('.');
			if (l_set == null || (l_set.Tables != a_sender && l_set.Relations != a_sender))
			{
				return;
			}
			if (l_set.Tables.Contains(m_dataMember) || (l_path.Length == 2 && l_set.Tables.Contains(l_path[0]) && l_set.Relations.Contains(l_path[1])))
			{
				l_set.Tables.CollectionChanged -= dataSetTables_CollectionChanged;
				l_set.Relations.CollectionChanged -= dataSetTables_CollectionChanged;
				rebind();
			}
		}


		/// <summary>Makes one column per field of the bound list when the table has no columns of its own.</summary>
		private void retrieveStructure()
		{
			if (m_dataSource == null)
			{
				return;
			}
			PropertyDescriptorCollection l_props = m_binding.GetItemProperties(null);
			m_building = true;
			try
			{
				m_rootTable.Columns.Clear();
				foreach (PropertyDescriptor l_prop in l_props)
				{
					if (typeof(IList).IsAssignableFrom(l_prop.PropertyType) && l_prop.PropertyType != typeof(byte[]))
					{
						continue;
					}
					GridEXColumn l_col = new GridEXColumn(l_prop.Name);
					if (l_prop.PropertyType == typeof(bool))
					{
						l_col.ColumnType = ColumnType.CheckBox;
					}
					m_rootTable.Columns.Add(l_col);
				}
			}
			finally
			{
				m_building = false;
			}
			m_autoColumns = true;
			buildColumns();
		}

		private void binding_ListChanged(object a_sender, ListChangedEventArgs a_e)
		{
			if (a_e.ListChangedType == ListChangedType.ItemAdded && m_allowAddNew == InheritableBoolean.True && IsHandleCreated)
			{
				// Mono's grid shows a new record twice once it joins its table: the rows are laid again
				BeginInvoke(new MethodInvoker(delegate
				{
					if (!IsDisposed && Rows.Count != m_binding.Count)
					{
						m_binding.ResetBindings(false);
					}
				}));
			}
			switch (a_e.ListChangedType)
			{
				case ListChangedType.ItemChanged:
					if (a_e.NewIndex >= 0 && a_e.NewIndex < m_binding.Count)
					{
						GridEXRow l_row;
						if (m_rows.TryGetValue(keyOf(m_binding[a_e.NewIndex]), out l_row))
						{
							l_row.m_loaded = false;
						}
					}
					break;
				case ListChangedType.Reset:
				case ListChangedType.ItemDeleted:
					List<object> l_gone = new List<object>();
					foreach (KeyValuePair<object, GridEXRow> l_pair in m_rows)
					{
						DataRow l_dataRow = l_pair.Key as DataRow;
						if (l_dataRow != null && (l_dataRow.RowState == DataRowState.Detached || l_dataRow.RowState == DataRowState.Deleted))
						{
							l_gone.Add(l_pair.Key);
						}
						else
						{
							l_pair.Value.m_loaded = false;
						}
					}
					foreach (object l_key in l_gone)
					{
						m_rows.Remove(l_key);
					}
					break;
				case ListChangedType.PropertyDescriptorAdded:
				case ListChangedType.PropertyDescriptorDeleted:
				case ListChangedType.PropertyDescriptorChanged:
					if (m_autoColumns)
					{
						retrieveStructure();
					}
					break;
			}
		}
		#endregion

		#region layout and columns
		public GridEXTable RootTable
		{
			get { return m_rootTable; }
			set
			{
				if (m_rootTable != null)
				{
					m_rootTable.m_grid = null;
				}
				m_rootTable = value ?? new GridEXTable();
				m_rootTable.m_grid = this;
				m_autoColumns = false;
				m_rows.Clear();
				if (m_rootTable.Columns.Count == 0)
				{
					retrieveStructure();
				}
				buildColumns();
				applyRowHeight();
				applySort();
			}
		}

		public GridEXLayout DesignTimeLayout
		{
			get { return m_designTimeLayout; }
			set
			{
				m_designTimeLayout = value;
				if (value != null)
				{
					value.applyTo(this);
				}
			}
		}

		public GridEXLayoutCollection Layouts
		{
			get { return m_layouts; }
		}

		/// <summary>Replaces the grid's table and styles by those of the layout.</summary>
		public void LoadLayout(GridEXLayout a_layout)
		{
			if (a_layout != null)
			{
				a_layout.applyTo(this);
			}
		}

		/// <summary>
		/// The column (not of the root table) standing for a column that a screen added straight to the grid's
		/// columns with this name; null when the grid has no such column.
		/// </summary>
		internal GridEXColumn addedColumn(string a_key)
		{
			if (a_key == null || !Columns.Contains(a_key))
			{
				return null;
			}
			GridEXColumn l_column;
			if (!m_addedColumns.TryGetValue(a_key, out l_column))
			{
				l_column = new GridEXColumn(a_key);
				m_addedColumns[a_key] = l_column;
			}
			return l_column;
		}

		/// <summary>Rebuilds the DataGridView columns from the root table's columns, by position.</summary>
		private void buildColumns()
		{
			if (m_building || m_rootTable == null)
			{
				return;
			}
			m_building = true;
			try
			{
				Columns.Clear();
				PropertyDescriptorCollection l_fields = m_binding.GetItemProperties(null);
				List<GridEXColumn> l_cols = new List<GridEXColumn>(m_rootTable.Columns);
				l_cols.Sort((a, b) => a.Position != b.Position ? a.Position.CompareTo(b.Position) : a.Index.CompareTo(b.Index));
				foreach (GridEXColumn l_col in l_cols)
				{
					DataGridViewColumn l_view;
					if (l_col.ColumnType == ColumnType.CheckBox || l_col.EditType == EditType.CheckBox)
					{
						l_view = new DataGridViewCheckBoxColumn();
					}
					else
					{
						l_view = new DataGridViewTextBoxColumn();
					}
					l_view.Name = l_col.Key;
					l_view.Tag = l_col;
					l_view.DataPropertyName = (l_col.Bound && !string.IsNullOrEmpty(l_col.DataMember) && l_fields.Find(l_col.DataMember, true) != null)
						? l_col.DataMember : "";
					Columns.Add(l_view);
					syncColumn(l_col, l_view);
				}
				for (int i = 0; i < Columns.Count; i++)
				{
					Columns[i].Frozen = i < m_frozenColumns;
				}
			}
			finally
			{
				m_building = false;
			}
			Invalidate();
		}

		private void syncColumn(GridEXColumn a_col, DataGridViewColumn a_view)
		{
			a_view.HeaderText = a_col.Caption;
			a_view.Width = Math.Max(a_col.Width, a_view.MinimumWidth);
			a_view.Visible = a_col.Visible;
			a_view.ReadOnly = a_col.EditType == EditType.NoEdit || a_col.AllowEdit == InheritableBoolean.False;
			a_view.SortMode = (m_automaticSort && a_view.DataPropertyName.Length > 0) ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
			DataGridViewCellStyle l_header = new DataGridViewCellStyle();
			if (a_col.HeaderAlignment != TextAlignment.Empty)
			{
				GridEXFormatStyle l_align = new GridEXFormatStyle();
				l_align.TextAlignment = a_col.HeaderAlignment;
				l_align.applyTo(l_header, Font);
			}
			a_col.HeaderStyle.applyTo(l_header, Font);
			a_view.HeaderCell.Style = l_header;
			a_view.DefaultCellStyle.WrapMode = a_col.WordWrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
		}

		internal void columnChanged(GridEXColumn a_column, bool a_structure)
		{
			if (m_building)
			{
				return;
			}
			if (a_structure || a_column == null || !Columns.Contains(a_column.Key))
			{
				m_autoColumns = false;
				buildColumns();
			}
			else
			{
				syncColumn(a_column, Columns[a_column.Key]);
				Invalidate();
			}
		}

		internal void applyRowHeight()
		{
			if (m_rootTable.RowHeight > 0)
			{
				// a row lower than its font shows no text in Mono's grid: it keeps the font's height
				int l_height = Math.Max(m_rootTable.RowHeight, Font.Height + 4);
				RowTemplate.Height = l_height;
				foreach (DataGridViewRow l_row in Rows)
				{
					l_row.Height = l_height;
				}
			}
		}

		/// <summary>Sorts the bound list by the root table's sort keys.</summary>
		internal void applySort()
		{
			if (!m_binding.SupportsSorting || m_dataSource == null)
			{
				return;
			}
			List<string> l_parts = new List<string>();
			foreach (GridEXSortKey l_key in m_rootTable.SortKeys)
			{
				GridEXColumn l_col = l_key.getColumn(m_rootTable);
				if (l_col != null && !string.IsNullOrEmpty(l_col.DataMember))
				{
					l_parts.Add(l_col.DataMember + (l_key.SortOrder == Janus.Windows.GridEX.SortOrder.Descending ? " DESC" : " ASC"));
				}
			}
			if (l_parts.Count > 0)
			{
				m_binding.Sort = string.Join(", ", l_parts.ToArray());
			}
			else if (!string.IsNullOrEmpty(m_binding.Sort))
			{
				m_binding.RemoveSort();
			}
		}

		/// <summary>Filters the bound list by the root table's filter conditions (ApplyingFilter may cancel).</summary>
		internal void applyFilter()
		{
			if (m_dataSource == null)
			{
				return;
			}
			CancelEventArgs l_e = new CancelEventArgs();
			if (ApplyingFilter != null)
			{
				ApplyingFilter(this, l_e);
			}
			if (l_e.Cancel || !m_binding.SupportsFiltering)
			{
				return;
			}
			GridEXFilterCondition l_applied = m_rootTable.FilterApplied;
			string l_filter = l_applied == null ? "" : l_applied.toFilterExpression();
			if (l_filter.Length > 0)
			{
				m_binding.Filter = l_filter;
			}
			else if (!string.IsNullOrEmpty(m_binding.Filter))
			{
				m_binding.RemoveFilter();
			}
		}

		public void RemoveFilters()
		{
			m_rootTable.FilterConditions.Clear();
		}
		#endregion

		#region rows
		private static object keyOf(object a_item)
		{
			DataRowView l_view = a_item as DataRowView;
			return l_view != null ? (object)l_view.Row : a_item;
		}

		/// <summary>The row at this position, made when first asked for (LoadingRow is not raised here).</summary>
		private GridEXRow rowAt(int a_position)
		{
			if (a_position < 0 || a_position >= RowCount)
			{
				return null;
			}
			DataGridViewRow l_viewRow = Rows[a_position];
			object l_item = l_viewRow.DataBoundItem;
			object l_key = l_item != null ? keyOf(l_item) : l_viewRow;
			GridEXRow l_row;
			if (!m_rows.TryGetValue(l_key, out l_row))
			{
				l_row = new GridEXRow(this, l_item, a_position);
				m_rows[l_key] = l_row;
			}
			l_row.m_dataItem = l_item;
			l_row.m_position = a_position;
			return l_row;
		}

		/// <summary>Raises LoadingRow for a row not loaded since it was made or its data changed.</summary>
		private void ensureLoaded(GridEXRow a_row)
		{
			if (a_row != null && !a_row.m_loaded)
			{
				a_row.m_loaded = true;
				if (LoadingRow != null)
				{
					LoadingRow(this, new RowLoadEventArgs(a_row));
				}
			}
		}

		public GridEXRow GetRow()
		{
			return GetRow(Row);
		}

		public GridEXRow GetRow(int a_position)
		{
			GridEXRow l_row = rowAt(a_position);
			ensureLoaded(l_row);
			return l_row;
		}

		/// <summary>Sizes the columns to their cells once, by ColumnAutoSizeMode.</summary>
		public void AutoSizeColumns()
		{
			AutoResizeColumns(AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None ? DataGridViewAutoSizeColumnsMode.AllCells : AutoSizeColumnsMode);
		}

		/// <summary>The on-screen bounds of a_column's cell in the row at a_position; empty when it is out of view.</summary>
		public Rectangle GetCellBounds(int a_position, GridEXColumn a_column)
		{
			if (a_column == null || a_position < 0 || a_position >= Rows.Count || !Columns.Contains(a_column.Key))
			{
				return Rectangle.Empty;
			}
			return GetCellDisplayRectangle(Columns[a_column.Key].Index, a_position, false);
		}

		public GridEXRow[] GetRows()
		{
			GridEXRow[] l_rows = new GridEXRow[RowCount];
			for (int i = 0; i < l_rows.Length; i++)
			{
				l_rows[i] = GetRow(i);
			}
			return l_rows;
		}

		public new GridEXRow CurrentRow
		{
			get { return GetRow(); }
		}

		/// <summary>Position of the current column, -1 when there is none. Setting it moves the current cell along the current row.</summary>
		public int Col
		{
			get { return CurrentCellAddress.X; }
			set
			{
				int l_row = CurrentCellAddress.Y;
				if (l_row >= 0 && value >= 0 && value < ColumnCount && Columns[value].Visible)
				{
					CurrentCell = Rows[l_row].Cells[value];
				}
			}
		}

		/// <summary>Position of the current row, -1 when there is none. Setting it moves the current row.</summary>
		public int Row
		{
			get { return CurrentCellAddress.Y; }
			set
			{
				if (value < 0 || value >= RowCount)
				{
					return;
				}
				int l_col = CurrentCellAddress.X;
				if (l_col < 0 || !Columns[l_col].Visible)
				{
					l_col = -1;
					foreach (DataGridViewColumn l_view in Columns)
					{
						if (l_view.Visible && (l_col < 0 || l_view.DisplayIndex < Columns[l_col].DisplayIndex))
						{
							l_col = l_view.Index;
						}
					}
				}
				if (l_col >= 0)
				{
					CurrentCell = Rows[value].Cells[l_col];
				}
				ClearSelection();
				Rows[value].Selected = true;
			}
		}

		public int CurrentRowIndex
		{
			get { return Row; }
		}

		public new int RowCount
		{
			get { return Rows.Count - (AllowUserToAddRows && NewRowIndex >= 0 ? 1 : 0); }
		}

		public int RecordCount
		{
			get { return RowCount; }
		}

		/// <summary>Position of the first row shown at the top of the grid.</summary>
		public int FirstRow
		{
			get { return Math.Max(FirstDisplayedScrollingRowIndex, 0); }
			set
			{
				if (value >= 0 && value < RowCount)
				{
					FirstDisplayedScrollingRowIndex = value;
				}
			}
		}

		public void EnsureVisible(int a_position)
		{
			if (a_position < 0 || a_position >= RowCount)
			{
				return;
			}
			int l_first = FirstDisplayedScrollingRowIndex;
			int l_shown = DisplayedRowCount(false);
			if (a_position < l_first)
			{
				FirstDisplayedScrollingRowIndex = a_position;
			}
			else if (a_position >= l_first + l_shown)
			{
				FirstDisplayedScrollingRowIndex = Math.Max(0, a_position - l_shown + 1);
			}
		}

		public void EnsureVisible(int a_position, GridEXColumn a_column)
		{
			EnsureVisible(a_position);
			if (a_column != null && Columns.Contains(a_column.Key) && Columns[a_column.Key].Visible && !Columns[a_column.Key].Frozen)
			{
				FirstDisplayedScrollingColumnIndex = Columns[a_column.Key].Index;
			}
		}

		public void MoveFirst()
		{
			Row = 0;
		}

		public object GetValue(string a_key)
		{
			GridEXRow l_row = GetRow();
			return (l_row == null || l_row.Cells[a_key] == null) ? null : l_row.Cells[a_key].Value;
		}

		public object GetValue(int a_index)
		{
			GridEXRow l_row = GetRow();
			return l_row == null ? null : l_row.Cells[a_index].Value;
		}

		public object GetValue(GridEXColumn a_column)
		{
			GridEXRow l_row = GetRow();
			return l_row == null ? null : l_row.Cells[a_column].Value;
		}

		public void SetValue(string a_key, object a_value)
		{
			GridEXRow l_row = GetRow();
			if (l_row != null && l_row.Cells[a_key] != null)
			{
				l_row.Cells[a_key].Value = a_value;
			}
		}

		public void SetValue(GridEXColumn a_column, object a_value)
		{
			GridEXRow l_row = GetRow();
			if (l_row != null)
			{
				l_row.Cells[a_column].Value = a_value;
			}
		}

		/// <summary>The selected rows (rows of selected cells when cells are selected), in grid order.</summary>
		public GridEXSelectedItemCollection SelectedItems
		{
			get
			{
				SortedSet<int> l_rows = new SortedSet<int>();
				foreach (DataGridViewRow l_row in SelectedRows)
				{
					l_rows.Add(l_row.Index);
				}
				foreach (DataGridViewCell l_cell in SelectedCells)
				{
					l_rows.Add(l_cell.RowIndex);
				}
				l_rows.RemoveWhere(i => i < 0 || i >= RowCount);
				return new GridEXSelectedItemCollection(this, l_rows);
			}
		}

		internal bool isRowSelected(int a_position)
		{
			if (a_position < 0 || a_position >= Rows.Count)
			{
				return false;
			}
			if (Rows[a_position].Selected)
			{
				return true;
			}
			foreach (DataGridViewCell l_cell in SelectedCells)
			{
				if (l_cell.RowIndex == a_position)
				{
					return true;
				}
			}
			return false;
		}

		internal void selectRow(int a_position, bool a_selected)
		{
			if (a_position >= 0 && a_position < Rows.Count)
			{
				Rows[a_position].Selected = a_selected;
			}
		}

		internal int dataIndexOf(GridEXRow a_row)
		{
			return a_row.m_dataItem == null ? a_row.m_position : m_binding.IndexOf(a_row.m_dataItem);
		}

		/// <summary>Repaints a row whose style or value changed, unless it is being formatted for painting now.</summary>
		internal void invalidateRow(int a_position)
		{
			if (!m_formatting && a_position >= 0 && a_position < Rows.Count)
			{
				pushUnbound(rowAt(a_position));
				InvalidateRow(a_position);
			}
		}

		/// <summary>Copies the values of the row's unbound cells into the DataGridView cells that show them.</summary>
		private void pushUnbound(GridEXRow a_row)
		{
			if (a_row == null)
			{
				return;
			}
			bool l_building = m_building;
			m_building = true;
			try
			{
				foreach (DataGridViewColumn l_view in Columns)
				{
					GridEXColumn l_col = l_view.Tag as GridEXColumn;
					if (l_col != null && l_view.DataPropertyName.Length == 0)
					{
						DataGridViewCell l_viewCell = Rows[a_row.m_position].Cells[l_view.Index];
						object l_value = a_row.Cells[l_col].Value;
						if (l_view is DataGridViewCheckBoxColumn && !(l_value is bool))
						{
							l_value = false;
						}
						if (!object.Equals(l_viewCell.Value, l_value))
						{
							l_viewCell.Value = l_value;
						}
					}
				}
			}
			finally
			{
				m_building = l_building;
			}
		}

		private GridEXColumn columnAt(int a_index)
		{
			return (a_index >= 0 && a_index < Columns.Count) ? Columns[a_index].Tag as GridEXColumn : null;
		}

		public new GridArea HitTest(int a_x, int a_y)
		{
			switch (base.HitTest(a_x, a_y).Type)
			{
				case DataGridViewHitTestType.Cell:
					return GridArea.Cell;
				case DataGridViewHitTestType.ColumnHeader:
					return GridArea.ColumnHeader;
				case DataGridViewHitTestType.RowHeader:
					return GridArea.RowHeader;
				case DataGridViewHitTestType.HorizontalScrollBar:
				case DataGridViewHitTestType.VerticalScrollBar:
					return GridArea.Scrollbar;
				default:
					return GridArea.Nothing;
			}
		}

		public GridHitTestInfo HitTest(Point a_point)
		{
			DataGridView.HitTestInfo l_info = base.HitTest(a_point.X, a_point.Y);
			GridArea l_area = HitTest(a_point.X, a_point.Y);
			GridEXLocation l_location = l_area == GridArea.Cell ? GridEXLocation.Cell
				: l_area == GridArea.ColumnHeader ? GridEXLocation.ColumnHeader
				: l_area == GridArea.RowHeader ? GridEXLocation.RowHeader : GridEXLocation.None;
			return new GridHitTestInfo(l_area, l_location, l_info.RowIndex, columnAt(l_info.ColumnIndex));
		}

		/// <summary>Position of the row under the point, -1 when none.</summary>
		public int RowPositionFromPoint(int a_x, int a_y)
		{
			int l_row = base.HitTest(a_x, a_y).RowIndex;
			return l_row < RowCount ? l_row : -1;
		}
		#endregion

		#region painting and formatting
		/// <summary>A designer may name the data set's table only after it set DataMember: the grid binds to it once it is placed.</summary>
		protected override void OnBindingContextChanged(EventArgs e)
		{
			if (m_dataSource is DataSet && !(m_binding.DataSource is DataView))
			{
				rebind();
			}
			base.OnBindingContextChanged(e);
		}

		/// <summary>Mono's grid paints at once when a scroll bar comes or goes: not while its columns are laid again, as it still scrolls to an old column.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (!m_building)
			{
				base.OnPaint(e);
			}
		}

		protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
		{
			GridEXRow l_row = rowAt(e.RowIndex);
			if (l_row != null)
			{
				m_formatting = true;
				try
				{
					ensureLoaded(l_row);
					if (FormattingRow != null)
					{
						l_row.ensureRowStyle();
						FormattingRow(this, new RowLoadEventArgs(l_row));
					}
				}
				finally
				{
					m_formatting = false;
				}
				pushUnbound(l_row);
			}
			base.OnRowPrePaint(e);
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			GridEXRow l_row = rowAt(e.RowIndex);
			GridEXColumn l_col = columnAt(e.ColumnIndex);
			if (l_row == null || l_col == null)
			{
				return;
			}
			m_formatting = true;
			try
			{
				ensureLoaded(l_row);
			}
			finally
			{
				m_formatting = false;
			}
			GridEXCell l_cell = l_row.Cells[l_col];
			if (AlternatingColors && (e.RowIndex % 2) == 1)
			{
				AlternatingRowFormatStyle.applyTo(e.CellStyle, Font);
			}
			if (l_col.TextAlignment != TextAlignment.Empty)
			{
				GridEXFormatStyle l_align = new GridEXFormatStyle();
				l_align.TextAlignment = l_col.TextAlignment;
				l_align.applyTo(e.CellStyle, Font);
			}
			l_col.CellStyle.applyTo(e.CellStyle, Font);
			if (l_row.RowStyle != null)
			{
				l_row.RowStyle.applyTo(e.CellStyle, Font);
			}
			if (l_cell.m_formatStyle != null)
			{
				l_cell.m_formatStyle.applyTo(e.CellStyle, Font);
			}
			if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
			{
				if (Columns[e.ColumnIndex].DataPropertyName.Length == 0)
				{
					e.Value = l_cell.Value is bool ? l_cell.Value : false;
					e.FormattingApplied = true;
				}
				return;
			}
			e.Value = l_cell.m_text ?? l_cell.formatValue(l_cell.Value);
			e.FormattingApplied = true;
		}

		protected override void OnCellToolTipTextNeeded(DataGridViewCellToolTipTextNeededEventArgs e)
		{
			base.OnCellToolTipTextNeeded(e);
			GridEXRow l_row = rowAt(e.RowIndex);
			GridEXColumn l_col = columnAt(e.ColumnIndex);
			if (l_row != null && l_col != null && !string.IsNullOrEmpty(l_row.Cells[l_col].ToolTipText))
			{
				e.ToolTipText = l_row.Cells[l_col].ToolTipText;
			}
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			if (DrawGridArea != null && !e.Handled)
			{
				DrawGridAreaEventArgs l_e = new DrawGridAreaEventArgs(e.Graphics, e.CellBounds, rowAt(e.RowIndex), columnAt(e.ColumnIndex));
				DrawGridArea(this, l_e);
				e.Handled = l_e.Handled;
			}
		}
		#endregion

		#region editing and deleting
		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			base.OnCellBeginEdit(e);
			GridEXRow l_row = rowAt(e.RowIndex);
			GridEXColumn l_col = columnAt(e.ColumnIndex);
			if (l_row == null || l_col == null || e.Cancel)
			{
				return;
			}
			if (!l_row.Cells[l_col].Editable)
			{
				e.Cancel = true;
				return;
			}
			if (EditingCell != null)
			{
				EditingCellEventArgs l_e = new EditingCellEventArgs(l_row, l_col);
				EditingCell(this, l_e);
				e.Cancel = l_e.Cancel;
			}
		}

		/// <summary>A cell's edit box that goes with the focus leaves it to the grid, so that keys still come to the grid (Mono's grid takes it back when an edit ends, not when it is cancelled or its row goes).</summary>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			bool l_focused = e.Control.Focused;
			base.OnControlRemoved(e);
			if (l_focused)
			{
				Focus();
			}
		}

		protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
		{
			base.OnCurrentCellDirtyStateChanged(e);
			if (IsCurrentCellDirty && CurrentCell != null)
			{
				if (CurrentCell is DataGridViewCheckBoxCell)
				{
					CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
				if (CellValueChanged != null)
				{
					CellValueChanged(this, new ColumnActionEventArgs(columnAt(CurrentCell.ColumnIndex), rowAt(CurrentCell.RowIndex)));
				}
			}
		}

		/// <summary>The grid validated (left, or a screen's Save validating the focused control) commits the cell's edit and the new record, as the GridEX does: Mono's grid commits a new record only when the cursor leaves its row.</summary>
		protected override void OnValidated(EventArgs e)
		{
			EndEdit();
			m_binding.EndEdit();
			base.OnValidated(e);
		}

		protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
		{
			base.OnCellValidating(e);
			if (UpdatingCell == null || !IsCurrentCellInEditMode)
			{
				return;
			}
			GridEXRow l_row = rowAt(e.RowIndex);
			GridEXColumn l_col = columnAt(e.ColumnIndex);
			if (l_row != null && l_col != null)
			{
				UpdatingCellEventArgs l_e = new UpdatingCellEventArgs(l_col, l_row.Cells[l_col].Value, e.FormattedValue);
				UpdatingCell(this, l_e);
				if (l_e.Cancel)
				{
					e.Cancel = true;
					CancelEdit();
				}
			}
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			GridEXRow l_row = rowAt(e.RowIndex);
			GridEXColumn l_col = columnAt(e.ColumnIndex);
			if (l_row == null || l_col == null || m_building)
			{
				return;
			}
			if (Columns[e.ColumnIndex].DataPropertyName.Length == 0)
			{
				l_row.Cells[l_col].Value = Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			}
			if (CellUpdated != null)
			{
				CellUpdated(this, new ColumnActionEventArgs(l_col, l_row));
			}
		}

		protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
		{
			base.OnColumnDisplayIndexChanged(e);
			GridEXColumn l_col = e.Column.Tag as GridEXColumn;
			if (!m_building && l_col != null && ColumnMoved != null)
			{
				ColumnMoved(this, new ColumnActionEventArgs(l_col));
			}
		}

		/// <summary>
		/// Delete on the selected rows of a grid that allows delete, as the GridEX does it: DeletingRecords
		/// first (its Cancel keeps the rows), then the rows go and RecordsDeleted is raised once. The
		/// grid does it itself, so the DataGridView's delete (Mono's removes the rows without
		/// UserDeletingRow) is not reached.
		/// </summary>
		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			if (e.KeyData != Keys.Delete || e.Handled || !AllowUserToDeleteRows || IsCurrentCellInEditMode || SelectedRows.Count == 0)
			{
				return base.ProcessDataGridViewKey(e);
			}
			CancelEventArgs l_e = new CancelEventArgs();
			OnDeletingRecords(l_e);
			if (!l_e.Cancel)
			{
				List<object> l_items = new List<object>();
				foreach (DataGridViewRow l_row in SelectedRows)
				{
					l_items.Add(l_row.DataBoundItem);
				}
				foreach (object l_item in l_items)
				{
					m_binding.Remove(l_item);
				}
				OnRecordsDeleted(EventArgs.Empty);
			}
			return true;
		}

		/// <summary>Raises DeletingRecords (set Cancel to keep the rows).</summary>
		protected virtual void OnDeletingRecords(CancelEventArgs e)
		{
			if (DeletingRecords != null)
			{
				DeletingRecords(this, e);
			}
		}

		/// <summary>Raises RecordsDeleted.</summary>
		protected virtual void OnRecordsDeleted(EventArgs e)
		{
			if (RecordsDeleted != null)
			{
				RecordsDeleted(this, e);
			}
		}

		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			// A value the user typed that does not fit the field is dropped, as the grid does.
			e.ThrowException = false;
			base.OnDataError(false, e);
		}
		#endregion

		#region settings
		public GridEXFormatStyleCollection FormatStyles
		{
			get { return m_formatStyles; }
		}

		public GridEXFormatStyle RowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle AlternatingRowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle FilterRowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle SelectedLightInactiveFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle TotalRowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle UpdatedCellFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle GroupRowFormatStyle { get; } = new GridEXFormatStyle();
		public ControlStyle EditorsControlStyle { get; } = new ControlStyle();

		public InheritableBoolean AllowEdit
		{
			get { return m_allowEdit; }
			set
			{
				m_allowEdit = value;
				ReadOnly = value == InheritableBoolean.False;
			}
		}

		public InheritableBoolean AllowDelete
		{
			get { return m_allowDelete; }
			set
			{
				m_allowDelete = value;
				AllowUserToDeleteRows = value == InheritableBoolean.True;
			}
		}

		/// <summary>
		/// The new record of a grid that takes new rows (AllowAddNew): Down on the last row, or Insert,
		/// adds a record to the bound list and puts the cell on it; it joins its table when the user
		/// leaves it. (Mono's own new row of the DataGridView drops loaded rows, so it is not used.)
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (addsNew(e.KeyData))
			{
				EndEdit();
				m_binding.AddNew();
				int l_column = CurrentCell != null ? CurrentCell.ColumnIndex : 0;
				for (int i = 0; i < Columns.Count && !Columns[l_column].Visible; i++)
				{
					l_column = i;
				}
				if (Rows.Count > 0 && Columns.Count > 0)
				{
					CurrentCell = Rows[Rows.Count - 1].Cells[l_column];
				}
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		private bool addsNew(Keys a_key)
		{
			return m_allowAddNew == InheritableBoolean.True && !ReadOnly && m_dataSource != null
				&& (a_key == Keys.Insert || (a_key == Keys.Down && (CurrentCell == null || CurrentCell.RowIndex == Rows.Count - 1)));
		}

		/// <summary>The same keys typed in a cell's edit box, which takes them before the grid's OnKeyDown.</summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			Keys l_key = (Keys)(int)m.WParam | ModifierKeys;
			if (m.Msg == 0x100 && addsNew(l_key))
			{
				OnKeyDown(new KeyEventArgs(l_key));
				return true;
			}
			return base.ProcessKeyPreview(ref m);
		}

		public InheritableBoolean AllowAddNew
		{
			get { return m_allowAddNew; }
			set
			{
				m_allowAddNew = value;
			}
		}

		public InheritableBoolean ColumnHeaders
		{
			get { return m_columnHeaders; }
			set
			{
				m_columnHeaders = value;
				ColumnHeadersVisible = value != InheritableBoolean.False;
			}
		}

		public InheritableBoolean RowHeaders
		{
			get { return m_rowHeaders; }
			set
			{
				m_rowHeaders = value;
				RowHeadersVisible = value == InheritableBoolean.True;
			}
		}

		public GridLines GridLines
		{
			get { return m_gridLines; }
			set
			{
				m_gridLines = value;
				switch (value)
				{
					case GridLines.None:
						CellBorderStyle = DataGridViewCellBorderStyle.None;
						break;
					case GridLines.Horizontal:
						CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
						break;
					case GridLines.Vertical:
						CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
						break;
					default:
						CellBorderStyle = DataGridViewCellBorderStyle.Single;
						break;
				}
			}
		}

		public bool AutomaticSort
		{
			get { return m_automaticSort; }
			set
			{
				m_automaticSort = value;
				buildColumns();
			}
		}

		public int FrozenColumns
		{
			get { return m_frozenColumns; }
			set
			{
				m_frozenColumns = value;
				buildColumns();
			}
		}

		public bool AllowColumnDrag
		{
			get { return AllowUserToOrderColumns; }
			set { AllowUserToOrderColumns = value; }
		}

		public TabKeyBehavior TabKeyBehavior
		{
			get { return StandardTab ? TabKeyBehavior.ControlNavigation : TabKeyBehavior.ColumnNavigation; }
			set { StandardTab = value == TabKeyBehavior.ControlNavigation; }
		}

		public ColumnAutoSizeMode ColumnAutoSizeMode
		{
			get { return m_columnAutoSizeMode; }
			set
			{
				m_columnAutoSizeMode = value;
				switch (value)
				{
					case ColumnAutoSizeMode.DataWidth:
						AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
						break;
					case ColumnAutoSizeMode.DataAndHeader:
						AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
						break;
					case ColumnAutoSizeMode.DisplayedCellsAndHeader:
						AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
						break;
					default:
						AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
						break;
				}
			}
		}

		public bool AlternatingColors { get; set; }
		/// <summary>Completes a typed cell text from the values of the column.</summary>
		public bool AutoComplete { get; set; }
		public bool GroupByBoxVisible { get; set; }
		public string GroupByBoxInfoText { get; set; }
		public InheritableBoolean TotalRow { get; set; }
		public InheritableBoolean AllowRemoveColumns { get; set; }
		public FilterMode FilterMode { get; set; }
		public FilterRowButtonStyle FilterRowButtonStyle { get; set; }
		public bool DynamicFiltering { get; set; }
		public HideSelection HideSelection { get; set; }
		public BackColorAlphaMode BackColorAlphaMode { get; set; }
		public GridLineStyle GridLineStyle { get; set; }
		public ActiveRowBorderStyle ActiveRowBorderStyle { get; set; }
		public EnterKeyBehavior EnterKeyBehavior { get; set; }
		public NewRowPosition NewRowPosition { get; set; }
		public bool AutoEdit { get; set; }
		public bool RecordNavigator { get; set; }
		public bool CurrentCellDroppedDown { get; set; }
		public ImageList ImageList { get; set; }
		public bool CheckEveryChangeValue { get; set; }
		public bool ColumnAutoResize { get; set; }
		public bool Hierarchical { get; set; }
		#endregion

		#region ISupportInitialize
		public void BeginInit()
		{
			((ISupportInitialize)this).BeginInit();
		}

		public void EndInit()
		{
			((ISupportInitialize)this).EndInit();
		}
		#endregion

		/// <summary>
		/// Whether a column set goes when its last column does; the stand-in lays no column sets
		/// out, so it only keeps the value.
		/// </summary>
		public bool ColumnSetAutoRemove { get; set; }

		#region sort and filter of the root table
		/// <summary>The root table's sort keys.</summary>
		public GridEXSortKeyCollection SortKeys
		{
			get { return m_rootTable.SortKeys; }
		}

		/// <summary>Shows the sort direction of the sort key columns in their headers.</summary>
		public void SetSortIndicators()
		{
			foreach (DataGridViewColumn l_column in Columns)
			{
				l_column.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
			}
			foreach (GridEXSortKey l_key in m_rootTable.SortKeys)
			{
				GridEXColumn l_col = l_key.getColumn(m_rootTable);
				if (l_col != null && Columns.Contains(l_col.Key))
				{
					Columns[l_col.Key].HeaderCell.SortGlyphDirection = l_key.SortOrder == Janus.Windows.GridEX.SortOrder.Descending ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.Ascending;
				}
			}
		}

		/// <summary>Filters the rows again by the root table's filter conditions.</summary>
		public void RefreshFilter()
		{
			applyFilter();
		}

		public GridEXFormatStyle FormatStyle { get; } = new GridEXFormatStyle();
		public FilterRowSeparator FilterRowSeparator { get; set; }
		public bool LogicalGrouping { get; set; }
		public ModeType SearchMode { get; set; }
		public SortStyleKey SortStyleKey { get; set; }
		#endregion

		/// <summary>The number of rows whose check box is checked.</summary>
		public int CheckedSetCount
		{
			get
			{
				int l_count = 0;
				foreach (GridEXRow l_row in GetRows())
				{
					if (l_row.CheckState == RowCheckState.Checked)
					{
						l_count++;
					}
				}
				return l_count;
			}
		}

		/// <summary>The state the header's check box shows.</summary>
		public RowCheckState DefaultHeaderCheckState { get; set; }

		/// <summary>The grid's table (its root table).</summary>
		public GridEXTable Table
		{
			get { return RootTable; }
		}
	}
}
