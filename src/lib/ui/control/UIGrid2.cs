using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using Janus.Windows.GridEX;
using lib.util;

namespace lib.ui.control
{
	/// <summary>
	/// The maker's real-time grid over the Dapfor grid. Its columns come from
	/// gridAttribute.columnStyles when the designer gave none; cells are shown in the format
	/// addCellFormat / addNumericalCellFormat or the column style gives. It hands out the data
	/// rows behind its rows (getSelectedRow, getSelectedRows), raises RowClick for a click on a
	/// row and, with gridAttribute.allowDelete, deletes the selected rows on Delete after
	/// BeforeDeletingRecords. Column order, widths and visibility can be saved and restored as a
	/// string (getColumnSettings / populateColumnSettings), and so can the font.
	/// </summary>
	public partial class UIGrid2 : Grid, UIControl
	{
		#region Fields

		private UIGridAttribute m_gridAttribute = new UIGridAttribute();
		private Dictionary<string, string> m_cellFormats = new Dictionary<string, string>();
		private bool m_attributeApplied = false;

		#endregion

		#region Events

		public event MouseEventHandler RowClick;

		public event CancelEventHandler BeforeDeletingRecords;

		#endregion

		#region Constructors

		public UIGrid2()
			: base()
		{
			this.PaintCell += new EventHandler<PaintCellEventArgs>(formatCell);
		}

		#endregion

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIGridAttribute gridAttribute
		{
			get { return m_gridAttribute; }
		}

		/// <summary>
		/// The grid itself, for code that reaches grids through their views.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIGrid2 grid
		{
			get { return this; }
		}

		/// <summary>
		/// Where a new row goes: on top (TopRow) or at the end.
		/// </summary>
		[DefaultValue(NewRowPosition.None)]
		public NewRowPosition NewRowPosition { get; set; }

		/// <summary>
		/// A clicked row is not scrolled into full view.
		/// </summary>
		[DefaultValue(false)]
		public bool noScrollWhenRowClick { get; set; }

		[DefaultValue(InheritableBoolean.Default)]
		public InheritableBoolean AllowEdit
		{
			get { return m_gridAttribute.allowEdit ? InheritableBoolean.True : InheritableBoolean.False; }
			set { m_gridAttribute.allowEdit = (value == InheritableBoolean.True); }
		}

		[DefaultValue(false)]
		public bool UseTextAntialiasing { get; set; }

		[DefaultValue(typeof(Color), "")]
		public Color AntialiasingBackColor { get; set; }

		#endregion

		#region Methods

		public virtual void initializeUI()
		{
			applyGridAttribute();
		}

		protected override void OnCreateControl()
		{
			applyGridAttribute();
			base.OnCreateControl();
		}

		/// <summary>
		/// Makes the columns from gridAttribute.columnStyles when the grid has no header yet, else
		/// names the header's columns that bear only their id with the styles' captions.
		/// Runs once; later calls do nothing.
		/// </summary>
		public void applyGridAttribute()
		{
			if (m_attributeApplied)
			{
				return;
			}
			m_attributeApplied = true;
			this.RowSelector.Visible = m_gridAttribute.showRowHeaders;
			if (this.Headers.Count > 0)
			{
				// a designer's header takes the styles' captions for the columns it names only by their id (in any case)
				foreach (UIGridColumnStyle l_style in m_gridAttribute.columnStyles)
				{
					Column l_named = string.IsNullOrEmpty(l_style.key ?? l_style.DataMember) ? null : System.Linq.Enumerable.FirstOrDefault(this.Headers[0].Columns, c => string.Equals(c.Id, l_style.key ?? l_style.DataMember, StringComparison.OrdinalIgnoreCase));
					if (l_named != null && (l_named.Name == null || l_named.Name == l_named.Id) && l_style.headerText != null)
					{
						l_named.Name = l_style.getCaption();
					}
				}
				return;
			}
			if (m_gridAttribute.columnStyles.Count == 0)
			{
				return;
			}
			Header l_header = new Header();
			foreach (UIGridColumnStyle l_style in m_gridAttribute.columnStyles)
			{
				if (string.IsNullOrEmpty(l_style.key ?? l_style.DataMember))
				{
					continue;
				}
				Column l_column = new Column(l_style.key ?? l_style.DataMember);
				l_column.Name = l_style.headerText == null ? null : l_style.getCaption();
				if (l_style.Width > 0)
				{
					l_column.Width = l_style.Width;
				}
				l_header.Columns.Add(l_column);
			}
			this.Headers.Add(l_header);
			foreach (UIGridColumnStyle l_style in m_gridAttribute.columnStyles)
			{
				if (!l_style.Visible && l_header[l_style.key ?? l_style.DataMember] != null)
				{
					l_header[l_style.key ?? l_style.DataMember].VisibleIndex = -1;
				}
			}
		}

		/// <summary>
		/// Shows the cells of column a_column as values of a_type.
		/// </summary>
		public void addCellFormat(string a_column, CellDataType a_type)
		{
			m_cellFormats[a_column] = cellFormat(a_type, false);
		}

		/// <summary>
		/// Shows the cells of column a_column as numbers of a_type, with the thousand separator.
		/// </summary>
		public void addNumericalCellFormat(string a_column, CellDataType a_type)
		{
			m_cellFormats[a_column] = cellFormat(a_type, true);
		}

		private static string cellFormat(CellDataType a_type, bool a_numerical)
		{
			switch (a_type)
			{
				case CellDataType.Float:
					return a_numerical ? "#,##0.##########" : "0.##########";
				case CellDataType.ULong:
					return a_numerical ? "#,##0" : "0";
				case CellDataType.DateTime:
					return "yyyy-MM-dd HH:mm:ss";
				default:
					return null;
			}
		}

		/// <summary>
		/// Shows a cell's value in its column's format, or the style's nullText when it has none.
		/// Handlers added later see the text and may change it.
		/// </summary>
		private void formatCell(object a_sender, PaintCellEventArgs a_e)
		{
			string l_key = a_e.Column.Id;
			if (l_key == null)
			{
				return;
			}
			object l_value = a_e.Value;
			UIGridColumnStyle l_style = m_gridAttribute.columnStyles[l_key];
			if (l_value == null || l_value == DBNull.Value)
			{
				if (l_style != null && l_style.nullText != null)
				{
					a_e.Text = l_style.nullText;
				}
				return;
			}
			string l_format;
			if (!m_cellFormats.TryGetValue(l_key, out l_format) && l_style != null)
			{
				l_format = l_style.getCellFormat();
			}
			if (l_format != null && l_value is IFormattable)
			{
				a_e.Text = ((IFormattable)l_value).ToString(l_format, CultureInfo.CurrentCulture);
			}
		}

		/// <summary>
		/// The data row behind a grid row: a bound row, or the row of an accessor.
		/// </summary>
		public static DataRow getDataRow(Row a_row)
		{
			if (a_row == null)
			{
				return null;
			}
			object l_data = a_row.DataObject;
			if (l_data is DataRowView)
			{
				return ((DataRowView)l_data).Row;
			}
			if (l_data is UIGrid2DataRowAccessor)
			{
				DataRowView l_source = ((UIGrid2DataRowAccessor)l_data).Source;
				return (l_source == null) ? null : l_source.Row;
			}
			return l_data as DataRow;
		}

		/// <summary>
		/// The data row of the focused row, or null when there is none.
		/// </summary>
		public DataRow getSelectedRow()
		{
			return getDataRow(this.FocusedRow);
		}

		/// <summary>
		/// The data rows of the selected rows; the focused row when none is selected.
		/// </summary>
		public DataRow[] getSelectedRows()
		{
			List<DataRow> l_rows = new List<DataRow>();
			foreach (Row l_row in this.Selection)
			{
				DataRow l_data = getDataRow(l_row);
				if (l_data != null)
				{
					l_rows.Add(l_data);
				}
			}
			if (l_rows.Count == 0 && getSelectedRow() != null)
			{
				l_rows.Add(getSelectedRow());
			}
			return l_rows.ToArray();
		}

		/// <summary>
		/// A new accessor for the rows of this grid.
		/// </summary>
		public UIGrid2DataRowAccessor NewDataRowAccessor()
		{
			return new UIGrid2DataRowAccessor();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Row l_row = this.HitTests.RowTest(e.Location);
			if (l_row == null)
			{
				return;
			}
			if (!this.noScrollWhenRowClick)
			{
				l_row.EnsureVisible();
			}
			MouseEventHandler l_handler = this.RowClick;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		/// <summary>
		/// Delete removes the selected data rows when gridAttribute.allowDelete is on and no
		/// BeforeDeletingRecords handler cancels.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None && m_gridAttribute.allowDelete)
			{
				DataRow[] l_rows = getSelectedRows();
				if (l_rows.Length > 0)
				{
					CancelEventArgs l_args = new CancelEventArgs();
					CancelEventHandler l_handler = this.BeforeDeletingRecords;
					if (l_handler != null)
					{
						l_handler(this, l_args);
					}
					if (!l_args.Cancel)
					{
						foreach (DataRow l_row in l_rows)
						{
							l_row.Delete();
						}
					}
					e.Handled = true;
					return;
				}
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// The grid's own menu (a font choice), set as its ContextMenu; views merge their items
		/// into it.
		/// </summary>
		public ContextMenu createDefaultContextMenu()
		{
			return UIGridUtil.createDefaultContextMenu(this);
		}

		private Header mainHeader()
		{
			return (this.Headers.Count > 0) ? this.Headers[0] : null;
		}

		/// <summary>
		/// Shows only the columns named in a_columns (comma separated), in that order.
		/// </summary>
		public void setColumnsVisible(string a_columns)
		{
			setColumnsVisible(a_columns, true);
		}

		/// <summary>
		/// With a_onlyThese, shows only the named columns, in the order given; otherwise hides the
		/// named columns and leaves the others.
		/// </summary>
		public void setColumnsVisible(string a_columns, bool a_onlyThese)
		{
			Header l_header = mainHeader();
			if (l_header == null || a_columns == null)
			{
				return;
			}
			List<string> l_names = new List<string>();
			foreach (string l_name in a_columns.Split(','))
			{
				if (l_name.Trim().Length > 0 && l_header[l_name.Trim()] != null)
				{
					l_names.Add(l_name.Trim());
				}
			}
			if (!a_onlyThese)
			{
				foreach (string l_name in l_names)
				{
					l_header[l_name].VisibleIndex = -1;
				}
				return;
			}
			foreach (Column l_column in l_header.Columns)
			{
				l_column.VisibleIndex = -1;
			}
			for (int i = 0; i < l_names.Count; i++)
			{
				l_header[l_names[i]].VisibleIndex = i;
			}
		}

		/// <summary>
		/// The columns' order, width and visibility as "key:width:visible;..." in shown order, the
		/// hidden columns last.
		/// </summary>
		public string getColumnSettings()
		{
			Header l_header = mainHeader();
			StringBuilder l_text = new StringBuilder();
			if (l_header == null)
			{
				return l_text.ToString();
			}
			List<Column> l_columns = new List<Column>(l_header.VisibleColumns);
			foreach (Column l_column in l_header.Columns)
			{
				if (!l_columns.Contains(l_column))
				{
					l_columns.Add(l_column);
				}
			}
			foreach (Column l_column in l_columns)
			{
				if (l_text.Length > 0)
				{
					l_text.Append(';');
				}
				l_text.Append(l_column.Id).Append(':').Append(l_column.Width.ToString(CultureInfo.InvariantCulture))
					.Append(':').Append(l_column.VisibleIndex >= 0 ? "1" : "0");
			}
			return l_text.ToString();
		}

		/// <summary>
		/// Restores what getColumnSettings gave; unknown keys are skipped and columns not named
		/// keep their settings.
		/// </summary>
		public void populateColumnSettings(string a_setting)
		{
			Header l_header = mainHeader();
			if (l_header == null || string.IsNullOrEmpty(a_setting))
			{
				return;
			}
			int l_position = 0;
			foreach (string l_part in a_setting.Split(';'))
			{
				string[] l_fields = l_part.Split(':');
				if (l_fields.Length < 3 || l_header[l_fields[0]] == null)
				{
					continue;
				}
				Column l_column = l_header[l_fields[0]];
				int l_width;
				if (int.TryParse(l_fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out l_width) && l_width > 0)
				{
					l_column.Width = l_width;
				}
				l_column.VisibleIndex = (l_fields[2] == "1") ? l_position++ : -1;
			}
		}

		/// <summary>
		/// The grid font in invariant FontConverter form (e.g. "Arial, 9pt").
		/// </summary>
		public string getFontSetting()
		{
			return Library.convertFontToString(this.Font);
		}

		/// <summary>
		/// Sets the grid font from getFontSetting's form; an empty or unreadable text keeps the
		/// font.
		/// </summary>
		public void setFontSetting(string a_font)
		{
			this.Font = Library.convertStringToFont(a_font, this.Font);
		}

		#endregion

		#region GridEX-style members

		/// <summary>
		/// The column styles (gridAttribute.columnStyles), for code written against the GridEX
		/// column list; the columns are made from them when the grid is created.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIGridColumnStyleCollection Columns
		{
			get { return m_gridAttribute.columnStyles; }
		}

		[DefaultValue(CalendarLookAndFeel.Standard)]
		public CalendarLookAndFeel CalendarLookAndFeel { get; set; }

		/// <summary>
		/// Whether the quick filter row shows; the grid has no filter row of its own, so this only
		/// keeps the state the callers toggle.
		/// </summary>
		[DefaultValue(FilterRowButtonState.None)]
		public FilterRowButtonState FilterRowButtonVisible { get; set; }

		[DefaultValue(FilterMode.None)]
		public FilterMode FilterMode { get; set; }

		/// <summary>
		/// Sorts the rows by the given columns, the first one first; columns not in the grid are
		/// skipped.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SortOrderCollection SortOrderCollection
		{
			set
			{
				Header l_header = mainHeader();
				if (l_header == null || value == null)
				{
					return;
				}
				foreach (Column l_column in new List<Column>(l_header.SortedColumns))
				{
					l_column.SortDirection = SortDirection.None;
				}
				foreach (Janus.Windows.GridEX.SortOrder l_order in value)
				{
					Column l_column = l_header[l_order.Column];
					if (l_column != null)
					{
						l_column.SortDirection = (l_order.Direction == SortOrderDirection.Descending) ? SortDirection.Descending : SortDirection.Ascending;
					}
				}
			}
		}

		/// <summary>
		/// Fits each shown column to its caption and cell texts.
		/// </summary>
		public void AutoSizeColumns()
		{
			Header l_header = mainHeader();
			if (l_header != null && this.IsHandleCreated)
			{
				l_header.AdjustColumns(true, true);
			}
		}

		#endregion

		#region current row and structure
		/// <summary>The row in focus; with none (an empty grid), a row of no data at Position -1, which the order views ask for on every key.</summary>
		public Row CurrentRow
		{
			get { return FocusedRow ?? new Row(null, null); }
		}

		public Row GetRow()
		{
			return FocusedRow;
		}

		/// <summary>A column for each column of the data source's table that the grid does not show yet.</summary>
		public void RetrieveStructure()
		{
			retrieveStructure(DataSource as DataTable);
		}

		/// <summary>A column for each column of a_table that the grid does not show yet, captioned by its field's message where there is one.</summary>
		protected void retrieveStructure(DataTable a_table)
		{
			DataTable l_table = a_table;
			if (l_table == null)
			{
				return;
			}
			Header l_header = Headers.Count > 0 ? Headers[0] : null;
			bool l_new = l_header == null;
			if (l_new)
			{
				l_header = new Header();
			}
			foreach (DataColumn l_column in l_table.Columns)
			{
				if (l_header[l_column.ColumnName] == null)
				{
					Column l_gridColumn = new Column(l_column.ColumnName);
					l_gridColumn.Name = lib.info.ClientInfo.msg(l_column.ColumnName);
					l_header.Columns.Add(l_gridColumn);
				}
			}
			if (l_new)
			{
				Headers.Add(l_header);
			}
		}

		/// <summary>Shows no data.</summary>
		public void SetData()
		{
			DataSource = null;
		}
		#endregion

		#region padding and scroll bars
		private bool m_noScrollBar;

		/// <summary>The spacing around the cells' texts, kept as the grid's Padding.</summary>
		public void setColumnsPadding(Padding a_padding)
		{
			this.Padding = a_padding;
		}

		/// <summary>With true the grid shows no scroll bars (a grid that follows another's scrolling).</summary>
		public bool noScrollBar
		{
			get { return m_noScrollBar; }
			set
			{
				m_noScrollBar = value;
				foreach (Control l_control in this.Controls)
				{
					if (l_control is ScrollBar)
					{
						l_control.VisibleChanged -= hideScrollBar;
						if (value)
						{
							l_control.VisibleChanged += hideScrollBar;
							l_control.Visible = false;
						}
					}
				}
			}
		}

		private void hideScrollBar(object sender, EventArgs e)
		{
			if (((Control)sender).Visible)
			{
				((Control)sender).Visible = false;
			}
		}
		#endregion

	}
}
