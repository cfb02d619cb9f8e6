namespace obmeno.finance.calendar.cities
{

	/// <summary>
	/// Business calendar for Beijing
	/// </summary>
	public sealed class BeijingBusinessCalendar : AbstractBusinessCalendar
	{
		/// <summary>
		/// Created once at type initialisation; getInstance hands it out.
		/// </summary>
		private static BeijingBusinessCalendar instance = new BeijingBusinessCalendar();

		/// <summary>
		/// Factory method for the (defined) business calendar
		/// </summary>
		public static BeijingBusinessCalendar getInstance()
		{
			return instance;
		}

		/// <summary>
		/// Static utilitarian method to calculate Chinese New Year </summary>
		/// <param name="year"> </param>
		/// <returns> day of year </returns>
		private static int springFestival(int year)
		{
			// the first day of the first month of the Chinese lunisolar year
			return new System.Globalization.ChineseLunisolarCalendar().ToDateTime(year, 1, 1, 0, 0, 0, 0).DayOfYear;
		}

		/// <summary>
		/// Method to test whether given date is a holiday in locale </summary>
		/// <param name="date">
		/// @return </param>
		public override bool isHoliday(System.DateTime date)
		{
			return date.DayOfWeek == System.DayOfWeek.Saturday || date.DayOfWeek == System.DayOfWeek.Sunday || date.DayOfYear == springFestival(date.Year);
		}
	}

}
