using System;
namespace obmeno.finance.calendar.cities
{
	/// <summary>
	/// Calendar Italy
	/// </summary>
	public sealed class ItalyBusinessCalendar : AbstractBusinessCalendar
	{
		/// <summary>
		/// Created once when the type is initialised, so every caller shares this single instance.
		/// </summary>
		private static ItalyBusinessCalendar instance=new ItalyBusinessCalendar();
	
		/// <summary>
		/// Returns the shared instance rather than building a new calendar on each call.
		/// </summary>
		public static ItalyBusinessCalendar getInstance()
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
