using System;

namespace obmeno.finance.options
{
	public partial class EuropeanTheta
	{
		/// <summary>
		/// The normal distribution half of EuropeanThetaImplementation; its formulas are in
		/// EuropeanTheta.cs.
		/// </summary>
		private partial class EuropeanThetaImplementation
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
