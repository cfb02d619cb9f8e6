using System;

namespace obmeno.finance.options
{
	/// <summary>
	/// Model operations shared by the European Greeks.
	/// </summary>
	public sealed class ModelOp
	{
		// hide utility class constructor
		private ModelOp()
		{
		}

		#region Discounting
		/// <summary>
		/// Continuously compounded discount factor of a rate over a time in years: e^(-rate * T).
		/// </summary>
		public static double getDiscountedPICB(double a_rate, double a_timeToMaturity)
		{
			return Math.Exp(-a_rate * a_timeToMaturity);
		}
		#endregion
	}
}
