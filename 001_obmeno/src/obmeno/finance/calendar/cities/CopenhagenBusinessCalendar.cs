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
		public override bool isHoliday(DateTime date) {
			return true;
		}
	}
}
