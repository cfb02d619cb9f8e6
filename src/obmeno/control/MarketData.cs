using lib.info;
using lib.util;

namespace obmeno.control
{
	/// <summary>
	/// Market constants of the option calculators: the default risk-free rates of the markets (the settings DefaultHKRiskFreeRate,
	/// DefaultTWRiskFreeRate, DefaultJPRiskFreeRate and DefaultUSRiskFreeRate, as a fraction a year; 0 where not set) and the tolerance of
	/// a model price.
	/// </summary>
	public class MarketData
	{
		/// <summary>A model price this close to the market's counts as equal. No file gives the value: the project's own (below the 0.01 of the volatility search).</summary>
		public const double INCREMENT = 0.001;

		public static double DefaultHKRiskFreeRate
		{
			get { return getRate("DefaultHKRiskFreeRate"); }
		}

		public static double DefaultTWRiskFreeRate
		{
			get { return getRate("DefaultTWRiskFreeRate"); }
		}

		public static double DefaultJPRiskFreeRate
		{
			get { return getRate("DefaultJPRiskFreeRate"); }
		}

		public static double DefaultUSRiskFreeRate
		{
			get { return getRate("DefaultUSRiskFreeRate"); }
		}

		private static double getRate(string a_setting)
		{
			return Library.toDouble(ClientInfo.getSetting(a_setting));
		}
	}
}
