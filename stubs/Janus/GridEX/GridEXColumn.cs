// Stand-in for the Janus GridEX control, written for this project: a column of a GridEX table,
// found by its key; the grid shows it as a DataGridView column bound to DataMember.
using System;
using System.Collections;

namespace Janus.Windows.GridEX
{
	public class GridEXColumn
	{
		#region fields
		private string m_key;
		private string m_caption;
		private string m_dataMember;
		private bool m_bound = true;
		private int m_width = 100;
		private bool m_visible = true;
		private int m_position = -1;
		private GridEXFormatStyle m_cellStyle;
		private GridEXFormatStyle m_headerStyle;
		private EditType m_editType = EditType.Default;
		private string m_formatString;
		private TextAlignment m_textAlignment;
		internal GridEXTable m_table;
		#endregion

		#region constructors
		public GridEXColumn()
		{
		}

		public GridEXColumn(string a_key)
		{
			m_key = a_key;
			m_caption = a_key;
			m_dataMember = a_key;
		}

		public GridEXColumn(string a_key, ColumnType a_columnType)
			: this(a_key)
		{
			ColumnType = a_columnType;
		}

		public GridEXColumn(string a_key, ColumnType a_columnType, EditType a_editType)
			: this(a_key, a_columnType)
		{
			m_editType = a_editType;
		}

		/// <summary>A column whose caption is the key, bound or not to the data field of that name.</summary>
		public GridEXColumn(string a_key, string a_dataMember, bool a_bound)
			: this(a_key)
		{
			m_dataMember = a_bound ? (a_dataMember ?? a_key) : null;
			Bound = a_bound;
		}
		#endregion

		#region properties
		public string Key
		{
			get { return m_key; }
			set { m_key = value; }
		}

		public string Caption
		{
			get { return m_caption ?? m_key; }
			set { m_caption = value; changed(); }
		}

		/// <summary>The data field shown in the column; empty for an unbound column.</summary>
		public string DataMember
		{
			get { return m_dataMember; }
			set { m_dataMember = value; changed(true); }
		}

		public bool Bound
		{
			get { return m_bound; }
			set { m_bound = value; changed(true); }
		}

		public int Width
		{
			get { return m_width; }
			set { if (m_width != value) { m_width = value; changed(); } }
		}

		public bool Visible
		{
			get { return m_visible; }
			set { if (m_visible != value) { m_visible = value; changed(); } }
		}

		/// <summary>Display order among the table's columns.</summary>
		public int Position
		{
			get { return m_position < 0 ? Index : m_position; }
			set { m_position = value; changed(true); }
		}

		public int Index
		{
			get { return m_table == null ? -1 : m_table.Columns.IndexOf(this); }
		}

		public GridEXTable Table
		{
			get { return m_table; }
		}

		public GridEXFormatStyle CellStyle
		{
			get { return m_cellStyle ?? (m_cellStyle = new GridEXFormatStyle()); }
			set { m_cellStyle = value; changed(); }
		}

		public GridEXFormatStyle HeaderStyle
		{
			get { return m_headerStyle ?? (m_headerStyle = new GridEXFormatStyle()); }
			set { m_headerStyle = value; changed(); }
		}

		public TextAlignment TextAlignment
		{
			get { return m_textAlignment; }
			set { m_textAlignment = value; changed(); }
		}

		public TextAlignment HeaderAlignment { get; set; }

		public string FormatString
		{
			get { return m_formatString; }
			set { m_formatString = value; changed(); }
		}

		public EditType EditType
		{
			get { return m_editType; }
			set { m_editType = value; changed(true); }
		}

		public ColumnType ColumnType { get; set; }
		public FilterEditType FilterEditType { get; set; }
		public InheritableBoolean AllowGroup { get; set; }
		public AggregateFunction AggregateFunction { get; set; }
		public string TotalFormatString { get; set; }
		public bool VisibleInColumnChooser { get; set; } = true;
		public bool Selectable { get; set; } = true;
		public bool WordWrap { get; set; }
		public int MaxLines { get; set; } = 1;
		public int TopMargin { get; set; }
		public int BottomMargin { get; set; }
		public bool HasValueList { get; set; }
		public bool LimitToList { get; set; }
		public object DefaultValue { get; set; }
		public FilterableProperty FilterableProperty { get; set; }
		public string Text { get; set; }
		public Hashtable ExtendedProperties { get; } = new Hashtable();

		public InheritableBoolean AllowEdit { get; set; }

		/// <summary>The value of this column's cell in the grid's current row.</summary>
		public object Value
		{
			get { return (m_table == null || m_table.GridEX == null) ? null : m_table.GridEX.GetValue(this); }
			set
			{
				if (m_table != null && m_table.GridEX != null)
				{
					m_table.GridEX.SetValue(this, value);
				}
			}
		}

		private GridEXValueListItemCollection m_valueList;

		/// <summary>Value/text pairs: a cell whose value is in the list shows the item's text.</summary>
		public GridEXValueListItemCollection ValueList
		{
			get
			{
				if (m_valueList == null)
				{
					m_valueList = new GridEXValueListItemCollection();
					HasValueList = true;
				}
				return m_valueList;
			}
		}

		private GridEXDropDown m_dropDown;

		public GridEXDropDown DropDownList
		{
			get { return m_dropDown ?? (m_dropDown = new GridEXDropDown()); }
			set { m_dropDown = value; }
		}
		#endregion

		#region methods
		private void changed()
		{
			changed(false);
		}

		private void changed(bool a_structure)
		{
			if (m_table != null)
			{
				m_table.columnChanged(this, a_structure);
			}
		}

		public override string ToString()
		{
			return Key;
		}
		#endregion
	}
}
