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
		/// Takes coupon dates and payments as object, presumably for loosely typed callers: arrays
		/// of values convertible to dates and numbers.
		/// </summary>
		public static double AccruedInterest(double marketPrice, DateTime previousCouponPaymentDate, DateTime evaluationDate, DateTime settlementDate, object couponPaymentDates, DateTime maturityDate, object couponPayments, string dayCountConvention)
		{
			Array l_dates = (Array)couponPaymentDates;
			Array l_payments = (Array)couponPayments;
			DateTime[] l_couponDates = new DateTime[l_dates.Length];
			double[] l_coupons = new double[l_payments.Length];
			for (int i = 0; i < l_couponDates.Length; i++)
			{
				l_couponDates[i] = Convert.ToDateTime(l_dates.GetValue(i));
				l_coupons[i] = Convert.ToDouble(l_payments.GetValue(i));
			}
			return AccruedInterest(marketPrice, previousCouponPaymentDate, evaluationDate, settlementDate, l_couponDates, maturityDate, l_coupons, dayCountConvention);
		}

		/// <summary>
		/// Interest accrued at the settlement date: the next coupon (the first paid after
		/// settlement, else the last at maturity) times the days from the previous coupon to
		/// settlement over the days of the coupon period, both counted by the day count
		/// convention (DayCountConventions). The market price and evaluation date do not enter it.
		/// </summary>
		public static double AccruedInterest(double marketPrice, DateTime previousCouponPaymentDate, DateTime evaluationDate, DateTime settlementDate, DateTime[] couponPaymentDates, DateTime maturityDate, double[] couponPayments, string dayCountConvention)
		{
			int l_next = Array.FindIndex(couponPaymentDates, delegate(DateTime a_date) { return a_date > settlementDate; });
			DateTime l_nextDate = (l_next < 0) ? maturityDate : couponPaymentDates[l_next];
			double l_coupon = couponPayments[(l_next < 0) ? couponPayments.Length - 1 : l_next];
			return l_coupon * DayCountConventions.DaysBetween(previousCouponPaymentDate, settlementDate, dayCountConvention)
				/ DayCountConventions.DaysBetween(previousCouponPaymentDate, l_nextDate, dayCountConvention);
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
			return DaysBetweenAsDouble(startDate, endDate, calendarOf(businessCalendar));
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
			// the business days after startDate up to endDate, negative when endDate comes first
			return new Date(endDate, businessCalendar).MinusMinus(new Date(startDate, businessCalendar));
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
			return YearsBetweenAsDouble(startDate, endDate, calendarOf(businessCalendar));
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
			// each business day counts as one day of its year of 365 or 366 days
			DateTime l_from = (endDate < startDate) ? endDate.Date : startDate.Date;
			DateTime l_to = (endDate < startDate) ? startDate.Date : endDate.Date;
			double l_years = 0;
			for (DateTime l_day = l_from.AddDays(1); l_day <= l_to; l_day = l_day.AddDays(1))
			{
				if (businessCalendar.isBusinessDay(l_day))
				{
					l_years += 1.0 / (DateTime.IsLeapYear(l_day.Year) ? 366 : 365);
				}
			}
			return (endDate < startDate) ? -l_years : l_years;
		}

		public static double[] YearsBetweenAsDoubleArray(DateTime startDate, DateTime[] endDates, string businessCalendar)
		{
			return YearsBetweenAsDoubleArray(startDate, endDates, calendarOf(businessCalendar));
		}

		/// <summary>
		/// The endDates argument is typed object for loosely typed callers: an array of values
		/// convertible to dates.
		/// </summary>
		public static double[] YearsBetweenAsDoubleArray(DateTime startDate, object endDates, string businessCalendar)
		{
			return YearsBetweenAsDoubleArray(startDate, endDates, calendarOf(businessCalendar));
		}

		public static double[] YearsBetweenAsDoubleArray(DateTime startDate, DateTime[] endDates, BusinessCalendar businessCalendar)
		{
			DateTime[] l_startDates = new DateTime[endDates.Length];
			for (int i = 0; i < l_startDates.Length; i++)
			{
				l_startDates[i] = startDate;
			}
			return YearsBetweenAsDoubleArray(l_startDates, endDates, businessCalendar);
		}

		/// <summary>
		/// As the DateTime[] overload, with endDates an array of values convertible to dates.
		/// </summary>
		public static double[] YearsBetweenAsDoubleArray(DateTime startDate, object endDates, BusinessCalendar businessCalendar)
		{
			Array l_values = (Array)endDates;
			DateTime[] l_endDates = new DateTime[l_values.Length];
			for (int i = 0; i < l_endDates.Length; i++)
			{
				l_endDates[i] = Convert.ToDateTime(l_values.GetValue(i));
			}
			return YearsBetweenAsDoubleArray(startDate, l_endDates, businessCalendar);
		}

		/// <summary>
		/// The years between each start date and the end date of the same index.
		/// </summary>
		private static double[] YearsBetweenAsDoubleArray(DateTime[] startDates, DateTime[] endDates, BusinessCalendar businessCalendar)
		{
			double[] l_years = new double[endDates.Length];
			for (int i = 0; i < l_years.Length; i++)
			{
				l_years[i] = YearsBetweenAsDouble(startDates[i], endDates[i], businessCalendar);
			}
			return l_years;
		}

		public static int YearsBetweenAsInteger(DateTime startDate, DateTime endDate, string businessCalendar)
		{
			return YearsBetweenAsInteger(startDate, endDate, calendarOf(businessCalendar));
		}

		/// <summary>
		/// The whole years of YearsBetweenAsDouble.
		/// </summary>
		public static int YearsBetweenAsInteger(DateTime startDate, DateTime endDate, BusinessCalendar businessCalendar)
		{
			return (int)YearsBetweenAsDouble(startDate, endDate, businessCalendar);
		}

		/// <summary>
		/// The calendar of the cities namespace that a name gives, with or without its
		/// BusinessCalendar ending ("HongKong", "LondonBusinessCalendar"); the default calendar
		/// for no name or another name.
		/// </summary>
		private static BusinessCalendar calendarOf(string a_name)
		{
			string l_name = typeof(DefaultBusinessCalendar).Namespace + "." + a_name;
			Type l_type = Type.GetType(l_name) ?? Type.GetType(l_name + "BusinessCalendar");
			if (String.IsNullOrEmpty(a_name) || l_type == null || !typeof(BusinessCalendar).IsAssignableFrom(l_type))
			{
				return DefaultBusinessCalendar.getInstance();
			}
			return (BusinessCalendar)l_type.GetMethod("getInstance").Invoke(null, null);
		}

	}

}
