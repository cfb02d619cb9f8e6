// Stand-in for the Janus GridEX NumericEditBox, written for this project: a TextBox holding a
// decimal Value (null when empty), shown with DecimalDigits / FormatString / FormatMask when it
// does not have the focus and parsed back as the user types.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class NumericEditBox : EditControl
	{
		#region fields
		private object m_value;
		private int m_decimalDigits = -1;
		private string m_formatString;
		private NumericEditFormatMask m_formatMask;
		private bool m_showing;
		#endregion

		public event EventHandler ValueChanged;

		public NumericEditBox()
		{
			TextAlign = HorizontalAlignment.Right;
		}

		#region properties
		/// <summary>The number (a decimal), or null when the box is empty.</summary>
		[Bindable(true)]
		public object Value
		{
			get { return m_value; }
			set
			{
				object l_new = toDecimal(value);
				bool l_changed = !object.Equals(l_new, m_value);
				m_value = l_new;
				showValue();
				if (l_changed)
				{
					OnValueChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>Digits after the point shown; -1 shows the digits the value has.</summary>
		public int DecimalDigits
		{
			get { return m_decimalDigits; }
			set { m_decimalDigits = value; showValue(); }
		}

		public string FormatString
		{
			get { return m_formatString; }
			set { m_formatString = value; showValue(); }
		}

		public NumericEditFormatMask FormatMask
		{
			get { return m_formatMask; }
			set { m_formatMask = value; showValue(); }
		}
		#endregion

		#region methods
		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		private static object toDecimal(object a_value)
		{
			if (a_value == null || a_value is DBNull)
			{
				return null;
			}
			string l_text = a_value as string;
			if (l_text != null)
			{
				decimal l_parsed;
				return parse(l_text, out l_parsed) ? (object)l_parsed : null;
			}
			return Convert.ToDecimal(a_value, CultureInfo.CurrentCulture);
		}

		private static bool parse(string a_text, out decimal a_value)
		{
			string l_text = a_text.Trim().Replace(NumberFormatInfo.CurrentInfo.CurrencySymbol, "").Replace("%", "");
			return decimal.TryParse(l_text, NumberStyles.Number | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out a_value);
		}

		/// <summary>The value as the box shows it.</summary>
		private string format()
		{
			if (m_value == null)
			{
				return "";
			}
			decimal l_value = (decimal)m_value;
			if (!string.IsNullOrEmpty(m_formatString))
			{
				return l_value.ToString(m_formatString, CultureInfo.CurrentCulture);
			}
			string l_digits = m_decimalDigits >= 0 ? m_decimalDigits.ToString(CultureInfo.InvariantCulture) : "";
			switch (m_formatMask)
			{
				case NumericEditFormatMask.Currency:
					return l_value.ToString("C" + l_digits, CultureInfo.CurrentCulture);
				case NumericEditFormatMask.Percent:
					return l_value.ToString("P" + l_digits, CultureInfo.CurrentCulture);
				case NumericEditFormatMask.Numeric:
					return m_decimalDigits >= 0 ? l_value.ToString("N" + l_digits, CultureInfo.CurrentCulture) : l_value.ToString("#,##0.############", CultureInfo.CurrentCulture);
				default:
					return m_decimalDigits >= 0 ? l_value.ToString("F" + l_digits, CultureInfo.CurrentCulture) : l_value.ToString(CultureInfo.CurrentCulture);
			}
		}

		private void showValue()
		{
			m_showing = true;
			try
			{
				Text = Focused ? (m_value == null ? "" : ((decimal)m_value).ToString(CultureInfo.CurrentCulture)) : format();
			}
			finally
			{
				m_showing = false;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!m_showing)
			{
				decimal l_parsed;
				object l_new = Text.Trim().Length == 0 ? null : (parse(Text, out l_parsed) ? (object)l_parsed : m_value);
				if (!object.Equals(l_new, m_value))
				{
					m_value = l_new;
					OnValueChanged(EventArgs.Empty);
				}
			}
			base.OnTextChanged(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			NumberFormatInfo l_nf = NumberFormatInfo.CurrentInfo;
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
				&& l_nf.NumberDecimalSeparator.IndexOf(e.KeyChar) < 0 && l_nf.NegativeSign.IndexOf(e.KeyChar) < 0
				&& l_nf.NumberGroupSeparator.IndexOf(e.KeyChar) < 0)
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			showValue();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			showValue();
		}
		#endregion
	}
}
