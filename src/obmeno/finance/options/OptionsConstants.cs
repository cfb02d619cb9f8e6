namespace obmeno.finance.options
{
	/// <summary>
	/// This class is designed to hold applicable constants and return their value.
	/// </summary>
	public class OptionsConstants
	{
        /// <summary>
        /// These values are selectors, not day counts; the count is in each name. Compare against
        /// the constant, never against 252, 360 or 365 directly. Keep the three values distinct,
        /// because callers may store or send the selector rather than the name.
        /// </summary>
        public const int ANNUAL_DAY_COUNT_252 = 0;
        /// <summary>
        /// Selects a 360-day year; its value is 1, not 360.
        /// </summary>
        public const int ANNUAL_DAY_COUNT_360 = 1;
        /// <summary>
        /// Selects a 365-day year; its value is 2, not 365.
        /// </summary>
        public const int ANNUAL_DAY_COUNT_365 = 2;
	}
}
