/*
 * Implements IOptionCalculator, but each public pricing, greek and volatility method returns a
 * constant (0 for doubles, null for strings) without reading its arguments. The private helpers
 * also return 0 or do nothing. The two members in the own-option region report that the calculator
 * belongs to no single option: expiryDate is null and impliedVol wraps NaN. Nothing writes any
 * field, so calls can come in any order and give the same results.
 */
using System;

namespace obmeno.control
{
	public class EuropeanOptionGreekCalculator : IOptionCalculator
	{
		/// <summary>
		/// Returns 0 for every exchange and expiry, so anything that uses this as a time to
		/// maturity gets zero.
		/// </summary>
		public double getMaturity( string a_exchange, DateTime a_expiry ) { return 0; }
		/// <summary>
		/// Returns 0 for every exchange, whatever name is passed.
		/// </summary>
		public double getRiskFreeRate( string a_exchange ) { return 0; }

		//Gamma calculator
		public string calcGamma( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry ) { return null; }

		//Call option
		public double calcCallVolatility( string a_exchange, double futuresPrice, double strike, DateTime a_expiry, double callValue ) { return 0; }
		/// <summary>
		/// The interface gives greeks as strings. Each greek method here returns null, so callers
		/// that format or show the result must handle null.
		/// </summary>
		public string calcCallDelta( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry ) { return null; }
		public string calcCallTheta( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry ) { return null; }
		public string calcCallVega( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry ) { return null; }

		//Put option
		public double calcPutVolatility( string a_exchange, double futuresPrice, double strike, DateTime a_expiry, double putValue ) { return 0; }
		public string calcPutDelta( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry ) { return null; }
		public string calcPutTheta( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry ) { return null; }
		public string calcPutVega( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry ) { return null; }

		/// <summary>
		/// Takes rates and maturity already resolved, plus the option's value and a callPut
		/// selector, and returns 0 for any input.
		/// </summary>
		private double calcVolatilityAndGreeks( string a_exchange, double futuresPrice, double strike, double dividendRate, double riskFreeRate, double timeToMaturity, double callPutValue, string callPut )
		{
			return 0;
		}

		private static double d1;
		private static double d2;
		private double lastPrice;
		private double underlyingPrice;
		private double testPrice;
		private double riskFreeRate;

		private static void calD1D2( double a_sigma, double futuresPrice, double strike, double dividendRate, double riskFreeRate, double timeToMaturity )
		{
		}

		/// <summary>
		/// Returns 0 whatever prices, rates and maturity are passed, as does EuroPut.
		/// </summary>
		private static double EuroCall( double futuresPrice, double strike, double dividendRate, double riskFreeRate, double timeToMaturity )
		{
			return 0;
		}

		private static double EuroPut( double futuresPrice, double strike, double dividendRate, double riskFreeRate, double timeToMaturity )
		{
			return 0;
		}

		private static double N( double x )
		{
			return 0;
		}

		private static double NP( double x )
		{
			return 0;
		}

		private static double EuroCallDelta( double dividendRate, double timeToMaturity )
		{
			return 0;
		}

		private static double EuroPutDelta( double dividendRate, double timeToMaturity )
		{
			return 0;
		}

		private static double EuroGamma( double a_sigma, double futuresPrice, double dividendRate, double timeToMaturity )
		{
			return 0;
		}

		private static double EuroVega( double futuresPrice, double dividendRate, double timeToMaturity )
		{
			return 0;
		}

		private static double EuroCallTheta( double a_sigma, double futuresPrice, double strike, double dividendRate, double riskFreeRate, double timeToMaturity )
		{
			return 0;
		}

		private static double EuroPutTheta( double a_sigma, double futuresPrice, double strike, double dividendRate, double riskFreeRate, double timeToMaturity )
		{
			return 0;
		}

		/// <summary>
		/// Sets nothing, so a new instance behaves exactly like any other.
		/// </summary>
		public EuropeanOptionGreekCalculator()
		{
		}

		#region option of its own
		/// <summary>This calculator prices from the parameters of each call and is made for no option: null.</summary>
		public DateTime? expiryDate
		{
			get { return null; }
		}

		/// <summary>Made for no option, it has none to find the volatility of: the result is "failed".</summary>
		public StockOptionPricingValue impliedVol( decimal a_price, bool a_put )
		{
			// Ignores both a_price and a_put, and builds a new result on each call.
			return new StockOptionPricingValue( double.NaN );
		}
		#endregion
	}
}
