using System;

namespace lib.util
{
	/// <summary>
	/// Number texts for menus: a value shown with the thousand separator and the decimals its
	/// decimal denominator gives (1 none, 10 one, 100 two, 1000 three ...); a zero denominator
	/// shows the value's own decimals.
	/// </summary>
	public class CNumber
	{
		#region Methods

		public static string format(decimal a_value, decimal a_decimalDenom)
		{
			if (a_decimalDenom <= 0)
			{
				return a_value.ToString("#,##0.##########");
			}
			int l_digits = 0;
			for (decimal l_denom = Math.Truncate(a_decimalDenom); l_denom >= 10; l_denom = Math.Truncate(l_denom / 10))
			{
				l_digits++;
			}
			return a_value.ToString("#,##0" + (l_digits > 0 ? "." + new string('0', l_digits) : ""));
		}

		#endregion
	}
}
