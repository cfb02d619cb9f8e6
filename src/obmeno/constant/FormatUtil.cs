using System;
using System.Globalization;

namespace obmeno.constant
{
	/// <summary>
	/// Formats of the dates sent with order requests.
	/// </summary>
	public static class FormatUtil
	{
		public const string FORMAT_DATE = "yyyy-MM-dd";

		/// <summary>a_date in a_format, or null for no date.</summary>
		public static string formatDateTime(DateTime a_date, string a_format)
		{
			return a_date == DateTime.MinValue ? null : a_date.ToString(a_format, CultureInfo.InvariantCulture);
		}
	}
}
