using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.info;
using lib.ui.events;

namespace lib.ui.control
{
	/// <summary>
	/// One column of a UIGrid as the designer describes it: the field (key / Column /
	/// DataMember / MappingName), the caption, the data type with its decimal places or format,
	/// the edit style and visibility. The grid turns each style into a GridEX column.
	/// </summary>
	public class UIGridColumnStyle : Component
	{
		#region Fields

		private string m_key = null;
		private string m_dataMember = null;
		private string m_headerText = null;
		private DataType m_dataType = DataType.String;
		private int m_decimalPlaces = -1;
		private string m_formatString = null;

		#endregion

		#region Events

		/// <summary>
		/// A cell of a Link column was clicked.
		/// </summary>
		public event UIGridCellEventHandler LinkClicked;

		/// <summary>
		/// A lookup column took a new value.
		/// </summary>
		public event LookupValueChangedEventHandler LookupValueUpdated;

		#endregion

		#region Constructors

		public UIGridColumnStyle()
		{
			this.Visible = true;
			this.VisibleInColumnChooser = true;
			this.ShowInCustomizationDialog = true;
			this.Width = 0;
		}

		public UIGridColumnStyle(IContainer a_container)
			: this()
		{
			if (a_container != null)
			{
				a_container.Add(this);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The column's key, and its field unless another is named.
		/// </summary>
		[DefaultValue(null)]
		public string key
		{
			get { return m_key; }
			set { m_key = value; }
		}

		[DefaultValue(null)]
		public string Key
		{
			get { return m_key; }
			set { m_key = value; }
		}

		/// <summary>
		/// The field shown; the key when not set.
		/// </summary>
		[DefaultValue(null)]
		public string DataMember
		{
			get { return string.IsNullOrEmpty(m_dataMember) ? m_key : m_dataMember; }
			set { m_dataMember = value; }
		}

		[DefaultValue(null)]
		public string Column
		{
			get { return this.DataMember; }
			set { setField(value); }
		}

		[DefaultValue(null)]
		public string MappingName
		{
			get { return this.DataMember; }
			set { setField(value); }
		}

		[DefaultValue(null)]
		public string headerText
		{
			get { return m_headerText; }
			set { m_headerText = value; }
		}

		[DefaultValue(null)]
		public string HeaderText
		{
			get { return m_headerText; }
			set { m_headerText = value; }
		}

		[DefaultValue(DataType.String)]
		public DataType dataType
		{
			get { return m_dataType; }
			set { m_dataType = value; }
		}

		/// <summary>
		/// Digits after the point of a numeric column; -1 shows the digits the value has.
		/// </summary>
		[DefaultValue(-1)]
		public int decimalPlaces
		{
			get { return m_decimalPlaces; }
			set { m_decimalPlaces = value; }
		}

		[DefaultValue(null)]
		public string formatString
		{
			get { return m_formatString; }
			set { m_formatString = value; }
		}

		[DefaultValue(null)]
		public string FormatString
		{
			get { return m_formatString; }
			set { m_formatString = value; }
		}

		[DefaultValue(null)]
		public string NumberFormat
		{
			get { return m_formatString; }
			set { m_formatString = value; }
		}

		/// <summary>
		/// Shown in a cell whose value is null.
		/// </summary>
		[DefaultValue(null)]
		public string nullText { get; set; }

		/// <summary>
		/// How the cells are edited; a style that names none is edited as its grid allows, one named
		/// None (ReadOnly, NoEdit ...) is read only.
		/// </summary>
		[DefaultValue(UIGridColumnEditStyle.None)]
		public UIGridColumnEditStyle editStyle
		{
			get { return m_editStyle; }
			set { m_editStyle = value; m_editStyleSet = true; }
		}

		private UIGridColumnEditStyle m_editStyle = UIGridColumnEditStyle.None;
		private bool m_editStyleSet;

		[DefaultValue(EditType.Default)]
		public EditType EditType { get; set; }

		[DefaultValue(UITextAlignment.General)]
		public UITextAlignment TextAlignment { get; set; }

		[DefaultValue(Janus.Windows.GridEX.TextAlignment.Empty)]
		public Janus.Windows.GridEX.TextAlignment HeaderAlignment { get; set; }

		[DefaultValue(FilterType.Text)]
		public FilterType FilterType { get; set; }

		[DefaultValue(true)]
		public bool Visible { get; set; }

		/// <summary>
		/// Width in pixels; 0 leaves it to the grid.
		/// </summary>
		[DefaultValue(0)]
		public int Width { get; set; }

		[DefaultValue(false)]
		public bool ReadOnly { get; set; }

		[DefaultValue(true)]
		public bool VisibleInColumnChooser { get; set; }

		[DefaultValue(true)]
		public bool ShowInCustomizationDialog { get; set; }

		[DefaultValue(0)]
		public int MinColumnWidthResizeMask { get; set; }

		[DefaultValue(false)]
		public bool IsLastColumn { get; set; }

		[DefaultValue(false)]
		public bool IsDecimal { get; set; }

		[DefaultValue(false)]
		public bool IsDateTime { get; set; }

		[DefaultValue(false)]
		public bool IsLink { get; set; }

		[DefaultValue(false)]
		public bool IsImage { get; set; }

		[DefaultValue(false)]
		public bool IsApprove { get; set; }

		[DefaultValue(false)]
		public bool CellNeedReDraw { get; set; }

		[DefaultValue(null)]
		public string SortKey { get; set; }

		[DefaultValue(null)]
		public string lookupKey { get; set; }

		#endregion

		#region Methods

		private void setField(string a_field)
		{
			m_dataMember = a_field;
			if (string.IsNullOrEmpty(m_key))
			{
				m_key = a_field;
			}
		}

		/// <summary>
		/// True when the column holds numbers.
		/// </summary>
		public bool isNumeric()
		{
			return this.IsDecimal || m_dataType == DataType.Int || m_dataType == DataType.Decimal || m_dataType == DataType.Double;
		}

		/// <summary>
		/// The format a cell of this column is shown in: formatString, else one from the data
		/// type (thousands and decimalPlaces for numbers, date and time for dates).
		/// </summary>
		public string getCellFormat()
		{
			if (!string.IsNullOrEmpty(m_formatString))
			{
				return m_formatString;
			}
			if (isNumeric())
			{
				return (m_decimalPlaces >= 0) ? "N" + m_decimalPlaces.ToString(CultureInfo.InvariantCulture) : "#,##0.##########";
			}
			if (this.IsDateTime || m_dataType == DataType.DateTime)
			{
				return "yyyy-MM-dd HH:mm:ss";
			}
			if (m_dataType == DataType.Date)
			{
				return "yyyy-MM-dd";
			}
			return null;
		}

		/// <summary>
		/// The caption: a "=Name" resource reference shows the message of Name, and each [Name] of
		/// a text its message.
		/// </summary>
		public string getCaption()
		{
			string l_text = m_headerText ?? m_key ?? "";
			return l_text.StartsWith("=") ? lib.info.ClientInfo.msg(l_text.Substring(1))
				: lib.util.Library.getLocalizedString(lib.info.ClientInfo.CurrentLanguage, l_text);
		}

		/// <summary>
		/// Makes the GridEX column for this style.
		/// </summary>
		public GridEXColumn createColumn()
		{
			GridEXColumn l_column = new GridEXColumn(m_key ?? this.DataMember, this.DataMember, true);
			l_column.Caption = getCaption();
			l_column.FormatString = getCellFormat();
			l_column.Visible = this.Visible;
			l_column.VisibleInColumnChooser = this.VisibleInColumnChooser;
			if (this.Width > 0)
			{
				l_column.Width = this.Width;
			}
			l_column.HeaderAlignment = this.HeaderAlignment;
			switch (this.TextAlignment)
			{
				case UITextAlignment.Near: l_column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near; break;
				case UITextAlignment.Center: l_column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center; break;
				case UITextAlignment.Far: l_column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far; break;
				default:
					l_column.TextAlignment = isNumeric() ? Janus.Windows.GridEX.TextAlignment.Far : Janus.Windows.GridEX.TextAlignment.Near;
					break;
			}
			switch (this.editStyle)
			{
				case UIGridColumnEditStyle.CheckBox:
					l_column.ColumnType = ColumnType.CheckBox;
					l_column.EditType = EditType.CheckBox;
					break;
				case UIGridColumnEditStyle.Link:
				case UIGridColumnEditStyle.Button:
					l_column.ColumnType = ColumnType.Link;
					l_column.EditType = EditType.NoEdit;
					break;
				case UIGridColumnEditStyle.EditBox:
					l_column.EditType = EditType.TextBox;
					break;
				case UIGridColumnEditStyle.DropDownList:
					l_column.EditType = EditType.DropDownList;
					break;
				default:
					l_column.EditType = (this.EditType != EditType.Default) ? this.EditType : m_editStyleSet ? EditType.NoEdit : EditType.TextBox;
					break;
			}
			if (this.ReadOnly)
			{
				l_column.EditType = EditType.NoEdit;
			}
			if (this.IsLink)
			{
				l_column.ColumnType = ColumnType.Link;
			}
			return l_column;
		}

		/// <summary>
		/// Raises LinkClicked for a cell of a_row.
		/// </summary>
		public void performLinkClicked(GridEXRow a_row)
		{
			UIGridCellEventHandler l_handler = this.LinkClicked;
			if (l_handler != null)
			{
				l_handler(this, new UIGridCellEventArgs(a_row, m_key));
			}
		}

		public void performLookupValueUpdated(LookupValueChangedEventArgs a_e)
		{
			LookupValueChangedEventHandler l_handler = this.LookupValueUpdated;
			if (l_handler != null)
			{
				l_handler(this, a_e);
			}
		}

		#endregion

		#region designer settings of the site's grids
		/// <summary>The format of the cells (FormatString).</summary>
		[DefaultValue(null)]
		public string Format
		{
			get { return m_formatString; }
			set { m_formatString = value; }
		}

		/// <summary>The culture the cells are formatted in; null for the current one.</summary>
		[DefaultValue(null)]
		public IFormatProvider FormatInfo { get; set; }

		/// <summary>The text alignment as the framework's TextAlignment.</summary>
		public System.Windows.Forms.HorizontalAlignment Alignment
		{
			get { return this.TextAlignment == UITextAlignment.Far ? System.Windows.Forms.HorizontalAlignment.Right : this.TextAlignment == UITextAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center : System.Windows.Forms.HorizontalAlignment.Left; }
			set { this.TextAlignment = value == System.Windows.Forms.HorizontalAlignment.Right ? UITextAlignment.Far : value == System.Windows.Forms.HorizontalAlignment.Center ? UITextAlignment.Center : UITextAlignment.Near; }
		}
		#endregion

		/// <summary>A cell of the column took a new value.</summary>
		public event UIGridCellEventHandler CellValueChanged;

		/// <summary>Raises CellValueChanged for a cell of a_row.</summary>
		public void performCellValueChanged(GridEXRow a_row)
		{
			UIGridCellEventHandler l_handler = this.CellValueChanged;
			if (l_handler != null)
			{
				l_handler(this, new UIGridCellEventArgs(a_row, m_key));
			}
		}

		#region band columns
		public object Tag { get; set; }

		/// <summary>
		/// Lays a_grid out over a_table: a column for each band header (UIGrid.BandTags) whose data
		/// column is in a_columns, in its header's style and keyed by the data column's name; the other
		/// columns of a_columns come hidden. The column of the band header at a_key_index leads. The
		/// grid's sort keys stay.
		/// </summary>
		public static void createGridColumnStyles(UIGrid a_grid, System.Data.DataColumnCollection a_columns, System.Data.DataTable a_table, int a_key_index)
		{
			GridEXTable l_table = new GridEXTable();
			System.Collections.Generic.List<string> l_shown = new System.Collections.Generic.List<string>();
			for (int i = 0; i < a_grid.BandTags.Count; i++)
			{
				TableHeaderTag l_tag = a_grid.BandTags[i] as TableHeaderTag;
				if (l_tag == null || l_tag.Column == null || !a_columns.Contains(l_tag.Column.ColumnName))
				{
					continue;
				}
				UIGridColumnStyle l_style = l_tag.GridStyle ?? new UIGridColumnStyle();
				l_style.DataMember = l_tag.Column.ColumnName;
				GridEXColumn l_column = l_style.createColumn();
				l_column.Key = l_tag.Column.ColumnName;
				l_column.DataMember = l_tag.Column.ColumnName;
				if (i == a_key_index)
				{
					l_table.Columns.Insert(0, l_column);
				}
				else
				{
					l_table.Columns.Add(l_column);
				}
				l_shown.Add(l_tag.Column.ColumnName);
			}
			foreach (System.Data.DataColumn l_data in a_columns)
			{
				if (!l_shown.Contains(l_data.ColumnName))
				{
					GridEXColumn l_column = new GridEXColumn(l_data.ColumnName, l_data.ColumnName, true);
					l_column.Visible = false;
					l_table.Columns.Add(l_column);
				}
			}
			GridEXSortKey[] l_keys = new GridEXSortKey[a_grid.RootTable.SortKeys.Count];
			a_grid.RootTable.SortKeys.CopyTo(l_keys, 0);
			l_table.SortKeys.AddRange(l_keys);
			if (a_grid.DataSource != a_table)
			{
				a_grid.DataSource = a_table;
			}
			a_grid.RootTable = l_table;
		}
		#endregion
	}
}
