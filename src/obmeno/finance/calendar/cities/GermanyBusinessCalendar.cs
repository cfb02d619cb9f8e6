using System;
namespace obmeno.finance.calendar.cities
{
	/// <summary>
	/// Calendar Germany
	/// </summary>
	public sealed class GermanyBusinessCalendar : AbstractBusinessCalendar
	{
		/// <summary>
		/// Created once when the type is initialised, so every caller shares this single instance.
		/// </summary>
		private static GermanyBusinessCalendar instance=new GermanyBusinessCalendar();
	
		/// <summary>
		/// Returns the shared instance rather than building a new calendar on each call.
		/// </summary>
		public static GermanyBusinessCalendar getInstance()
		{
			return instance;
		}
		/// <summary>
		/// Saturdays and Sundays; the calendar names no other holiday.
		/// </summary>
		public override bool isHoliday(DateTime date) {
			return date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;
		}
	}
}
