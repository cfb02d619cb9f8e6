using System;
namespace obmeno.finance.calendar.cities
{
	/// <summary>
	/// Brief calendar for Copenhagen calendar
	/// </summary>
	public sealed class CopenhagenBusinessCalendar : AbstractBusinessCalendar
	{
		/// <summary>
		/// Created once when the type is initialised, so every caller of getInstance gets the same
		/// shared object.
		/// </summary>
		private static CopenhagenBusinessCalendar instance=new CopenhagenBusinessCalendar();
	
		/// <summary>
		/// Returns the shared instance rather than building a new calendar on each call.
		/// </summary>
		public static CopenhagenBusinessCalendar getInstance()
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
