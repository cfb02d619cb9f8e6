using System;
namespace obmeno.finance.calendar.cities
{
	/// <summary>
	/// Supported conventions for computing number of days between
	/// 2 dates.
	/// </summary>
	public sealed class DayCountConventions
	{
		/// <summary>
		/// Number of actual days divided by 360.
		/// </summary>
		public const string ACTUAL_360="A/360";
	
		/// <summary>
		/// Number of actual days divided by 365.
		/// </summary>
		public const string ACTUAL_365="A/365";

		/// <summary>
		/// Number of actual days divided by actual days between the issue 
		/// and the next coupon date.
		/// </summary>
		public const string ACTUAL_ACTUAL="A/A";

		/// <summary>
		/// Number of days between end date and start date where both days
		/// are assumed to be on a 30-calendar.
		/// </summary>
		public const string EUROPE_30_360="30/360E";

		/// <summary>
		/// Number of days between end date and start date where both days
		/// are assumed to be on a 30-calendar.
		/// </summary>
		public const string US_30_360="30/360";
		
		
		// hide utility class constructor
		private DayCountConventions() {}
		
		/// <summary>
		/// Compute number of days between end date and start date w.r.t a convention.
		/// </summary>
		/// <param name="startDate">start date</param>
		/// <param name="endDate">end date</param>
		/// <param name="dayCountConvention">day count convention</param>
		/// <returns>the number of days between end date and start date 
		/// w.r.t a convention.
		/// </returns>
		public static int DaysBetween(DateTime startDate,DateTime endDate,string dayCountConvention) {
			// Callers pass one of the convention strings declared above; the actual conventions
			// count calendar days, the 30/360 ones count each month as 30 days.
			if (dayCountConvention == EUROPE_30_360 || dayCountConvention == US_30_360)
			{
				int l_startDay = Math.Min(startDate.Day, 30);
				int l_endDay = endDate.Day;
				if (dayCountConvention == EUROPE_30_360 || l_startDay == 30)
				{
					l_endDay = Math.Min(l_endDay, 30);
				}
				return 360 * (endDate.Year - startDate.Year) + 30 * (endDate.Month - startDate.Month) + l_endDay - l_startDay;
			}
			return (endDate.Date - startDate.Date).Days;
		}
	}
}
