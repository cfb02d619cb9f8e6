using System;

namespace obmeno.finance.calendar.cities
{


	/// <summary>
	/// Class to hold set of methods to convert between day based counting conventions
	/// and other common types such as <seealso cref="DateTime"/>.
	/// </summary>
	public class BusinessCalendarTimeConversions
	{
		/// <summary>
		/// Private constructor: the class is used only through its static methods and cannot be
		/// instantiated from outside.
		/// </summary>
		private BusinessCalendarTimeConversions()
		{
		}

		/// <summary>
		/// Takes coupon dates and payments as object, presumably for loosely typed callers; the
		/// value is not read and 0 is returned.
		/// </summary>
		public static double AccruedInterest(double marketPrice, DateTime previousCouponPaymentDate, DateTime evaluationDate, DateTime settlementDate, object couponPaymentDates, DateTime maturityDate, object couponPayments, string dayCountConvention)
		{
			return 0;
		}

		/// <summary>
		/// Returns 0 whatever the market price, dates, coupon arrays or day count convention are.
		/// </summary>
		public static double AccruedInterest(double marketPrice, DateTime previousCouponPaymentDate, DateTime evaluationDate, DateTime settlementDate, DateTime[] couponPaymentDates, DateTime maturityDate, double[] couponPayments, string dayCountConvention)
		{
			return 0;
		}

		/// <summary>
		/// Method to simply return days between two Date values. Note that integer conversions
		/// happen inside this method and the values are not intended to be used locally in 
		/// finance calculations - so use this method to calculate days and then use 
		/// alternatives methods to calculate (e.g. to calculate years between two dates 
		/// use years between and use the output of that method). This method is to provide 
		/// convenience for day based calculations </summary>
		/// <param name="startDate"> </param>
		/// <param name="endDate"> </param>
		/// <param name="businessCalendar">
		/// @return </param>
		public static double DaysBetweenAsDouble(DateTime startDate, DateTime endDate, string businessCalendar)
		{
			// Returns 0 for any dates, including endDate earlier than startDate, and the calendar
			// name is not looked up.
			return 0;
		}

		/// <summary>
		/// Method to return number of days between two dates
		/// </summary>
		/// <param name="startDate"> </param>
		/// <param name="endDate"> </param>
		/// <param name="businessCalendar">
		/// @return </param>
		public static double DaysBetweenAsDouble(DateTime startDate, DateTime endDate, BusinessCalendar businessCalendar)
		{
			// Returns 0; a null businessCalendar is not rejected.
			return 0;
		}

		/// <summary>
		/// Given two dates determine the number of years (incl. fractional between them).
		/// Note that the method takes leap years into account given the business calendar 
		/// assumes 365/366 day years respectively. 
		/// </summary>
		/// <param name="startDate"> </param>
		/// <param name="endDate"> </param>
		/// <param name="businessCalendar">
		/// @return </param>
		public static double YearsBetweenAsDouble(DateTime startDate, DateTime endDate, string businessCalendar)
		{
			// Returns 0, so no 365 or 366 day year is applied yet.
			return 0;
		}

		/// <summary>
		/// Given two dates determine the number of years (incl. fractional between them).
		/// Note that the method takes leap years into account given the business calendar 
		/// assumes 365/366 day years respectively. 
		/// </summary>
		/// <param name="startDate"> </param>
		/// <param name="endDate"> </param>
		/// <param name="businessCalendar">
		/// @return </param>
		public static double YearsBetweenAsDouble(DateTime startDate, DateTime endDate, BusinessCalendar businessCalendar)
		{
			// Returns 0 whatever the dates and calendar are.
			return 0;
		}

		public static double[] YearsBetweenAsDoubleArray(DateTime startDate, DateTime[] endDates, string businessCalendar)
		{
			// The array overloads return null rather than an empty array, so callers that iterate
			// the result must check for null first.
			return null;
		}

		/// <summary>
		/// The endDates argument is typed object and is not read; the result is null.
		/// </summary>
		public static double[] YearsBetweenAsDoubleArray(DateTime startDate, object endDates, string businessCalendar)
		{
			return null;
		}

		public static double[] YearsBetweenAsDoubleArray(DateTime startDate, DateTime[] endDates, BusinessCalendar businessCalendar)
		{
			return null;
		}

		/// <summary>
		/// Returns null without reading endDates or the calendar.
		/// </summary>
		public static double[] YearsBetweenAsDoubleArray(DateTime startDate, object endDates, BusinessCalendar businessCalendar)
		{
			return null;
		}

		/// <summary>
		/// This private overload is not called by any of the public overloads shown.
		/// </summary>
		private static double[] YearsBetweenAsDoubleArray(DateTime[] startDates, DateTime[] endDates, BusinessCalendar businessCalendar)
		{
			return null;
		}

		public static int YearsBetweenAsInteger(DateTime startDate, DateTime endDate, string businessCalendar)
		{
			// Returns 0 for any dates and calendar name.
			return 0;
		}

		public static int YearsBetweenAsInteger(DateTime startDate, DateTime endDate, BusinessCalendar businessCalendar)
		{
			return 0;
		}

	}

}
