using System;
using obmeno.finance.calendar;

namespace obmeno.finance
{
	/// <summary>
	/// A calendar date tied to a business calendar, so that the difference of two dates counts
	/// business days only.
	/// </summary>
	public class Date
	{
		#region Fields
		private DateTime m_date;
		private BusinessCalendar m_calendar;
		#endregion

		#region Constructor
		/// <summary>
		/// The time of day is dropped; only the date counts.
		/// </summary>
		public Date(DateTime a_date, BusinessCalendar a_calendar)
		{
			m_date = a_date.Date;
			m_calendar = a_calendar;
		}
		#endregion

		#region Arithmetic
		/// <summary>
		/// Number of business days from a_other to this date, counted over this date's calendar:
		/// the business days after a_other up to and including this date. It is negative when this
		/// date comes before a_other, and 0 for the same day.
		/// </summary>
		public int MinusMinus(Date a_other)
		{
			DateTime l_from = a_other.m_date;
			DateTime l_to = m_date;
			int l_sign = 1;
			if (l_to < l_from)
			{
				l_from = m_date;
				l_to = a_other.m_date;
				l_sign = -1;
			}
			int l_days = 0;
			for (DateTime l_day = l_from.AddDays(1); l_day <= l_to; l_day = l_day.AddDays(1))
			{
				if (m_calendar.isBusinessDay(l_day))
				{
					l_days++;
				}
			}
			return l_sign * l_days;
		}
		#endregion
	}
}
