using System;
using System.Globalization;
using System.Text;

namespace lib.util
{
	/// <summary>
	/// Small conversions of the market data screens: thousands separators on number text and decimals read
	/// from feed text.
	/// </summary>
	public class Misc
	{
		#region Number text

		/// <summary>
		/// Groups the integer digits of a number text by three with commas ("1234567.5" gives "1,234,567.5");
		/// commas already there are dropped first, and text that is not a number comes back as it is.
		/// </summary>
		public static String commaSeparator(String a_value)
		{
			if (a_value == null)
			{
				return a_value;
			}
			String l_text = a_value.Trim().Replace(",", "");
			String l_sign = "";
			if (l_text.StartsWith("-") || l_text.StartsWith("+"))
			{
				l_sign = l_text.Substring(0, 1);
				l_text = l_text.Substring(1);
			}
			int l_dot = l_text.IndexOf('.');
			String l_int = l_dot < 0 ? l_text : l_text.Substring(0, l_dot);
			String l_frac = l_dot < 0 ? "" : l_text.Substring(l_dot);
			if (l_int.Length == 0)
			{
				return a_value;
			}
			foreach (char l_c in l_int + l_frac.Replace(".", ""))
			{
				if (!Char.IsDigit(l_c))
				{
					return a_value;
				}
			}
			StringBuilder l_sb = new StringBuilder();
			for (int i = 0; i < l_int.Length; i++)
			{
				if (i > 0 && (l_int.Length - i) % 3 == 0)
				{
					l_sb.Append(',');
				}
				l_sb.Append(l_int[i]);
			}
			return l_sign + l_sb.ToString() + l_frac;
		}

		/// <summary>
		/// Reads a decimal from feed text (invariant culture, thousands commas allowed); throws as
		/// Decimal.Parse does on text that is not a number.
		/// </summary>
		public static decimal parseDecimal(String a_value)
		{
			return Decimal.Parse(a_value, NumberStyles.Number, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
