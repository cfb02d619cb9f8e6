using System;

namespace obmeno
{
	public static class DateTimeExt
	{
		/// <summary>Saturday or Sunday.</summary>
		public static bool IsWeekend(this DateTime a_date)
		{
			return a_date.DayOfWeek == DayOfWeek.Saturday || a_date.DayOfWeek == DayOfWeek.Sunday;
		}
	}
}
