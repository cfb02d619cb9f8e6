using System;
namespace obmeno.finance.calendar.cities
{
	/// <summary>
	/// Brief calendar like UK
	/// </summary>
	public sealed class DefaultBusinessCalendar : AbstractBusinessCalendar
	{
		/// <summary>
		/// Created once when the type is initialised, so every caller shares this single instance.
		/// </summary>
		private static DefaultBusinessCalendar instance=new DefaultBusinessCalendar();
	
		/// <summary>
		/// Returns the shared instance rather than building a new calendar on each call.
		/// </summary>
		public static DefaultBusinessCalendar getInstance()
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
