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
		public override bool isHoliday(DateTime date) {
			return true;
		}
	}
}
