using System;
using System.Globalization;

namespace obmeno.ui.util
{
	/// <summary>
	/// Number texts as the screens show them.
	/// </summary>
	public static class NumberExtention
	{
		/// <summary>A fraction as a percentage with two decimals ("0.2534" gives "25.34%"); text that is no number stays as it is.</summary>
		public static string Percent(string a_value)
		{
			decimal l_value;
			if (!decimal.TryParse(a_value, NumberStyles.Any, CultureInfo.InvariantCulture, out l_value))
			{
				return a_value;
			}
			return (l_value * 100).ToString("0.00", CultureInfo.InvariantCulture) + "%";
		}
	}
}
