using System;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// Display rules of market data figures: decimals shown and the check that a figure from the feed is
	/// usable.
	/// </summary>
	public class MktData
	{
		#region Constants

		/// <summary>Decimal places of prices and ratios on the market data screens.</summary>
		public const int UIDecimal = 2;

		/// <summary>Largest magnitude taken as a real figure; the feed fills missing floats with huge values.</summary>
		private const decimal MAX_SAFE_VALUE = 1000000000000m;

		#endregion

		#region Checks

		/// <summary>
		/// True when a figure is usable for display and as a divisor: not zero and within MAX_SAFE_VALUE.
		/// </summary>
		public static bool FloatSafetyCheck(decimal a_value)
		{
			return a_value != 0 && Math.Abs(a_value) < MAX_SAFE_VALUE;
		}

		#endregion
	}
}
