namespace obmeno.finance.calendar.cities
{

	/// <summary>
	/// Business calendar for Budapest
	/// </summary>
	public sealed class BudapestBusinessCalendar : AbstractBusinessCalendar
	{
		/// <summary>
		/// Created once at type initialisation; getInstance hands it out.
		/// </summary>
		private static BudapestBusinessCalendar instance = new BudapestBusinessCalendar();

		/// <summary>
		/// Factory method for the (defined) business calendar
		/// </summary>
		public static BudapestBusinessCalendar getInstance()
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
