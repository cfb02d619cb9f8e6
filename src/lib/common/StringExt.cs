using System;
using System.Globalization;

namespace lib.common
{
	/// <summary>
	/// Conversions of text fields read from the data tables.
	/// </summary>
	public static class StringExt
	{
		/// <summary>The text as a whole number; blank or non-numeric text gives 0.</summary>
		public static long ToALng(this string a_text)
		{
			long l_value;
			if (a_text == null || !long.TryParse(a_text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_value))
			{
				return 0;
			}
			return l_value;
		}
	}
}
