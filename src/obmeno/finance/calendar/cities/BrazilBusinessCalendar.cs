namespace obmeno.finance.calendar.cities
{

	/// <summary>
	/// Business calendar for Brazil
	/// </summary>
	public sealed class BrazilBusinessCalendar : AbstractBusinessCalendar
	{
		/// <summary>
		/// Created once at type initialisation; getInstance hands it out.
		/// </summary>
		private static BrazilBusinessCalendar instance = new BrazilBusinessCalendar();

		/// <summary>
		/// Factory method for the (defined) business calendar
		/// </summary>
		public static BrazilBusinessCalendar getInstance()
		{
			return instance;
		}

		/// <summary>
		/// Method to test whether given date is a holiday in locale </summary>
		/// <param name="date">
		/// @return </param>
		public override bool isHoliday(System.DateTime date)
		{
			return date.DayOfWeek == System.DayOfWeek.Saturday || date.DayOfWeek == System.DayOfWeek.Sunday;
		}
	}

}
