using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;

namespace lib.ui.control
{
	/// <summary>
	/// A numeric box bound to a column of a data source (bindingDataSource / bindingDataMember).
	/// It remembers the value it had when it got the focus (oldValue) so that validation can
	/// tell a value the user typed from one that was set; it refuses a minus sign unless
	/// enableNegativeNumber is on, and with enableFastThousandInput a 'k' types three zeros and
	/// an 'm' six.
	/// </summary>
	public class UINumericTextBox : NumericEditBox, UIControl
	{
		#region Fields

		private UIBinding m_binding;
		private object m_oldValue = null;
		private bool m_enableNegativeNumber = false;

		/// <summary>
		/// When true, subclasses write trace lines.
		/// </summary>
		protected bool debugMode = false;

		#endregion

		#region Constructors

		public UINumericTextBox()
			: base()
		{
			m_binding = new UIBinding(this, "Value");
			this.Keys000 = "K .";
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

		[DefaultValue(false)]
		public virtual bool enableNegativeNumber
		{
			get { return m_enableNegativeNumber; }
			set { m_enableNegativeNumber = value; }
		}

		[DefaultValue(false)]
		public bool enableFastThousandInput { get; set; }

		/// <summary>
		/// The characters (either case) that type "000" under enableFastThousandInput; null for
		/// none.
		/// </summary>
		[DefaultValue("K .")]
		public string Keys000 { get; set; }

		[DefaultValue(typeof(decimal), "0")]
		public decimal ScaleMultiple { get; set; }

		[DefaultValue(typeof(decimal), "0")]
		public decimal ScaleDivision { get; set; }

		/// <summary>
		/// The value when the box last got the focus or was set by setValue.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object oldValue
		{
			get { return m_oldValue; }
		}

		/// <summary>
		/// The edit box itself (composite number boxes put a separate text box here).
		/// </summary>
		[Browsable(false)]
		public TextBox txtValue
		{
			get { return this; }
		}

		/// <summary>
		/// The value in invariant form, as it goes into a query ("" when empty).
		/// </summary>
		[Browsable(false)]
		public string CodeText
		{
			get { return (this.Value == null) ? "" : Convert.ToString(this.Value, CultureInfo.InvariantCulture); }
		}

		[Browsable(false), DefaultValue(null)]
		public Control parentControl { get; set; }

		[DefaultValue(false)]
		public bool UseTextAntialiasing { get; set; }

		[DefaultValue(typeof(System.Drawing.Color), "")]
		public System.Drawing.Color AntialiasingBackColor { get; set; }

		#endregion

		#region Methods

		public virtual void initializeUI()
		{
		}

		/// <summary>
		/// The value as a decimal, 0 when empty.
		/// </summary>
		public decimal getValue()
		{
			return (this.Value == null) ? 0m : Convert.ToDecimal(this.Value, CultureInfo.InvariantCulture);
		}

		public string getText()
		{
			return this.Text;
		}

		/// <summary>
		/// Sets the value from code; it then counts as not modified.
		/// </summary>
		public void setValue(object a_value)
		{
			this.Value = a_value;
			updateOldValue();
		}

		public void setNumber(decimal a_value)
		{
			setValue(a_value);
		}

		public void setEnabled(bool a_enabled)
		{
			this.Enabled = a_enabled;
		}

		/// <summary>
		/// Types a_text at the end of the box, as if keyed in.
		/// </summary>
		public virtual void appendText(string a_text)
		{
			this.Text = this.Text + a_text;
			this.SelectionStart = this.Text.Length;
			this.SelectionLength = 0;
		}

		public void updateOldValue()
		{
			m_oldValue = this.Value;
		}

		/// <summary>Forgets the old value: none is remembered until the next focus or updateOldValue.</summary>
		public void clearOldValue()
		{
			m_oldValue = null;
		}

		/// <summary>
		/// True when the value differs from the one at focus or at the last setValue.
		/// </summary>
		public bool isValueModified()
		{
			return !object.Equals(this.Value, m_oldValue);
		}

		protected override void OnEnter(EventArgs e)
		{
			updateOldValue();
			base.OnEnter(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!e.Handled)
			{
				if (NumberFormatInfo.CurrentInfo.NegativeSign.IndexOf(e.KeyChar) >= 0 && !this.enableNegativeNumber)
				{
					e.Handled = true;
				}
				else if (this.enableFastThousandInput && this.Keys000 != null && this.Keys000.ToUpper().IndexOf(char.ToUpper(e.KeyChar)) >= 0)
				{
					this.SelectedText = "000";
					e.Handled = true;
				}
				else if (this.enableFastThousandInput && (e.KeyChar == 'm' || e.KeyChar == 'M'))
				{
					this.SelectedText = "000000";
					e.Handled = true;
				}
			}
			base.OnKeyPress(e);
		}

		#endregion

		#region constraints
		private NumericConstraints m_constraints;

		/// <summary>The digits the box takes: it shows FractionalWidth decimals and takes at most the digits of both widths (with sign and point).</summary>
		public NumericConstraints Constraints
		{
			get { return m_constraints; }
			set
			{
				m_constraints = value;
				if (value != null)
				{
					DecimalDigits = value.FractionalWidth;
					MaxLength = value.IntegralWidth + value.FractionalWidth + 2;
				}
			}
		}
		#endregion

		#region data_value

		/// <summary>
		/// The number in the box (as Value), or null when it is empty; the name the bond order screens use.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object data_value
		{
			get { return this.Value; }
			set { this.Value = value; }
		}

		#endregion

		#region resetValue / focus

		/// <summary>
		/// Empties the box (no value).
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
	}
}
