using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.util;

namespace lib.ui.control
{
	/// <summary>
	/// The maker's data grid over GridEX: its columns come from gridAttribute.columnStyles (laid
	/// out when the grid is shown or bound, see applyGridAttribute) and it hands out the data
	/// rows behind its grid rows (getSelectedRow, getSelectedRows, getRowFromPoint). Column
	/// order, widths and visibility can be saved and restored as a string (getColumnSettings /
	/// populateColumnSettings), and so can the font (getFontSetting / setFontSetting).
	/// </summary>
	public partial class UIGrid : GridEX, UIControl
	{
		#region Fields

		private readonly UIGridAttribute m_gridAttribute = new UIGridAttribute();
		private bool m_attributeApplied = false;

		#endregion

		#region Constructors

		public UIGrid()
			: base()
		{
		}

		#endregion

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIGridAttribute gridAttribute
		{
			get { return m_gridAttribute; }
		}

		[DefaultValue(false)]
		public bool UseTextAntialiasing { get; set; }

		/// <summary>Whether currency columns show the currency code (set by the views, read by their formatting).</summary>
		public bool IsCurrencyCode { get; set; }

		[DefaultValue(typeof(Color), "")]
		public Color AntialiasingBackColor { get; set; }

		/// <summary>
		/// The data source; binding it lays out the columns first.
		/// </summary>
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				// the designer binds before it adds or names the column styles: those are laid out later (initializeUI, OnHandleCreated)
				if (m_gridAttribute.columnStyles.Count > 0 && !System.Linq.Enumerable.Any(m_gridAttribute.columnStyles, s => string.IsNullOrEmpty(s.DataMember)))
				{
					applyGridAttribute();
				}
				base.DataSource = value;
			}
		}

		#endregion

		#region Methods

		public virtual void initializeUI()
		{
			applyGridAttribute();
			if (m_dataView != null)
			{
				m_dataView.RefreshCurrent();
			}
		}

		/// <summary>
		/// Applies gridAttribute to the grid and, when column styles are given, makes the grid's
		/// columns from them, followed by the columns it held that no style names (the column sets of
		/// its layout stay). Runs once; later calls do nothing.
		/// </summary>
		public void applyGridAttribute()
		{
			if (m_attributeApplied)
			{
				return;
			}
			m_attributeApplied = true;
			UIGridAttribute l_attr = m_gridAttribute;
			this.AllowAddNew = l_attr.allowAddNew ? InheritableBoolean.True : InheritableBoolean.False;
			this.AllowEdit = l_attr.allowEdit ? InheritableBoolean.True : InheritableBoolean.False;
			this.AllowDelete = l_attr.allowDelete ? InheritableBoolean.True : InheritableBoolean.False;
			this.RowHeaders = l_attr.showRowHeaders ? InheritableBoolean.True : InheritableBoolean.False;
			this.RecordNavigator = l_attr.showRecordNavigator;
			this.AlternatingColors = l_attr.showAlternatingColors;
			this.MultiSelect = (l_attr.rowSelectionMode == UIGridRowSelectionMode.MultipleRow);
			this.SelectionMode = (l_attr.cellSelectionMode == UIGridCellSelectionMode.SingleCell)
				? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
			this.AutoSizeColumnsMode = l_attr.columnAutoResize ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			if (l_attr.columnStyles.Count > 0)
			{
				GridEXTable l_table = new GridEXTable();
				foreach (UIGridColumnStyle l_style in l_attr.columnStyles)
				{
					l_table.Columns.Add(l_style.createColumn());
				}
				// the columns the grid holds already (its layout's, or added by the screen) that no style names stay, after them
				foreach (GridEXColumn l_column in new List<GridEXColumn>(this.RootTable.Columns))
				{
					if (l_table.Columns[l_column.Key] == null)
					{
						this.RootTable.Columns.Remove(l_column);
						l_column.Position = l_table.Columns.Count;
						l_table.Columns.Add(l_column);
					}
				}
				l_table.ColumnSets.AddRange(this.RootTable.ColumnSets);
				this.RootTable = l_table;
			}
			// a caption of the layout that is a message key ("usergroup_code") shows its message
			foreach (GridEXColumn l_column in this.RootTable.Columns)
			{
				if (lib.info.ClientInfo.findMessage(lib.info.ClientInfo.CurrentLanguage, l_column.Caption) != null)
				{
					l_column.Caption = lib.info.ClientInfo.msg(l_column.Caption);
				}
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			applyGridAttribute();
			base.OnHandleCreated(e);
		}

		/// <summary>A column laid out from the data, captioned by its field ("client_acc_id"), shows the field's message where there is one.</summary>
		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
			GridEXColumn l_column = e.Column.Tag as GridEXColumn;
			if (l_column != null && l_column.Caption == l_column.Key && lib.info.ClientInfo.findMessage(lib.info.ClientInfo.CurrentLanguage, l_column.Caption) != null)
			{
				l_column.Caption = lib.info.ClientInfo.msg(l_column.Caption);
			}
			// a column the screen adds itself, captioned by a message key ("$protfolio.lbl.cash.Amount"), shows its message
			else if (l_column == null && lib.info.ClientInfo.findMessage(lib.info.ClientInfo.CurrentLanguage, e.Column.HeaderText) != null)
			{
				e.Column.HeaderText = lib.info.ClientInfo.msg(e.Column.HeaderText);
			}
			base.OnColumnAdded(e);
		}

		/// <summary>
		/// A link column raises its style's LinkClicked.
		/// </summary>
		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			UIGridColumnStyle l_style = m_gridAttribute.columnStyles[this.Columns[e.ColumnIndex].Name];
			if (l_style != null && (l_style.IsLink || l_style.editStyle == UIGridColumnEditStyle.Link || l_style.editStyle == UIGridColumnEditStyle.Button))
			{
				l_style.performLinkClicked(this.GetRow(e.RowIndex));
			}
		}

		/// <summary>
		/// Shows a style's nullText in a cell that holds no value.
		/// </summary>
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			if (e.ColumnIndex >= 0 && (e.Value == null || e.Value == DBNull.Value))
			{
				UIGridColumnStyle l_style = m_gridAttribute.columnStyles[this.Columns[e.ColumnIndex].Name];
				if (l_style != null && l_style.nullText != null)
				{
					e.Value = l_style.nullText.StartsWith("=") ? l_style.nullText.Substring(1) : l_style.nullText;
					e.FormattingApplied = true;
				}
			}
		}

		protected override bool ProcessDialogKey(Keys a_keyData)
		{
			if (a_keyData == Keys.Enter && m_gridAttribute.enterKeyBehavior == UIGridEnterKeyBehavior.EnterKey)
			{
				return true;
			}
			return base.ProcessDialogKey(a_keyData);
		}

		private static DataRow toDataRow(GridEXRow a_row)
		{
			if (a_row == null)
			{
				return null;
			}
			object l_item = a_row.DataRow;
			DataRowView l_view = l_item as DataRowView;
			return (l_view != null) ? l_view.Row : l_item as DataRow;
		}

		/// <summary>
		/// The data row of the current row, or null when there is none.
		/// </summary>
		public DataRow getSelectedRow()
		{
			if (this.RowCount == 0 || this.Row < 0)
			{
				return null;
			}
			return toDataRow(this.GetRow());
		}

		/// <summary>
		/// Commits the edit in progress: the cell's value to the current row, then the row to its table.
		/// </summary>
		public void postData()
		{
			this.EndEdit();
			GridEXRow l_row = (this.RowCount == 0 || this.Row < 0) ? null : this.GetRow();
			if (l_row != null)
			{
				l_row.EndEdit();
			}
		}

		/// <summary>
		/// The data rows of the selected rows, in grid order; the current row when none is
		/// selected.
		/// </summary>
		public DataRow[] getSelectedRows()
		{
			List<DataRow> l_rows = new List<DataRow>();
			foreach (GridEXSelectedItem l_item in this.SelectedItems)
			{
				DataRow l_row = toDataRow(l_item.GetRow());
				if (l_row != null && !l_rows.Contains(l_row))
				{
					l_rows.Add(l_row);
				}
			}
			if (l_rows.Count == 0)
			{
				DataRow l_current = getSelectedRow();
				if (l_current != null)
				{
					l_rows.Add(l_current);
				}
			}
			return l_rows.ToArray();
		}

		/// <summary>
		/// Deletes the selected data rows, after asking deleteRowWarningMessage when one is set, as a
		/// delete in the grid does: BeforeDeletingRecords first (its Cancel keeps them), RecordsDeleted
		/// after. Returns false when the user said no, a handler cancelled or nothing was selected.
		/// </summary>
		public bool deleteSelectedRows()
		{
			DataRow[] l_rows = getSelectedRows();
			if (l_rows.Length == 0)
			{
				return false;
			}
			string l_warning = m_gridAttribute.deleteRowWarningMessage;
			if (!string.IsNullOrEmpty(l_warning)
				&& MessageBox.Show(this.FindForm(), l_warning, "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return false;
			}
			CancelEventArgs l_args = new CancelEventArgs();
			OnDeletingRecords(l_args);
			if (l_args.Cancel)
			{
				return false;
			}
			foreach (DataRow l_row in l_rows)
			{
				l_row.Delete();
			}
			OnRecordsDeleted(EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// Key of the column under the point (client coordinates), or null.
		/// </summary>
		public string getColumnNameFromPoint(int a_x, int a_y)
		{
			GridHitTestInfo l_info = this.HitTest(new Point(a_x, a_y));
			return (l_info == null || l_info.Column == null) ? null : l_info.Column.Key;
		}

		/// <summary>
		/// The data row under the point (client coordinates), or null.
		/// </summary>
		public DataRow getRowFromPoint(int a_x, int a_y)
		{
			int l_position = this.RowPositionFromPoint(a_x, a_y);
			if (l_position < 0 || l_position >= this.RowCount)
			{
				return null;
			}
			return toDataRow(this.GetRow(l_position));
		}

		/// <summary>
		/// Sorts the rows by the column a_key alone.
		/// </summary>
		public void sortColumn(string a_key, bool a_ascending)
		{
			this.RootTable.SortKeys.Clear();
			this.RootTable.SortKeys.Add(new GridEXSortKey(this.RootTable.Columns[a_key], a_ascending ? Janus.Windows.GridEX.SortOrder.Ascending : Janus.Windows.GridEX.SortOrder.Descending));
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
		/// named columns and leaves the others. A name of a column set stands for the set's columns.
		/// </summary>
		public void setColumnsVisible(string a_columns, bool a_onlyThese)
		{
			List<string> l_names = new List<string>();
			foreach (string l_name in (a_columns ?? "").Split(','))
			{
				if (l_name.Trim().Length > 0)
				{
					l_names.Add(l_name.Trim());
					GridEXColumnSet l_set = this.RootTable.ColumnSets[l_name.Trim()];
					foreach (GridEXColumn l_column in (l_set != null) ? l_set.Columns : new List<GridEXColumn>())
					{
						if (!l_names.Contains(l_column.Key))
						{
							l_names.Add(l_column.Key);
						}
					}
				}
			}
			foreach (GridEXColumn l_column in this.RootTable.Columns)
			{
				bool l_named = l_names.Contains(l_column.Key);
				if (a_onlyThese)
				{
					l_column.Visible = l_named;
					if (l_named)
					{
						l_column.Position = l_names.IndexOf(l_column.Key);
					}
				}
				else if (l_named)
				{
					l_column.Visible = false;
				}
			}
		}

		/// <summary>
		/// The columns' order, width and visibility as "key:width:visible;..." in shown order.
		/// </summary>
		public string getColumnSettings()
		{
			List<GridEXColumn> l_columns = new List<GridEXColumn>(this.RootTable.Columns);
			l_columns.Sort((a, b) => a.Position.CompareTo(b.Position));
			StringBuilder l_text = new StringBuilder();
			foreach (GridEXColumn l_column in l_columns)
			{
				if (l_text.Length > 0)
				{
					l_text.Append(';');
				}
				l_text.Append(l_column.Key).Append(':').Append(l_column.Width.ToString(CultureInfo.InvariantCulture))
					.Append(':').Append(l_column.Visible ? "1" : "0");
			}
			return l_text.ToString();
		}

		/// <summary>
		/// Restores what getColumnSettings gave; unknown keys are skipped and columns not named
		/// keep their settings.
		/// </summary>
		public void populateColumnSettings(string a_setting)
		{
			if (string.IsNullOrEmpty(a_setting))
			{
				return;
			}
			int l_position = 0;
			foreach (string l_part in a_setting.Split(';'))
			{
				string[] l_fields = l_part.Split(':');
				if (l_fields.Length < 3 || !this.RootTable.Columns.Contains(l_fields[0]))
				{
					continue;
				}
				GridEXColumn l_column = this.RootTable.Columns[l_fields[0]];
				int l_width;
				if (int.TryParse(l_fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out l_width) && l_width > 0)
				{
					l_column.Width = l_width;
				}
				l_column.Visible = (l_fields[2] == "1");
				l_column.Position = l_position++;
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

		#region escape
		/// <summary>Whether the grid takes Escape as its own key (true) or leaves it to its form (false), e.g. to close a lookup dialog.</summary>
		[DefaultValue(false)]
		public bool AcceptsEscape { get; set; }

		protected override bool IsInputKey(Keys a_keyData)
		{
			if (a_keyData == Keys.Escape)
			{
				return AcceptsEscape;
			}
			return base.IsInputKey(a_keyData);
		}
		#endregion

		#region selection count
		/// <summary>How many rows are selected.</summary>
		public int rowSelectedCount()
		{
			return this.SelectedItems.Count;
		}
		#endregion

		/// <summary>Raised before a record is added to the grid's table; a handler may cancel the adding.</summary>
		public event System.ComponentModel.CancelEventHandler RecordsAdding;

		/// <summary>Raises RecordsAdding; true when a handler cancelled.</summary>
		public bool isRecordsAddingCancelled()
		{
			CancelEventArgs l_args = new CancelEventArgs();
			if (RecordsAdding != null)
			{
				RecordsAdding(this, l_args);
			}
			return l_args.Cancel;
		}

		#region designer settings of the site's grids
		/// <summary>Whether the user may open the column chooser.</summary>
		public bool ColumnChooser { get; set; }

		/// <summary>Whether several rows may be selected at once.</summary>
		public bool EnableMultiSelect
		{
			get { return this.MultiSelect; }
			set { this.MultiSelect = value; }
		}

		/// <summary>The name of the table the grid shows, and of the top table of its hierarchy.</summary>
		public string TableName { get; set; }
		public string TopParentTableName { get; set; }
		#endregion

		/// <summary>A cell's new value raises the CellValueChanged of its column's style.</summary>
		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			UIGridColumnStyle l_style = m_gridAttribute.columnStyles[this.Columns[e.ColumnIndex].Name];
			if (l_style != null)
			{
				l_style.performCellValueChanged(this.GetRow(e.RowIndex));
			}
		}

		#region band headers
		/// <summary>The headers of the grid's band (TableHeaderTag): the data columns it shows and their styles.</summary>
		public System.Collections.ArrayList BandTags { get; } = new System.Collections.ArrayList();

		/// <summary>The object the grid's cells call back; none by default.</summary>
		public object CallHandler { get; set; }

		/// <summary>Whether a field without a value shows its null text.</summary>
		public bool ShowEmptyField { get; set; }

		/// <summary>The grid row read by field name.</summary>
		public UIGridRow groupRow(GridEXRow a_row)
		{
			return (UIGridRow)a_row;
		}
		#endregion

		/// <summary>Shows the rows of a_table.</summary>
		public void SetData(System.Data.DataTable a_table)
		{
			DataSource = a_table;
		}

		#region data view
		private UIGridDataView m_dataView;

		/// <summary>The rows of the grid from a named query (see UIGridDataView).</summary>
		public UIGridDataView DataView
		{
			get
			{
				if (m_dataView == null)
				{
					m_dataView = new UIGridDataView(this);
				}
				return m_dataView;
			}
		}
		#endregion
	}
}
