using System;
using System.Globalization;
using System.Windows.Forms;

namespace lib.ui.form.action
{
	/// <summary>
	/// A number box of a dialog view: it takes digits (and, when IsFloat, one decimal point) and keeps its value
	/// between a minimum and a maximum; the up and down keys step it.
	/// </summary>
	public class UITextBoxActionNumeric : TextBox
	{
		private readonly decimal m_minValue;
		private readonly decimal m_maxValue;
		private readonly decimal m_step;
		private readonly bool m_allowNegative;

		/// <summary>
		/// a_minValue / a_maxValue bound the value, a_decimals is the decimal places shown, a_allowNegative lets a
		/// minus sign in, a_maxLength limits the text and a_step is the change of an up or down key.
		/// </summary>
		public UITextBoxActionNumeric(int a_minValue, int a_decimals, bool a_allowNegative, int a_maxLength, int a_maxValue, double a_step)
		{
			m_minValue = a_minValue;
			m_maxValue = a_maxValue;
			m_step = (decimal)a_step;
			m_allowNegative = a_allowNegative;
			this.MaxLength = a_maxLength;
			this.TextAlign = HorizontalAlignment.Right;
		}

		/// <summary>Whether the value may have decimals.</summary>
		public bool IsFloat { get; set; }

		/// <summary>The value of the text; 0 when it is not a number.</summary>
		public decimal Value
		{
			get
			{
				decimal l_value;
				return decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
			}
			set { this.Text = value.ToString(CultureInfo.InvariantCulture); }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			char l_char = e.KeyChar;
			bool l_ok = char.IsControl(l_char) || char.IsDigit(l_char)
				|| (l_char == '.' && this.IsFloat && this.Text.IndexOf('.') < 0)
				|| (l_char == '-' && m_allowNegative && this.SelectionStart == 0 && this.Text.IndexOf('-') < 0);
			e.Handled = !l_ok;
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				decimal l_value = this.Value + (e.KeyCode == Keys.Up ? m_step : -m_step);
				this.Value = Math.Min(m_maxValue, Math.Max(m_minValue, l_value));
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			if (this.Text.Length > 0 && (this.Value < m_minValue || this.Value > m_maxValue))
			{
				this.Value = Math.Min(m_maxValue, Math.Max(m_minValue, this.Value));
			}
			base.OnValidating(e);
		}
	}
}
