using System;
using System.Globalization;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// Conversions of the market data rows that the Dapfor grids show.
	/// </summary>
	public class DapforUtility
	{
		#region Parsing

		/// <summary>
		/// Reads a number from feed or cell text ("1,234.5", "-0.25", "1E3"); null, empty or
		/// non-numeric text gives 0.
		/// </summary>
		public static decimal ParseDecimal(String a_value)
		{
			decimal l_value;
			if (a_value == null || !Decimal.TryParse(a_value.Trim(), NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out l_value))
			{
				return 0;
			}
			return l_value;
		}

		#endregion
	}
}
