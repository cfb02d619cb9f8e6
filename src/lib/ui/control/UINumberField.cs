using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A number field of the order condition panel: Value is the number typed (0 when empty),
	/// SelectedValue the quantity type chosen with it, and the help text shows as its tooltip.
	/// </summary>
	public class UINumberField : TextBox, UIControl
	{
		private readonly ToolTip m_help = new ToolTip();

		public UINumberField()
		{
			this.TextAlign = HorizontalAlignment.Right;
		}

		public bool UseTextAntialiasing { get; set; }

		public Color AntialiasingBackColor { get; set; }

		/// <summary>The quantity type (OrderCondition.QuantityType) the number stands for.</summary>
		public string SelectedValue { get; set; }

		public decimal Value
		{
			get
			{
				decimal l_value;
				return decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
			}
			set { this.Text = value.ToString(CultureInfo.InvariantCulture); }
		}

		public void initializeUI()
		{
		}

		public void setValue(object a_value)
		{
			this.Text = a_value == null || a_value == DBNull.Value ? "" : Convert.ToString(a_value, CultureInfo.InvariantCulture);
		}

		public void selectValue(string a_type)
		{
			this.SelectedValue = a_type;
		}

		/// <summary>The number as a price.</summary>
		public decimal convertToPrice()
		{
			return this.Value;
		}

		public void setHelpText(string a_text)
		{
			m_help.SetToolTip(this, a_text);
		}
	}
}
