using System;

namespace obmeno.finance.calendar
{
	/// <summary>
	/// A business calendar: tells which dates of a market are holidays and which are business
	/// days. The option classes take one to turn an evaluation date and a maturity date into a
	/// time to maturity that counts business days only.
	/// </summary>
	public interface BusinessCalendar
	{
		/// <summary>
		/// Whether the given date is a holiday in the calendar's locale.
		/// </summary>
		bool isHoliday(DateTime a_date);

		/// <summary>
		/// Whether the given date is a business day: neither a weekend day nor a holiday.
		/// </summary>
		bool isBusinessDay(DateTime a_date);
	}
}
