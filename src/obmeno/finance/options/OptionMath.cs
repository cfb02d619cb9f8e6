using System;

namespace obmeno.finance.options
{
	/// <summary>
	/// Small arithmetic helpers of the European option formulas.
	/// </summary>
	public sealed class OptionMath
	{
		// hide utility class constructor
		private OptionMath()
		{
		}

		#region Helpers
		/// <summary>
		/// Numerator of the standardized value d1 over one unit of time: the log of the
		/// (forward) moneyness ratio plus half the variance, ln(ratio) + vol^2 / 2.
		/// </summary>
		public static double LogMoneyness(double a_volatility, double a_ratio)
		{
			return Math.Log(a_ratio) + 0.5 * a_volatility * a_volatility;
		}

		/// <summary>
		/// Product of the two values (a moneyness ratio and a discount factor).
		/// </summary>
		public static double Multiply(double a_value, double a_factor)
		{
			return a_value * a_factor;
		}

		/// <summary>
		/// Growth factor of a continuously compounded rate term: e^a_rateTerm.
		/// </summary>
		public static double Plus(double a_rateTerm)
		{
			return Math.Exp(a_rateTerm);
		}

		/// <summary>
		/// Turns a number of days into years, the year length being given in thousands of days
		/// (0.365 for a 365 day year).
		/// </summary>
		public static double PlusPlus(double a_days, double a_yearInThousandDays)
		{
			return a_days / (a_yearInThousandDays * 1000.0);
		}
		#endregion
	}
}
