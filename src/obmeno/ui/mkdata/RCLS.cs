using System;

namespace obmeno.ui.mkdata
{
	/// <summary>
	/// Checks on the figures of the market data rows.
	/// </summary>
	public class RCLS
	{
		/// <summary>True when the figure is zero (and so no divisor).</summary>
		public static bool IsZero(decimal a_value)
		{
			return a_value == 0;
		}
	}
}
