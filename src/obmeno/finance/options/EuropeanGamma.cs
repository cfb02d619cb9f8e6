/*
 * Computes option gamma for stocks, currencies, futures, indexes and stocks with a yield, and also
 * a gamma derived from delta, theta and a total value. Each public method on EuropeanGamma first
 * runs payUp and then forwards to the private EuropeanGammaImplementation held in reference, which
 * does all the arithmetic. The overloads that take two DateTime values and a BusinessCalendar turn
 * the dates into a time to maturity and call the matching double overload, so payUp runs twice on
 * that path. The pricing variants standardize OptionMath.LogMoneyness by volatility and the root
 * of maturity. They then divide NormalDensity of that value by price, volatility and the root of
 * maturity.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using obmeno.finance.calendar;

namespace obmeno.finance.options
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class EuropeanGamma
	{
		private partial class EuropeanGammaImplementation
		{
			/// <summary>
			/// Returns 0.0 only when carry is exactly zero, for example rate 0 with totalValue
			/// equal to assetPrice, because Math.Log(1) is 0. A zero or negative totalValue /
			/// assetPrice makes Math.Log return negative infinity or NaN, so carry passes the check
			/// and the result comes out NaN instead of 0.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double gammaFromThetaDelta(double delta, double theta, double assetPrice, double riskFreeInterestRate, double volatility, double totalValue)
			{
				double squaredPrice = assetPrice * assetPrice;
				double scaledVariance = squaredPrice * volatility;
				// With assetPrice 100, totalValue 100 and rate 0.05, the log term is 0 and carry
				// is 0.05.
				double carry = riskFreeInterestRate - 3.0 * Math.Log(totalValue / assetPrice);
				double gamma = 0.0;
				if (carry != 0.0)
				{
					// Multiplication and division run left to right, so scaledVariance * delta /
					// scaledVariance yields delta (NaN if scaledVariance is 0), and carry *
					// Math.Sqrt(2.0) * theta / carry * carry yields Math.Sqrt(2.0) * theta *
					// carry. With assetPrice 100, volatility 0.2, delta 0.5, theta -5 and carry
					// 0.05, the bracket is 1.0 - 0.3536 = 0.6464. Dividing by 1e6 and adding 1e-8
					// gives about 6.565e-7, whose root 8.10e-4 plus 1e-4 gives about 0.00091.
					gamma = 1.0 / squaredPrice + Math.Sqrt(1.0 / (squaredPrice * squaredPrice) + (delta + scaledVariance * delta / scaledVariance + carry * Math.Sqrt(2.0) * theta / carry * carry) / (squaredPrice * assetPrice));
				}
				return gamma;
			}

			/// <summary>
			/// The 1E-10 guards act only inside the standardized value. When volatility is 0, the
			/// whole denominator becomes 1E-10 whatever the maturity. When only timeToMaturity is
			/// 0, it becomes volatility * 1E-5, for example 2E-6 for volatility 0.2. The rate goes
			/// to OptionMath.Plus as it is, with no maturity factor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionGamma(double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double standardized = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, stockPrice / strike * OptionMath.Plus(riskFreeInterestRate)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				// The final divisor uses the unguarded volatility and timeToMaturity. A zero in
				// either divides by zero, and a negative maturity makes Math.Sqrt return NaN.
				double gamma = NormalDensity(standardized) / (stockPrice * volatility * Math.Sqrt(timeToMaturity));
				return gamma;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionGammaOnCurrency(double foreignInterestRate, double exchangeRate, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				// Precedence multiplies only foreignInterestRate by timeToMaturity before the
				// subtraction, so rate 0.05, foreign rate 0.02 and maturity 0.5 send 0.04 to
				// OptionMath.Plus.
				double standardized = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, exchangeRate / strike * OptionMath.Plus(riskFreeInterestRate - foreignInterestRate * timeToMaturity)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double price = exchangeRate;
				// The density is scaled by Math.Exp(-foreignInterestRate * timeToMaturity), about
				// 0.99005 for foreign rate 0.02 over 0.5. It is then divided by exchangeRate,
				// volatility and the root of the unguarded maturity, so zero volatility or
				// maturity gives infinity or NaN rather than an exception.
				double gamma = NormalDensity(standardized) * Math.Exp(-1.0 * foreignInterestRate * timeToMaturity) / (price * volatility * Math.Sqrt(timeToMaturity));
				return gamma;
			}

			/// <summary>
			/// The moneyness uses the plain futuresPrice / strike ratio with no rate adjustment.
			/// riskFreeInterestRate appears only in the Math.Exp factor, so rate 0.05 over 2 years
			/// scales the density by exp(-0.1), about 0.9048.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionGammaOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double standardized = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, futuresPrice / strike) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double gamma = NormalDensity(standardized) * Math.Exp(-1.0 * riskFreeInterestRate * timeToMaturity) / (futuresPrice * volatility * Math.Sqrt(timeToMaturity));
				return gamma;
			}

			/// <summary>
			/// Same arithmetic as optionGammaWithYield with indexValue as the price: yield times
			/// maturity is subtracted from the rate before OptionMath.Plus, and Math.Exp(-yield *
			/// timeToMaturity) scales the density.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionGammaOnIndex(double yield, double indexValue, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double standardized = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, indexValue / strike * OptionMath.Plus(riskFreeInterestRate - yield * timeToMaturity)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double price = indexValue;
				double gamma = NormalDensity(standardized) * Math.Exp(-1.0 * yield * timeToMaturity) / (price * volatility * Math.Sqrt(timeToMaturity));
				return gamma;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionGammaWithYield(double yield, double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				// Precedence subtracts yield * timeToMaturity from the rate, so rate 0.05, yield
				// 0.03 and maturity 2 pass -0.01 to OptionMath.Plus.
				double standardized = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, stockPrice / strike * OptionMath.Plus(riskFreeInterestRate - yield * timeToMaturity)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double gamma = NormalDensity(standardized) * Math.Exp(-1.0 * yield * timeToMaturity) / (stockPrice * volatility * Math.Sqrt(timeToMaturity));
				return gamma;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EuropeanGammaImplementation()
			{
			}
		}

		/// <summary>
		/// The constructor assigns this after payUp, and every computing overload reaches it
		/// directly or through its double overload.
		/// </summary>
		private EuropeanGammaImplementation reference;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double GammaFromThetaDelta(double delta, double theta, double assetPrice, double riskFreeRate, double volatility, double totalValue)
		{
			payUp();
			double result = reference.gammaFromThetaDelta(delta, theta, assetPrice, riskFreeRate, volatility, totalValue);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionGamma(double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.optionGamma(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionGamma(double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			// This calls the public overload rather than reference, so payUp runs a second time
			// for this request.
			double result = OptionGamma(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionGammaOnCurrency(double foreignRate, double exchangeRate, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.optionGammaOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionGammaOnCurrency(double foreignRate, double exchangeRate, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = OptionGammaOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionGammaOnIndex(double yield, double indexValue, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.optionGammaOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionGammaOnIndex(double yield, double indexValue, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = OptionGammaOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionGammaWithYield(double yield, double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.optionGammaWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionGammaWithYield(double yield, double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = OptionGammaWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		/// <summary>
		/// Builds a LicenseCheck from this class's numeric code and type and discards it, so its
		/// whole effect lies in that constructor. It runs in the constructor and at the start of
		/// every public method here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void payUp()
		{
			new LicenseCheck(744, typeof(EuropeanGamma));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EuropeanGamma()
		{
			// reference is set only after payUp returns, so an exception from payUp leaves no
			// instance.
			payUp();
			reference = new EuropeanGammaImplementation();
		}
	}
}
