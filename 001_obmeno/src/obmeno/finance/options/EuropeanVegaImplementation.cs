using System;

namespace obmeno.finance.options
{
	public partial class EuropeanVega
	{
		/// <summary>
		/// The normal distribution half of EuropeanVegaImplementation; its formulas are in
		/// EuropeanVega.cs.
		/// </summary>
		private partial class EuropeanVegaImplementation
		{
			#region Normal distribution
			/// <summary>
			/// Standard normal density: e^(-x^2/2) / sqrt(2 pi).
			/// </summary>
			private double NormalDensity(double a_x)
			{
				return Math.Exp(-0.5 * a_x * a_x) / Math.Sqrt(2.0 * Math.PI);
			}
			#endregion
		}
	}
}
