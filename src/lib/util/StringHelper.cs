using System;
using System.Globalization;

namespace lib.util
{
	/// <summary>
	/// Text forms of numbers and dates as the order screens write them (invariant culture), and
	/// dates read back from them; an empty text reads as now.
	/// </summary>
	public class StringHelper
	{
		public static string ToString(decimal a_value)
		{
			return a_value.ToString(CultureInfo.InvariantCulture);
		}

		public static string ToString(DateTime a_value, string a_format)
		{
			return a_value.ToString(a_format, CultureInfo.InvariantCulture);
		}

		public static DateTime ToDateTime(string a_text)
		{
			return string.IsNullOrEmpty(a_text) ? DateTime.Now : DateTime.Parse(a_text, CultureInfo.InvariantCulture);
		}

		public static DateTime ToDateTime(string a_text, string a_format)
		{
			return string.IsNullOrEmpty(a_text) ? DateTime.Now : DateTime.ParseExact(a_text, a_format, CultureInfo.InvariantCulture);
		}
	}
}
