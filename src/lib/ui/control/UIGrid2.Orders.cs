using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using Dapfor.Net.Ui;

namespace lib.ui.control
{
	/// <summary>
	/// The order grid's half of UIGrid2: rows made from data row accessors and kept by key
	/// (DataKeyIndex), an in-memory view of them (ActiveInmem) that filters rows by key lists and
	/// sorts them by sort keys, code columns shown through code tables, and the order grid's settings.
	/// </summary>
	public partial class UIGrid2
	{
		#region Nested

		/// <summary>The filter keys of a grid: for each column, the values (or row keys) of the rows it shows.</summary>
		public class FilterKeys : Dictionary<string, List<object>>, IEnumerable<object>
		{
			IEnumerator<object> IEnumerable<object>.GetEnumerator()
			{
				foreach (KeyValuePair<string, List<object>> l_pair in this)
				{
					yield return l_pair;
				}
			}
		}

		/// <summary>
		/// The rows the grid holds (Source) and the ones it shows: a row is shown when, for every
		/// filter key, its value of that column or its row key is in the key's list.
		/// </summary>
		public class InmemView
		{
			private UIGrid2 m_grid;

			internal InmemView(UIGrid2 a_grid)
			{
				m_grid = a_grid;
				this.FilterRowKeys = new FilterKeys();
				this.SortKeys = new List<SortKey>();
				this.Source = new List<DataRow>();
				this.TabularRows = new List<Row>();
			}

			public FilterKeys FilterRowKeys { get; set; }

			public List<SortKey> SortKeys { get; private set; }

			/// <summary>The data rows of every row, shown or not.</summary>
			public List<DataRow> Source { get; private set; }

			/// <summary>The grid rows shown.</summary>
			public List<Row> TabularRows { get; private set; }

			/// <summary>Whether a cell is being edited.</summary>
			public bool IsEditing
			{
				get { return m_grid.IsInEditMode; }
			}

			/// <summary>The condition the filter keys were last made from, or an empty one.</summary>
			public T FilterRowCondition<T>() where T : class, new()
			{
				return (this.condition as T) ?? new T();
			}

			internal object condition { get; set; }

			/// <summary>Whether a_row passes the filter keys (a_key is its row key).</summary>
			public bool accepts(object a_key, DataRow a_row)
			{
				foreach (KeyValuePair<string, List<object>> l_filter in this.FilterRowKeys)
				{
					object l_value = a_row.Table.Columns.Contains(l_filter.Key) ? a_row[l_filter.Key] : null;
					if (!l_filter.Value.Contains(a_key) && !l_filter.Value.Any(x => Object.Equals(Convert.ToString(x), Convert.ToString(l_value))))
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>Shows again the rows that pass the filter keys, in the order of the sort keys.</summary>
			public void applyFilter()
			{
				m_grid.showRows();
			}
		}

		/// <summary>The text search of the grid.</summary>
		public class TextSearch
		{
			/// <summary>Whether a search text must match a cell's whole text.</summary>
			public bool MatchWholeColumn { get; set; }
		}

		#endregion

		#region Fields

		private InmemView m_inmem;
		private Dictionary<object, DataRow> m_keys = new Dictionary<object, DataRow>();
		private Dictionary<object, UIGrid2DataRowAccessor> m_items = new Dictionary<object, UIGrid2DataRowAccessor>();
		private Dictionary<string, string> m_name_rewrites = new Dictionary<string, string>();
		private Dictionary<string, string> m_replaces = new Dictionary<string, string>();
		private HashSet<object> m_read_only_rows = new HashSet<object>();
		private List<string> m_sum_columns = new List<string>();
		private List<string> m_trail_columns = new List<string>();
		private Dictionary<string, DataTable> m_codes = new Dictionary<string, DataTable>();

		#endregion

		#region Settings

		public bool AllowEditInvalidRow { get; set; }

		public bool ShowNotification { get; set; }

		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }

		public bool AllowSorting { get; set; }

		public bool ColumnHeaderContextMenu { get; set; }

		public bool ApplyLastEditInChannel { get; set; }

		public bool CancelEditWhenLostDataKeyFocus { get; set; }

		public bool SortByOrderPriceType { get; set; }

		public bool SortByOrderSide { get; set; }

		public bool ShowOrderStatusBorder { get; set; }

		public bool AllowUpdateBookmarkRow { get; set; }

		/// <summary>The name the grid's layout is stored under.</summary>
		public string DesignTimeName { get; set; }

		/// <summary>The grid edits no cell of its own.</summary>
		public bool IsInEditMode
		{
			get { return false; }
		}

		public TextSearch GridTextSearch { get; } = new TextSearch();

		#endregion

		#region Rows

		public InmemView ActiveInmem
		{
			get
			{
				if (m_inmem == null)
				{
					m_inmem = new InmemView(this);
				}
				return m_inmem;
			}
		}

		/// <summary>The data rows by row key.</summary>
		public Dictionary<object, DataRow> DataKeyIndex
		{
			get { return m_keys; }
		}

		/// <summary>The data rows of every row (ActiveInmem.Source).</summary>
		public List<DataRow> Source
		{
			get { return this.ActiveInmem.Source; }
		}

		/// <summary>The grid itself as the root table of its rows.</summary>
		public UIGrid2 RootTable
		{
			get { return this; }
		}

		/// <summary>The column of the focused cell: the one last clicked.</summary>
		public Column CurrentColumn { get; private set; }

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			Cell l_cell = this.HitTest(e.Location);
			if (l_cell != null)
			{
				this.CurrentColumn = l_cell.Column;
				this.FocusedRow = l_cell.Row;
			}
			base.OnMouseDown(e);
		}

		/// <summary>Adds the row of a_item (keyed by its ID) and shows it when it passes the filter keys.</summary>
		public void createGridRow(UIGrid2DataRowAccessor a_item)
		{
			if (a_item == null || a_item.Source == null)
			{
				return;
			}
			DataRow l_row = a_item.Source.Row;
			object l_key = a_item.ID;
			DataRow l_old;
			if (m_keys.TryGetValue(l_key, out l_old))
			{
				this.Source.Remove(l_old);
			}
			m_keys[l_key] = l_row;
			m_items[l_key] = a_item;
			this.Source.Add(l_row);
			if (this.ActiveInmem.accepts(l_key, l_row))
			{
				Row l_grid_row = this.Rows.Add(a_item.Source);
				this.ActiveInmem.TabularRows.Add(l_grid_row);
			}
		}

		/// <summary>Takes every row off the grid.</summary>
		public void clearRows()
		{
			this.Rows.Clear();
			this.ActiveInmem.TabularRows.Clear();
			this.Source.Clear();
			m_keys.Clear();
			m_items.Clear();
			m_read_only_rows.Clear();
		}

		/// <summary>Takes every row off the grid (as the grid is disposed).</summary>
		public void ClearContent()
		{
			this.clearRows();
		}

		/// <summary>Shows the rows that pass the filter keys, in the order of the sort keys.</summary>
		private void showRows()
		{
			this.Rows.Clear();
			this.ActiveInmem.TabularRows.Clear();
			IEnumerable<KeyValuePair<object, DataRow>> l_rows = m_keys;
			foreach (SortKey l_key in this.ActiveInmem.SortKeys.AsEnumerable().Reverse())
			{
				Func<KeyValuePair<object, DataRow>, string> l_value = x => x.Value.Table.Columns.Contains(l_key.Column) ? Convert.ToString(x.Value[l_key.Column]) : "";
				l_rows = l_key.Order == RowSortOrder.DESC ? l_rows.OrderByDescending(l_value).ToList() : l_rows.OrderBy(l_value).ToList();
			}
			foreach (KeyValuePair<object, DataRow> l_entry in l_rows.ToList())
			{
				if (this.ActiveInmem.accepts(l_entry.Key, l_entry.Value))
				{
					this.ActiveInmem.TabularRows.Add(this.Rows.Add(m_items[l_entry.Key].Source));
				}
			}
		}

		/// <summary>Focuses the first row shown.</summary>
		public void setRowToFirstPosition()
		{
			if (this.Rows.Count > 0)
			{
				this.FocusedRow = this.Rows[0];
				this.Rows[0].EnsureVisible();
			}
		}

		/// <summary>A read-only row takes no edits.</summary>
		public void setRowReadOnly(Row a_row, bool a_read_only)
		{
			if (a_read_only)
			{
				m_read_only_rows.Add(a_row.DataObject);
			}
			else
			{
				m_read_only_rows.Remove(a_row.DataObject);
			}
		}

		/// <summary>Sorts by step first (a_column), before the other sort keys.</summary>
		public void gridSortInStep(string a_column)
		{
			this.ActiveInmem.SortKeys.Add(new SortKey(a_column, RowSortOrder.ASC));
		}

		/// <summary>Sorts by column a_column (after the keys already set) and shows the rows so.</summary>
		public void gridSortByColumnName(string a_column, RowSortOrder a_order)
		{
			this.ActiveInmem.SortKeys.Add(new SortKey(this.rewrite(a_column), a_order));
			this.showRows();
		}

		#endregion

		#region Columns

		/// <summary>Column a_name is also known as a_target.</summary>
		public void AddNameRewrite(string a_name, string a_target)
		{
			m_name_rewrites[a_name] = a_target;
		}

		private string rewrite(string a_name)
		{
			string l_target;
			return m_name_rewrites.TryGetValue(a_name, out l_target) ? l_target : a_name;
		}

		/// <summary>Shows the columns listed in a_columns (comma separated), in that order, and no others.</summary>
		public void setColumnVisible(string a_columns)
		{
			foreach (UIGridColumnStyle l_style in this.Columns)
			{
				l_style.Visible = false;
			}
			foreach (string l_name in a_columns.Split(','))
			{
				UIGridColumnStyle l_style = this.Columns[this.rewrite(l_name.Trim())];
				if (l_style != null)
				{
					l_style.Visible = true;
				}
			}
			this.setColumnsVisible(a_columns, true);
		}

		/// <summary>The grid's columns, in shown order.</summary>
		public IEnumerable<Column> getColumns()
		{
			Header l_header = mainHeader();
			return l_header == null ? Enumerable.Empty<Column>() : l_header.Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex);
		}

		/// <summary>The cells of column a_column of a_columns show the description of their code in code table a_code_table.</summary>
		public void addColumnReplace(UIGridColumnStyleCollection a_columns, string a_column, string a_code_table)
		{
			if (a_columns[a_column] != null)
			{
				if (m_replaces.Count == 0)
				{
					this.PaintCell += new EventHandler<PaintCellEventArgs>(this.replaceCode);
				}
				m_replaces[a_column] = a_code_table;
			}
		}

		/// <summary>Reads the code tables of the replaced columns again (in the user's language).</summary>
		public void changeLanguage()
		{
			m_codes.Clear();
			this.Invalidate();
		}

		/// <summary>The description of code a_code of code table a_table, or the code when it has none.</summary>
		private string codeText(string a_table, string a_code)
		{
			DataTable l_codes;
			if (!m_codes.TryGetValue(a_table, out l_codes))
			{
				lib.data.ParameterRow l_parameter = new lib.data.ParameterRow();
				l_parameter.addParameter("table_code", a_table);
				l_codes = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("LabelOrderStatus.GetOrderStatus", l_parameter);
				m_codes[a_table] = l_codes;
			}
			foreach (DataRow l_row in l_codes.Rows)
			{
				if (Convert.ToString(l_row["code"]) == a_code)
				{
					return Convert.ToString(l_row["description"]);
				}
			}
			return a_code;
		}

		/// <summary>The columns totalled under the grid.</summary>
		public void sumColumn(params string[] a_columns)
		{
			m_sum_columns.AddRange(a_columns);
		}

		/// <summary>The total of column a_column over the rows shown.</summary>
		public decimal getSum(string a_column)
		{
			decimal l_sum = 0;
			foreach (Row l_row in this.ActiveInmem.TabularRows)
			{
				object l_value = l_row.getValue(a_column);
				if (l_value != null && l_value != DBNull.Value)
				{
					l_sum += Convert.ToDecimal(l_value);
				}
			}
			return l_sum;
		}

		/// <summary>The quantity columns shown after the other columns, in this order.</summary>
		public void trailColumn(params string[] a_columns)
		{
			m_trail_columns.AddRange(a_columns.Where(c => !m_trail_columns.Contains(c)));
		}

		#endregion

		#region Painting

		/// <summary>Paints row a_row: a read-only row greyed, the others in the grid's colours.</summary>
		public PaintRowEventArgs initBackColorRowPaintEventArgs(PaintRowEventArgs a_e, DataRow a_row)
		{
			if (a_e.Row != null && m_read_only_rows.Contains(a_e.Row.DataObject))
			{
				a_e.Row.BackColor = SystemColors.Control;
			}
			return a_e;
		}

		/// <summary>Paints the cells of a_row in the colours of a_format.</summary>
		public void paintGridCell(Row a_row, CellFormatValue a_format)
		{
			if (a_row != null)
			{
				a_row.BackColor = a_format.BackColor;
				a_row.Invalidate();
			}
		}

		/// <summary>Paints the cells of the row of a_row in the colours of a_format.</summary>
		public void paintGridCell(DataRow a_row, CellFormatValue a_format)
		{
			foreach (Row l_row in this.Rows)
			{
				if (getDataRow(l_row) == a_row)
				{
					this.paintGridCell(l_row, a_format);
				}
			}
		}

		/// <summary>Shows a replaced column's code as its description.</summary>
		private void replaceCode(object a_sender, PaintCellEventArgs a_e)
		{
			string l_table;
			if (a_e.Column.Id != null && m_replaces.TryGetValue(a_e.Column.Id, out l_table) && a_e.Value != null && a_e.Value != DBNull.Value)
			{
				a_e.Text = this.codeText(l_table, Convert.ToString(a_e.Value));
			}
		}

		#endregion
	}
}
