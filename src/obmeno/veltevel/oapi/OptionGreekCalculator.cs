using System;
using obmeno.finance.options;

namespace obmeno.veltevel.oapi
{
	/// <summary>
	/// Black-Scholes Greeks of an option on its underlying's nominal price a_s, strike a_k, implied
	/// volatility a_vol (in percent, as the quote shows it) and expiry a_expiry. Theta is per
	/// calendar day, vega and rho per one percent. Greeks of an expired option, or with no
	/// price, strike or volatility, are 0.
	/// </summary>
	public class OptionGreekCalculator
	{
		#region Fields
		/// <summary>The risk-free rate a year (0.02 is 2%).</summary>
		public double riskFreeRate = 0;
		#endregion

		#region Call
		public double calcCallDelta(string a_exchange, double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			double[] l_d = getD(a_s, a_k, a_vol, a_expiry);
			return l_d == null ? 0 : NormalDistribution.CumulativeNormal(l_d[0]);
		}

		public double calcCallTheta(string a_exchange, double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			double[] l_d = getD(a_s, a_k, a_vol, a_expiry);
			if (l_d == null)
			{
				return 0;
			}
			double l_t = l_d[2];
			double l_sigma = l_d[3];
			double l_theta = -a_s * NormalDistribution.NormalDensity(l_d[0]) * l_sigma / (2 * Math.Sqrt(l_t))
				- riskFreeRate * a_k * Math.Exp(-riskFreeRate * l_t) * NormalDistribution.CumulativeNormal(l_d[1]);
			return l_theta / 365;
		}

		public double calcCallVega(string a_exchange, double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			return calcVega(a_s, a_k, a_vol, a_expiry);
		}

		public double calcCallRho(string a_exchange, double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			double[] l_d = getD(a_s, a_k, a_vol, a_expiry);
			if (l_d == null)
			{
				return 0;
			}
			return a_k * l_d[2] * Math.Exp(-riskFreeRate * l_d[2]) * NormalDistribution.CumulativeNormal(l_d[1]) / 100;
		}
		#endregion

		#region Put
		public double calcPutDelta(string a_exchange, double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			double[] l_d = getD(a_s, a_k, a_vol, a_expiry);
			return l_d == null ? 0 : NormalDistribution.CumulativeNormal(l_d[0]) - 1;
		}

		public double calcPutTheta(string a_exchange, double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			double[] l_d = getD(a_s, a_k, a_vol, a_expiry);
			if (l_d == null)
			{
				return 0;
			}
			double l_t = l_d[2];
			double l_sigma = l_d[3];
			double l_theta = -a_s * NormalDistribution.NormalDensity(l_d[0]) * l_sigma / (2 * Math.Sqrt(l_t))
				+ riskFreeRate * a_k * Math.Exp(-riskFreeRate * l_t) * NormalDistribution.CumulativeNormal(-l_d[1]);
			return l_theta / 365;
		}

		public double calcPutVega(string a_exchange, double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			return calcVega(a_s, a_k, a_vol, a_expiry);
		}

		public double calcPutRho(string a_exchange, double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			double[] l_d = getD(a_s, a_k, a_vol, a_expiry);
			if (l_d == null)
			{
				return 0;
			}
			return -a_k * l_d[2] * Math.Exp(-riskFreeRate * l_d[2]) * NormalDistribution.CumulativeNormal(-l_d[1]) / 100;
		}
		#endregion

		#region Both
		public double calcGamma(string a_exchange, double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			double[] l_d = getD(a_s, a_k, a_vol, a_expiry);
			if (l_d == null)
			{
				return 0;
			}
			return NormalDistribution.NormalDensity(l_d[0]) / (a_s * l_d[3] * Math.Sqrt(l_d[2]));
		}

		private double calcVega(double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			double[] l_d = getD(a_s, a_k, a_vol, a_expiry);
			if (l_d == null)
			{
				return 0;
			}
			return a_s * NormalDistribution.NormalDensity(l_d[0]) * Math.Sqrt(l_d[2]) / 100;
		}

		/// <summary>d1, d2, the years to expiry and the volatility as a fraction; null when there are none.</summary>
		private double[] getD(double a_s, double a_k, double a_vol, DateTime a_expiry)
		{
			double l_t = (a_expiry - DateTime.Now).TotalDays / 365;
			double l_sigma = a_vol / 100;
			if (l_t <= 0 || l_sigma <= 0 || a_s <= 0 || a_k <= 0)
			{
				return null;
			}
			double l_d1 = (Math.Log(a_s / a_k) + (riskFreeRate + l_sigma * l_sigma / 2) * l_t) / (l_sigma * Math.Sqrt(l_t));
			return new double[] { l_d1, l_d1 - l_sigma * Math.Sqrt(l_t), l_t, l_sigma };
		}
		#endregion
	}
}
