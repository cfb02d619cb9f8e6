using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using lib.data;
using lib.ui.events;

namespace lib.ui.control
{
	/// <summary>
	/// A multi-column combo whose Value is bound to a column of a data source (bindingDataSource
	/// / bindingDataMember). Its list is a code table: lookupKey names the lookup and
	/// lookupCondition the code group within it. setFirstRowDefault picks the first row when the
	/// value is empty, showNullForDefaultInList adds an empty first entry, and with valueInList a
	/// typed text must match a row. LookupValueChanged reports each new value with the row it
	/// came from.
	/// </summary>
	public class UICombo : MultiColumnCombo, UIControl
	{
		#region Fields

		private UIBinding m_binding;
		private object m_previousValue = null;
		private string m_dropDownRowFilter = null;
		private DataTable m_dbData = null;
		private string m_dbDataKey = null;

		/// <summary>
		/// Lookup key of the exchanges.
		/// </summary>
		public const string lookup_EXCHANGE = "EXCHANGE";

		/// <summary>
		/// Lookup key of the client name search (client_acc_code, client_acc_name).
		/// </summary>
		protected const string defaultKey_CLIENT_NAME_SEARCH = "CLIENT_NAME_SEARCH";

		#endregion

		#region Events

		public event LookupValueChangedEventHandler LookupValueChanged;

		#endregion

		#region Constructors

		public UICombo()
			: base()
		{
			m_binding = new UIBinding(this, "Value");
			this.valueInList = true;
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
		public virtual string lookupKey { get; set; }

		[DefaultValue(null)]
		public string lookupCondition { get; set; }

		[DefaultValue(null)]
		public ParameterRow lookupParameter { get; set; }

		[DefaultValue(false)]
		public bool setFirstRowDefault { get; set; }

		[DefaultValue(false)]
		public bool showNullForDefaultInList { get; set; }

		[DefaultValue(true)]
		public bool valueInList { get; set; }

		[DefaultValue(null)]
		public object defaultValue { get; set; }

		[DefaultValue(false)]
		public bool UseTextAntialiasing { get; set; }

		[DefaultValue(typeof(System.Drawing.Color), "")]
		public System.Drawing.Color AntialiasingBackColor { get; set; }

		/// <summary>
		/// The lookup's rows (query Lookup.&lt;lookupKey&gt;, see UIWinCombo.retrieveLookupTable),
		/// read once per key; null without a key.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected DataTable dbData
		{
			get
			{
				string l_key = this.lookupKey;
				if (string.IsNullOrEmpty(l_key))
				{
					return null;
				}
				if (m_dbData == null || m_dbDataKey != l_key)
				{
					m_dbData = UIWinCombo.retrieveLookupTable(l_key, this.lookupCondition, this.lookupParameter);
					m_dbDataKey = l_key;
				}
				return m_dbData;
			}
		}

		/// <summary>
		/// Return is a key of the combo (its KeyDown sees it) rather than of the form.
		/// </summary>
		[DefaultValue(false)]
		public bool acceptReturn { get; set; }

		/// <summary>
		/// Whether the drop-down list is open.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool WinIsShow
		{
			get { return this.DroppedDown; }
			set { this.DroppedDown = value; }
		}

		/// <summary>
		/// The drop-down list window.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIComboWindow WinClient
		{
			get { return new UIComboWindow(this); }
		}

		/// <summary>
		/// The control the user edits in: the combo itself.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control ActiveInstance
		{
			get { return this; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the default value when the combo has none: defaultValue, else the first row when
		/// setFirstRowDefault is on.
		/// </summary>
		public virtual void initializeUI()
		{
			if (this.DataSource == null && !this.DesignMode && this.dbData != null)
			{
				setData(this.dbData);
				return;
			}
			if (this.Value == null || this.Value == DBNull.Value)
			{
				if (this.defaultValue != null)
				{
					this.Value = this.defaultValue;
				}
				else if (this.setFirstRowDefault && this.Items.Count > 0)
				{
					this.SelectedIndex = this.showNullForDefaultInList && this.Items.Count > 1 ? 1 : 0;
				}
			}
		}

		/// <summary>
		/// Shows a_table as the list, with an empty first row when showNullForDefaultInList is on.
		/// </summary>
		public void setData(DataTable a_table)
		{
			DataTable l_table = a_table;
			if (a_table != null && this.showNullForDefaultInList)
			{
				l_table = a_table.Clone();
				l_table.Rows.Add(l_table.NewRow());
				foreach (DataRow l_row in a_table.Rows)
				{
					l_table.ImportRow(l_row);
				}
			}
			if (l_table != null && l_table.Columns.Count > 0 && string.IsNullOrEmpty(this.ValueMember))
			{
				this.ValueMember = l_table.Columns[0].ColumnName;
				this.DisplayMember = l_table.Columns[l_table.Columns.Count > 1 ? 1 : 0].ColumnName;
			}
			if (l_table != null && m_dropDownRowFilter != null)
			{
				l_table.DefaultView.RowFilter = m_dropDownRowFilter;
			}
			object l_value = this.Value;
			this.DataSource = l_table;
			this.Value = l_value;
			initializeUI();
		}

		/// <summary>
		/// Limits the list to the rows matching a_filter (a row filter on the table's DefaultView, which the list shows).
		/// </summary>
		public void setDropDownRowFilter(string a_filter)
		{
			m_dropDownRowFilter = a_filter;
			DataTable l_table = this.DataSource as DataTable;
			if (l_table != null)
			{
				object l_value = this.Value;
				l_table.DefaultView.RowFilter = a_filter;
				this.Value = l_value;
			}
		}

		/// <summary>
		/// The list row of the current value, or null.
		/// </summary>
		public DataRow findSelectedRow()
		{
			DataRowView l_view = this.SelectedItem as DataRowView;
			return (l_view == null) ? null : l_view.Row;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			if (this.acceptReturn && (keyData & Keys.KeyCode) == Keys.Return)
			{
				return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			object l_value = this.Value;
			object l_previous = m_previousValue;
			m_previousValue = l_value;
			LookupValueChangedEventHandler l_handler = this.LookupValueChanged;
			if (l_handler != null)
			{
				l_handler(this, new LookupValueChangedEventArgs(l_previous, l_value, findSelectedRow()));
			}
		}

		/// <summary>
		/// With valueInList, a typed text that matches no row is refused.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			if (this.valueInList && this.DataSource != null && this.Text.Length > 0 && this.SelectedIndex < 0)
			{
				int l_index = this.FindStringExact(this.Text);
				if (l_index < 0)
				{
					e.Cancel = true;
				}
				else
				{
					this.SelectedIndex = l_index;
				}
			}
			base.OnValidating(e);
		}

		#endregion

		#region lookup
		/// <summary>
		/// Takes a_lookupKey as the lookup and shows a_data, or reads the lookup's list again (with the
		/// current lookupParameter) when a_data is null.
		/// </summary>
		public void initLookup(string a_lookupKey, DataTable a_data)
		{
			this.lookupKey = a_lookupKey;
			m_dbData = null;
			setData(a_data != null ? a_data : this.dbData);
		}
		#endregion

		#region resetValue / focus

		/// <summary>
		/// Empties the box (no value chosen).
		/// </summary>
		public void resetValue()
		{
			this.Value = null;
		}

		/// <summary>
		/// Puts the input focus on the box (Focus()).
		/// </summary>
		public void focus()
		{
			this.Focus();
		}

		#endregion

		#region value list
		private bool m_isValueList;

		/// <summary>
		/// The items are value/text pairs (GridEXValueListItem): the box shows their Text and gives
		/// their Value.
		/// </summary>
		[DefaultValue(false)]
		public bool IsValueList
		{
			get { return m_isValueList; }
			set
			{
				m_isValueList = value;
				if (value)
				{
					this.DisplayMember = "Text";
					this.ValueMember = "Value";
				}
			}
		}

		/// <summary>The widths of the drop-down's columns (value, text).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int[] ColumnWidth = new int[2];
		#endregion

		/// <summary>The text of the combo (its value's display text).</summary>
		public string TextString
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>Passes a_value to the lookup's query as its parameter a_name and reads the list again.</summary>
		public void setExtraFilter(string a_name, object a_value)
		{
			if (this.lookupParameter == null)
			{
				this.lookupParameter = new ParameterRow();
			}
			this.lookupParameter.setValue(a_name, a_value);
			m_dbData = null;
			if (this.DataSource != null && this.dbData != null)
			{
				setData(this.dbData);
			}
		}
	}
}
