using System;

namespace obmeno.control
{
	/// <summary>
	/// Contract for option figures keyed by exchange name. Maturity, rate and volatility come back
	/// as numbers, while gamma and the greeks come back as strings.
	/// </summary>
	public interface IOptionCalculator
	{
		/// <summary>
		/// Maturity takes the exchange as well as the expiry date, so the same expiry can give
		/// different values per exchange.
		/// </summary>
		double getMaturity( string a_exchange, DateTime a_expiry );
		double getRiskFreeRate( string a_exchange );

		string calcGamma( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry );

		/// <summary>
		/// Takes an observed call value and yields the matching volatility; calcPutVolatility
		/// mirrors this for puts.
		/// </summary>
		double calcCallVolatility( string a_exchange, double futuresPrice, double strike, DateTime a_expiry, double callValue );
		string calcCallDelta( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry );
		string calcCallTheta( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry );
		string calcCallVega( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry );

		double calcPutVolatility( string a_exchange, double futuresPrice, double strike, DateTime a_expiry, double putValue );
		string calcPutDelta( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry );
		string calcPutTheta( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry );
		string calcPutVega( string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry );

		/// <summary>The expiry of the option the calculator was made for; null for a calculator that prices from
		/// the parameters of each call.</summary>
		DateTime? expiryDate { get; }

		/// <summary>The volatility at which the calculator's option (a_put: its put) is worth a_price.</summary>
		StockOptionPricingValue impliedVol( decimal a_price, bool a_put );
	}
}
