using System;
using System.Globalization;
using System.Windows.Forms;

namespace lib.util
{
	/// <summary>
	/// Small conversions the setting dialogs use on what the user typed: conversions that give 0 in place of
	/// an error, a number scaled by a power of ten, and a message box.
	/// </summary>
	public class mu
	{
		/// <summary>
		/// The value as a long (a number text or a number, the fraction cut off); 0 when it is empty, no
		/// number or out of range.
		/// </summary>
		public static long Safe_Int64(object a_value)
		{
			try
			{
				if (a_value == null || a_value == DBNull.Value)
				{
					return 0L;
				}
				return decimal.ToInt64(decimal.Truncate(Convert.ToDecimal(a_value, CultureInfo.InvariantCulture)));
			}
			catch (FormatException)
			{
				return 0L;
			}
			catch (OverflowException)
			{
				return 0L;
			}
			catch (InvalidCastException)
			{
				return 0L;
			}
		}

		/// <summary>
		/// The number in a_text times ten to the a_scale ("1.5" scaled by 8 is 150000000); null when the text
		/// holds no number.
		/// </summary>
		public static object scaleValue(string a_text, int a_scale)
		{
			decimal l_value;
			if (a_text == null || !decimal.TryParse(a_text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out l_value))
			{
				return null;
			}
			for (int l_i = 0; l_i < a_scale; l_i++)
			{
				l_value *= 10;
			}
			return l_value;
		}

		/// <summary>
		/// Shows a message box over the active window and gives the button pressed.
		/// </summary>
		public static DialogResult UIMessageBox(string a_text, string a_caption, MessageBoxButtons a_buttons, MessageBoxIcon a_icon)
		{
			return MessageBox.Show(Form.ActiveForm, a_text, a_caption, a_buttons, a_icon);
		}
	}
}
