using System;
namespace obmeno.finance.calendar.cities
{
	/// <summary>
	/// Brief calendar for Montreal
	/// </summary>
	public sealed class CanadaBusinessCalendar : AbstractBusinessCalendar
	{
		/// <summary>
		/// Created once when the type is initialised, so every caller shares this single instance
		/// and no locking is needed.
		/// </summary>
		private static CanadaBusinessCalendar instance=new CanadaBusinessCalendar();
	
		/// <summary>
		/// Returns the shared instance; the class has no public constructor of its own, so this is
		/// the intended way to reach it.
		/// </summary>
		public static CanadaBusinessCalendar getInstance()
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
