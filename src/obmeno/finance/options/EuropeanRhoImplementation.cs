using System;

namespace obmeno.finance.options
{
	public partial class EuropeanRho
	{
		/// <summary>
		/// The normal distribution half of EuropeanRhoImplementation; its formulas are in
		/// EuropeanRho.cs.
		/// </summary>
		private partial class EuropeanRhoImplementation
		{
			#region Normal distribution
			private double NormalDensity(double a_x)
			{
				return NormalDistribution.NormalDensity(a_x);
			}

			private double CumulativeNormal(double a_x)
			{
				return NormalDistribution.CumulativeNormal(a_x);
			}
			#endregion
		}
	}
}
