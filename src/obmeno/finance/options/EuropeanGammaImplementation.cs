using System;

namespace obmeno.finance.options
{
	public partial class EuropeanGamma
	{
		/// <summary>
		/// The normal distribution half of EuropeanGammaImplementation; its formulas are in
		/// EuropeanGamma.cs.
		/// </summary>
		private partial class EuropeanGammaImplementation
		{
			#region Normal distribution
			private double NormalDensity(double a_x)
			{
				return NormalDistribution.NormalDensity(a_x);
			}
			#endregion
		}
	}
}
