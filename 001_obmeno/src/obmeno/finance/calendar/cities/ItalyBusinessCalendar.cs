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
		public override bool isHoliday(DateTime date) {
			return true;
		}
	}
}
