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
			private double NormalDensity(double a_x)
			{
				return NormalDistribution.NormalDensity(a_x);
			}
			#endregion
		}
	}
}
