using System;

namespace obmeno.finance.calendar
{
	/// <summary>
	/// Base of the city calendars. It handles the weekend (Saturday and Sunday); each city says
	/// which dates are its holidays.
	/// </summary>
	public abstract class AbstractBusinessCalendar : BusinessCalendar
	{
		#region Constructor
		protected AbstractBusinessCalendar()
		{
		}
		#endregion

		#region BusinessCalendar
		/// <summary>
		/// Method to test whether given date is a holiday in locale
		/// </summary>
		public abstract bool isHoliday(DateTime a_date);

		/// <summary>
		/// A business day is a weekday (Monday to Friday) that is not a holiday.
		/// </summary>
		public virtual bool isBusinessDay(DateTime a_date)
		{
			DayOfWeek l_day = a_date.DayOfWeek;
			if (l_day == DayOfWeek.Saturday || l_day == DayOfWeek.Sunday)
			{
				return false;
			}
			return !isHoliday(a_date.Date);
		}
		#endregion
	}
}
