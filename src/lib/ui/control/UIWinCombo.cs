using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;

namespace lib.ui.control
{
	/// <summary>
	/// A plain drop-down list of a code table. lookupKey names the lookup, read by initializeUI
	/// through the query "Lookup.&lt;lookupKey&gt;" with lookupCondition (the code group, as the
	/// parameter lookup_condition) and the lookupParameter values; the table's first column is the
	/// value and its second the text shown, unless ValueMember / DisplayMember say otherwise.
	/// SelectedValue is bound to a column of bindingDataSource (bindingDataMember).
	/// showNullForDefaultInList adds an empty first entry (showing nullMsg). A fixed list can be
	/// given as a key/value table (DropDownList, then setFormat) or as items (AddAllList).
	/// </summary>
	public class UIWinCombo : ComboBox, UIControl, ISupportInitialize
	{
		#region Constants

		public const string LOOKUP_QUERY_PREFIX = "Lookup.";
		public const string LOOKUP_CONDITION = "lookup_condition";

		protected const string defaultKey_LOOKUP = "SYS_LOOKUP";
		protected const string sys_LOOKUP_PRO_TYPE_GRP = "PRO_TYPE_GRP";

		#endregion

		#region Fields

		private UIBinding m_binding;
		private string m_lookupKey = null;
		private string m_lookupCondition = null;
		private BorderStyle m_borderStyle = BorderStyle.Fixed3D;
		private string[] m_sourceDataString = null;
		private bool m_showAutoComplete = false;

		#endregion

		#region Constructors

		public UIWinCombo()
			: base()
		{
			m_binding = new UIBinding(this, "SelectedValue");
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		#endregion

		#region Properties

		[DefaultValue(null)]
		public object bindingDataSource
		{
			get { return m_binding.dataSource; }
			set { m_binding.dataSource = value; }
		}

		[DefaultValue(null)]
		public string bindingDataMember
		{
			get { return m_binding.dataMember; }
			set { m_binding.dataMember = value; }
		}

		[DefaultValue(null)]
		public virtual string lookupKey
		{
			get { return m_lookupKey; }
			set { m_lookupKey = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LookupKey
		{
			get { return this.lookupKey; }
			set { this.lookupKey = value; }
		}

		[DefaultValue(null)]
		public virtual string lookupCondition
		{
			get { return m_lookupCondition; }
			set { m_lookupCondition = value; }
		}

		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ParameterRow lookupParameter { get; set; }

		[DefaultValue(false)]
		public bool showNullForDefaultInList { get; set; }

		/// <summary>
		/// The text of the empty entry that showNullForDefaultInList adds.
		/// </summary>
		[DefaultValue(null)]
		public string nullMsg { get; set; }

		/// <summary>
		/// A fixed list: a table of key (value) and value (text) columns, shown by setFormat.
		/// </summary>
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataTable DropDownList { get; set; }

		/// <summary>
		/// The entry setFormat selects.
		/// </summary>
		[DefaultValue(0)]
		public int OptionIndex { get; set; }

		[DefaultValue(BorderStyle.Fixed3D)]
		public BorderStyle BorderStyle
		{
			get { return m_borderStyle; }
			set
			{
				m_borderStyle = value;
				this.FlatStyle = (value == BorderStyle.Fixed3D) ? FlatStyle.Standard : FlatStyle.Flat;
			}
		}

		[DefaultValue(false)]
		public bool ShowAutoComplete
		{
			get { return m_showAutoComplete; }
			set
			{
				m_showAutoComplete = value;
				applyAutoComplete();
			}
		}

		/// <summary>
		/// The words the typed text completes to when ShowAutoComplete is on.
		/// </summary>
		[DefaultValue(null)]
		public string[] SourceDataString
		{
			get { return m_sourceDataString; }
			set
			{
				m_sourceDataString = value;
				applyAutoComplete();
			}
		}

		[DefaultValue(false)]
		public bool UseTextAntialiasing { get; set; }

		[DefaultValue(typeof(System.Drawing.Color), "")]
		public System.Drawing.Color AntialiasingBackColor { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Reads the list of lookupKey, when one is set.
		/// </summary>
		public virtual void initializeUI()
		{
			if (!string.IsNullOrEmpty(this.lookupKey) && !this.DesignMode)
			{
				setDataSource(retrieveLookupTable(this.lookupKey, this.lookupCondition, this.lookupParameter));
			}
		}

		/// <summary>
		/// Takes a_lookupKey as the lookup and shows a_data, or reads the lookup's list when
		/// a_data is null.
		/// </summary>
		public void initLookup(string a_lookupKey, DataTable a_data)
		{
			this.lookupKey = a_lookupKey;
			if (a_data == null)
			{
				initializeUI();
			}
			else
			{
				setDataSource(a_data);
			}
		}

		/// <summary>
		/// The code table of a lookup: query "Lookup.&lt;a_lookupKey&gt;" with the given parameters
		/// and a_condition as lookup_condition, passed through ClientInfo.lookupTableProcesser.
		/// </summary>
		public static DataTable retrieveLookupTable(string a_lookupKey, string a_condition, ParameterRow a_parameter)
		{
			ParameterRow l_parameter = new ParameterRow();
			if (a_parameter != null)
			{
				foreach (string l_name in a_parameter.names)
				{
					l_parameter.addParameter(l_name, a_parameter[l_name]);
				}
			}
			if (!string.IsNullOrEmpty(a_condition))
			{
				l_parameter.addParameter(LOOKUP_CONDITION, a_condition);
			}
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable(LOOKUP_QUERY_PREFIX + a_lookupKey, l_parameter);
			ClientInfo.lookupTableProcesser.processLookupTable(ClientInfo.CurrentLanguage, a_lookupKey, l_table);
			return l_table;
		}

		/// <summary>
		/// Shows a_table as the list: its first column is the value and its second the text, unless
		/// ValueMember / DisplayMember name others. With showNullForDefaultInList an empty entry
		/// comes first. The selected value is kept when it is still in the list.
		/// </summary>
		public void setDataSource(DataTable a_table)
		{
			object l_value = this.SelectedValue;
			if (a_table == null)
			{
				this.DataSource = null;
				return;
			}
			string l_valueMember = string.IsNullOrEmpty(this.ValueMember) ? a_table.Columns[0].ColumnName : this.ValueMember;
			string l_displayMember = string.IsNullOrEmpty(this.DisplayMember) ? a_table.Columns[a_table.Columns.Count > 1 ? 1 : 0].ColumnName : this.DisplayMember;
			DataTable l_table = a_table;
			if (this.showNullForDefaultInList)
			{
				l_table = a_table.Clone();
				DataRow l_null = l_table.NewRow();
				if (this.nullMsg != null && l_table.Columns[l_displayMember].DataType == typeof(string) && l_displayMember != l_valueMember)
				{
					l_null[l_displayMember] = lib.util.Library.getLocalizedString(ClientInfo.CurrentLanguage, this.nullMsg);
				}
				l_table.Rows.Add(l_null);
				foreach (DataRow l_row in a_table.Rows)
				{
					l_table.ImportRow(l_row);
				}
			}
			this.DataSource = null;
			this.DisplayMember = l_displayMember;
			this.ValueMember = l_valueMember;
			this.DataSource = l_table;
			if (l_value != null)
			{
				this.SelectedValue = l_value;
			}
		}

		/// <summary>
		/// Shows the first table of a_set as the list (see setDataSource).
		/// </summary>
		public void SetDataSource(DataSet a_set)
		{
			setDataSource(a_set == null || a_set.Tables.Count == 0 ? null : a_set.Tables[0]);
		}

		/// <summary>
		/// Selects the entry of value a_value (as setData).
		/// </summary>
		public void SetValue(object a_value)
		{
			setData(a_value);
		}

		/// <summary>
		/// Selects the entry of value a_value.
		/// </summary>
		public void setData(object a_value)
		{
			this.SelectedValue = a_value;
		}

		/// <summary>
		/// The a_column value of the list row whose value is a_key, as a string; null when no row
		/// has that value.
		/// </summary>
		public string getData(object a_key, string a_column)
		{
			DataTable l_table = this.DataSource as DataTable;
			if (l_table == null || a_key == null)
			{
				return null;
			}
			foreach (DataRow l_row in l_table.Rows)
			{
				if (Convert.ToString(l_row[this.ValueMember]) == Convert.ToString(a_key))
				{
					return Convert.ToString(l_row[a_column]);
				}
			}
			return null;
		}

		/// <summary>
		/// Shows the DropDownList table (key and value columns) and selects the entry at
		/// OptionIndex.
		/// </summary>
		public void setFormat()
		{
			if (this.DropDownList == null)
			{
				return;
			}
			this.DataSource = null;
			this.DisplayMember = "value";
			this.ValueMember = "key";
			this.DataSource = this.DropDownList;
			if (this.OptionIndex >= 0 && this.OptionIndex < this.Items.Count)
			{
				this.SelectedIndex = this.OptionIndex;
			}
		}

		/// <summary>
		/// Adds every item of a_items to the list.
		/// </summary>
		public void AddAllList(IEnumerable a_items)
		{
			this.DataSource = null;
			foreach (object l_item in a_items)
			{
				this.Items.Add(l_item);
			}
		}

		/// <summary>
		/// The list row of the selected entry, or null.
		/// </summary>
		public DataRow findSelectedRow()
		{
			DataRowView l_view = this.SelectedItem as DataRowView;
			return (l_view == null) ? null : l_view.Row;
		}

		private void applyAutoComplete()
		{
			if (m_showAutoComplete && m_sourceDataString != null)
			{
				AutoCompleteStringCollection l_source = new AutoCompleteStringCollection();
				l_source.AddRange(m_sourceDataString);
				this.DropDownStyle = ComboBoxStyle.DropDown;
				this.AutoCompleteCustomSource = l_source;
				this.AutoCompleteSource = AutoCompleteSource.CustomSource;
				this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			}
			else
			{
				this.AutoCompleteMode = AutoCompleteMode.None;
			}
		}

		#endregion

		#region designer initialization
		/// <summary>The designer sets the combo up between BeginInit and EndInit: it is not redrawn meanwhile.</summary>
		public void BeginInit()
		{
			BeginUpdate();
		}

		public void EndInit()
		{
			EndUpdate();
		}
		#endregion

		/// <summary>The list of the combo as the first table of a data set; null when it has none.</summary>
		public DataSet getDataSource()
		{
			DataTable l_table = this.DataSource as DataTable;
			if (l_table == null)
			{
				return null;
			}
			DataSet l_set = new DataSet();
			l_set.Tables.Add(l_table.Copy());
			return l_set;
		}

		#region value
		/// <summary>Selects the item whose value is a_value.</summary>
		public void setValue(object a_value)
		{
			this.SelectedValue = a_value;
		}
		#endregion
	}
}
