using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.info;

namespace lib.ui.control
{
	/// <summary>
	/// A check box whose Value is the stored form of its state, so it can be bound to a column:
	/// checkedValue / uncheckedValue when given, else what dataType implies ("Y"/"N" for YNType,
	/// 1/0 for ONE_ZERO and the integer kinds, "A"/"I" for ACTIVE_INDICATOR, true/false
	/// otherwise).
	/// </summary>
	public class UICheckBox : CheckBox
	{
		#region Fields

		private UIBinding m_binding;
		private DataType m_dataType = DataType.BOOLEAN;
		private UICheckBoxAlignment m_alignment = UICheckBoxAlignment.Left;

		#endregion

		#region Events

		/// <summary>
		/// Raised when Value changes; the data binding listens to it.
		/// </summary>
		public event EventHandler ValueChanged;

		#endregion

		#region Constructors

		public UICheckBox()
			: base()
		{
			m_binding = new UIBinding(this, "Value");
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

		[DefaultValue(DataType.BOOLEAN)]
		public DataType dataType
		{
			get { return m_dataType; }
			set { m_dataType = value; }
		}

		[DefaultValue(null)]
		public string checkedValue { get; set; }

		[DefaultValue(null)]
		public string uncheckedValue { get; set; }

		[Browsable(false), DefaultValue(null)]
		public Control parentControl { get; set; }

		[DefaultValue(UICheckBoxAlignment.Left)]
		public UICheckBoxAlignment CheckBoxAlignment
		{
			get { return m_alignment; }
			set
			{
				m_alignment = value;
				this.CheckAlign = (value == UICheckBoxAlignment.Right) ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
			}
		}

		/// <summary>
		/// The stored form of the state (see the class comment). Setting it checks the box when
		/// the value matches the checked form, or is true, 1, "Y", "T" or "A".
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get { return (m_valueGiven && this.Checked == isCheckedValue(m_value)) ? m_value : toValue(this.Checked); }
			set
			{
				m_valueIsText = value is string;
				m_valueGiven = true;
				m_value = value;
				this.Checked = isCheckedValue(value);
			}
		}

		/// <summary>Whether the value last given was a text ("Y" ...): a box of no data type gives its state back in the same form.</summary>
		private bool m_valueIsText;

		/// <summary>
		/// The value last given: while the box shows its state, it is given back as it came (an empty value stays
		/// empty), as a binding only writes a value that the user changed; Mono's writes every bound box on a close.
		/// </summary>
		private object m_value;
		private bool m_valueGiven;

		#endregion

		#region Methods

		private object toValue(bool a_checked)
		{
			string l_mapped = a_checked ? this.checkedValue : this.uncheckedValue;
			if (l_mapped != null)
			{
				return l_mapped;
			}
			switch (m_dataType)
			{
				case DataType.YNType:
				case DataType.String:
				case DataType.Char:
					return a_checked ? "Y" : "N";
				case DataType.ONE_ZERO:
				case DataType.Int:
				case DataType.Decimal:
				case DataType.Double:
					return a_checked ? 1 : 0;
				case DataType.ACTIVE_INDICATOR:
					return a_checked ? "A" : "I";
				default:
					return m_valueIsText ? (object)(a_checked ? "Y" : "N") : a_checked;
			}
		}

		private bool isCheckedValue(object a_value)
		{
			if (a_value == null || a_value == DBNull.Value)
			{
				return false;
			}
			if (a_value is bool)
			{
				return (bool)a_value;
			}
			string l_text = Convert.ToString(a_value).Trim();
			if (this.checkedValue != null)
			{
				return l_text == this.checkedValue;
			}
			return l_text == "1" || l_text.Equals("Y", StringComparison.OrdinalIgnoreCase)
				|| l_text.Equals("T", StringComparison.OrdinalIgnoreCase)
				|| l_text.Equals("A", StringComparison.OrdinalIgnoreCase)
				|| l_text.Equals("true", StringComparison.OrdinalIgnoreCase);
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			EventHandler l_handler = this.ValueChanged;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		#endregion

		#region data field
		/// <summary>The column the box is bound to (bindingDataMember).</summary>
		[DefaultValue(null)]
		public string DataField
		{
			get { return bindingDataMember; }
			set { bindingDataMember = value; }
		}
		#endregion

		#region soft enabling
		/// <summary>Lets the user change the box or not; its checked state stays as it is.</summary>
		public void enableSoft(bool a_enabled)
		{
			this.Enabled = a_enabled;
		}
		#endregion
	}
}
