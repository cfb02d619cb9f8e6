using System;

namespace obmeno.finance.options
{
	/// <summary>
	/// The standard normal distribution that the European Greeks' implementations and OptionGreekCalculator use.
	/// </summary>
	internal static class NormalDistribution
	{
		/// <summary>
		/// Standard normal density: e^(-x^2/2) / sqrt(2 pi).
		/// </summary>
		public static double NormalDensity(double a_x)
		{
			return Math.Exp(-0.5 * a_x * a_x) / Math.Sqrt(2.0 * Math.PI);
		}

		/// <summary>
		/// Standard normal cumulative distribution, by Hart's double precision algorithm (as given
		/// by G. West, "Better approximations to cumulative normal functions"); the error is
		/// about 1E-15 over the whole line.
		/// </summary>
		public static double CumulativeNormal(double a_x)
		{
			double l_abs = Math.Abs(a_x);
			double l_tail;
			if (l_abs > 37.0)
			{
				l_tail = 0.0;
			}
			else
			{
				double l_exp = Math.Exp(-0.5 * l_abs * l_abs);
				if (l_abs < 7.07106781186547)
				{
					double l_num = 3.52624965998911E-02 * l_abs + 0.700383064443688;
					l_num = l_num * l_abs + 6.37396220353165;
					l_num = l_num * l_abs + 33.912866078383;
					l_num = l_num * l_abs + 112.079291497871;
					l_num = l_num * l_abs + 221.213596169931;
					l_num = l_num * l_abs + 220.206867912376;
					double l_den = 8.83883476483184E-02 * l_abs + 1.75566716318264;
					l_den = l_den * l_abs + 16.064177579207;
					l_den = l_den * l_abs + 86.7807322029461;
					l_den = l_den * l_abs + 296.564248779674;
					l_den = l_den * l_abs + 637.333633378831;
					l_den = l_den * l_abs + 793.826512519948;
					l_den = l_den * l_abs + 440.413735824752;
					l_tail = l_exp * l_num / l_den;
				}
				else
				{
					double l_frac = l_abs + 0.65;
					l_frac = l_abs + 4.0 / l_frac;
					l_frac = l_abs + 3.0 / l_frac;
					l_frac = l_abs + 2.0 / l_frac;
					l_frac = l_abs + 1.0 / l_frac;
					l_tail = l_exp / l_frac / 2.506628274631;
				}
			}
			return (a_x > 0.0) ? 1.0 - l_tail : l_tail;
		}
	}
}
