using System;

namespace lib.impl
{
	public class DateTimeUtils
	{
		/// <summary>The date that stands for none.</summary>
		public static readonly DateTime EMPTY_DATE_TIME = DateTime.MinValue;

		public static DateTime dateTimeNow()
		{
			return DateTime.Now;
		}

		public static string formatDateTime(DateTime a_time, string a_format)
		{
			return a_time.ToString(a_format);
		}
	}
}
