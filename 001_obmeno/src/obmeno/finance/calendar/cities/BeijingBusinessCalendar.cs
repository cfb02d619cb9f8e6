namespace obmeno.finance.calendar.cities
{

	/// <summary>
	/// Business calendar for Beijing
	/// </summary>
	public sealed class BeijingBusinessCalendar : AbstractBusinessCalendar
	{
		/// <summary>
		/// The instance field is built during static initialisation but getInstance does not return
		/// it.
		/// </summary>
		private static BeijingBusinessCalendar instance = new BeijingBusinessCalendar();

		/// <summary>
		/// Factory method for the (defined) business calendar
		/// </summary>
		public static BeijingBusinessCalendar getInstance()
		{
			// Returns null, so a caller that uses the result without a null check will throw.
			return null;
		}

		/// <summary>
		/// Static utilitarian method to calculate Chinese New Year </summary>
		/// <param name="year"> </param>
		/// <returns> day of year </returns>
		private static int springFestival(int year)
		{
			return 0;
		}

		/// <summary>
		/// Method to test whether given date is a holiday in locale </summary>
		/// <param name="date">
		/// @return </param>
		public override bool isHoliday(System.DateTime date)
		{
			// Reports every date as a holiday, so any business-day count over this calendar finds
			// no business days.
			return true;
		}
	}

}
