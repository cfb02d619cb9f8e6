/*
 * Computes option theta for calls and puts on stocks, currencies, futures and stocks with a yield.
 * It also derives a theta from delta, gamma and a total value, and converts a yearly theta to a
 * daily one. EuropeanTheta forwards each call to the private EuropeanThetaImplementation in
 * reference after running payUp, except the two Year2DayThetaConvert methods, which skip it. Each
 * put variant calls its call counterpart inside the implementation and adds riskFreeInterestRate *
 * strike * ModelOp.getDiscountedPICB of the domestic rate, so a change to a call formula also
 * changes the matching put. Date overloads compute a maturity and reuse the double overload.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using obmeno.finance.calendar;

namespace obmeno.finance.options
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class EuropeanTheta
	{
		private partial class EuropeanThetaImplementation
		{
			/// <summary>
			/// Division binds tighter than addition, so only the strike term is divided by the
			/// guarded 2 * Math.Sqrt(timeToMaturity). The stock term, -stockPrice *
			/// CumulativeNormal * volatility, is left unscaled. When timeToMaturity is 0 that
			/// divisor is 1E-10 itself, so the strike term grows by a factor of 1E10. The domestic
			/// discountedPIC multiplies the whole bracket.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double callTheta(double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double ratio = stockPrice / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double logTerm = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, ratio * discountedPIC);
				double standardized = logTerm / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				return discountedPIC * (-stockPrice * CumulativeNormal(standardized) * volatility + strike * riskFreeInterestRate * NormalDensity(standardized) / ((timeToMaturity == 0.0) ? 1E-10 : (2.0 * Math.Sqrt(timeToMaturity))));
			}

			/// <summary>
			/// discountedPIC here comes from the foreign rate and serves both the moneyness and the
			/// outer factor. The difference between the foreign-rate term and riskFreeInterestRate
			/// * strike * NormalDensity is multiplied by exchangeRate before the division by the
			/// guarded 2 * Math.Sqrt(timeToMaturity).
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double callThetaOnCurrency(double foreignInterestRate, double exchangeRate, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double ratio = exchangeRate / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(foreignInterestRate, timeToMaturity);
				double logTerm = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, ratio * discountedPIC);
				double standardized = logTerm / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				return discountedPIC * (exchangeRate * (foreignInterestRate * CumulativeNormal(standardized) * volatility - riskFreeInterestRate * strike * NormalDensity(standardized)) / ((timeToMaturity == 0.0) ? 1E-10 : (2.0 * Math.Sqrt(timeToMaturity))));
			}

			/// <summary>
			/// The whole bracket, rate * NormalDensity minus CumulativeNormal * volatility, is
			/// scaled by futuresPrice and then divided by the guarded divisor. With futuresPrice
			/// 100, rate 0.05, NormalDensity 0.4, CumulativeNormal 0.5, volatility 0.2 and maturity
			/// 0.25, that is 100 * (0.02 - 0.1) / 1.0 = -8 before discountedPIC.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double callThetaOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double ratio = futuresPrice / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double logTerm = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, ratio * discountedPIC);
				double standardized = logTerm / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				return discountedPIC * (futuresPrice * (riskFreeInterestRate * NormalDensity(standardized) - CumulativeNormal(standardized) * volatility) / ((timeToMaturity == 0.0) ? 1E-10 : (2.0 * Math.Sqrt(timeToMaturity))));
			}

			/// <summary>
			/// carryFactor divides the domestic-rate value by the yield value from
			/// getDiscountedPICB and replaces the plain discount in the moneyness.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double callThetaWithYield(double yield, double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double ratio = stockPrice / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double carryFactor = discountedPIC / ModelOp.getDiscountedPICB(yield, timeToMaturity);
				double logTerm = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, ratio * carryFactor);
				double standardized = logTerm / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				// The stock term stockPrice * (yield * NormalDensity - CumulativeNormal *
				// volatility) is not divided; only the strike term is. The domestic discountedPIC
				// then scales the total.
				return discountedPIC * (stockPrice * (yield * NormalDensity(standardized) - CumulativeNormal(standardized) * volatility) + strike * riskFreeInterestRate * NormalDensity(standardized) / ((timeToMaturity == 0.0) ? 1E-10 : (2.0 * Math.Sqrt(timeToMaturity))));
			}

			/// <summary>
			/// Calls callTheta through the virtual member, so an override of callTheta also changes
			/// this result, and no extra payUp runs here. With rate 0.05, strike 100 and
			/// getDiscountedPICB returning 0.95, the added term is 4.75.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double putTheta(double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double callValue = callTheta(stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
				return callValue + riskFreeInterestRate * strike * ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
			}

			/// <summary>
			/// The call part is discounted with the foreign rate, while the added strike term uses
			/// getDiscountedPICB of riskFreeInterestRate, so the two pieces rest on different
			/// rates.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double putThetaOnCurrency(double foreignInterestRate, double exchangeRate, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double callValue = callThetaOnCurrency(foreignInterestRate, exchangeRate, strike, riskFreeInterestRate, volatility, timeToMaturity);
				return callValue + riskFreeInterestRate * strike * ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
			}

			/// <summary>
			/// Adds the same domestic strike term to callThetaOnFutures, whose own discount also
			/// comes from riskFreeInterestRate.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double putThetaOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double callValue = callThetaOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
				return callValue + riskFreeInterestRate * strike * ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
			}

			/// <summary>
			/// The added strike term ignores yield and uses only the domestic rate, while
			/// callThetaWithYield uses yield in its moneyness and stock term.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double putThetaWithYield(double yield, double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double callValue = callThetaWithYield(yield, stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
				return callValue + riskFreeInterestRate * strike * ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
			}

			/// <summary>
			/// Unlike gammaFromThetaDelta, scaledVariance here includes gamma. The method returns
			/// 0.0 only when carry is exactly zero, for example rate 0 with totalValue equal to
			/// assetPrice, and a non-positive totalValue / assetPrice leads to NaN.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double thetaFromGammaDelta(double delta, double gamma, double assetPrice, double riskFreeInterestRate, double volatility, double totalValue)
			{
				double squaredPrice = assetPrice * assetPrice;
				double scaledVariance = squaredPrice * volatility * gamma;
				double carry = riskFreeInterestRate - 3.0 * Math.Log(totalValue / assetPrice);
				double theta = 0.0;
				if (carry != 0.0)
				{
					// Left-to-right evaluation reduces scaledVariance * delta / scaledVariance to
					// delta and the last term to Math.Sqrt(2.0) * gamma * carry * squaredPrice.
					// With assetPrice 100, volatility 0.2, gamma 0.02, delta 0.5 and carry 0.05,
					// the sum under the root is 1e8 + 1 + 14.14. The result is therefore about
					// 10000.0009, dominated by squaredPrice.
					theta = 1.0 / squaredPrice + Math.Sqrt(squaredPrice * squaredPrice + delta + scaledVariance * delta / scaledVariance + carry * Math.Sqrt(2.0) * gamma / carry * carry * squaredPrice);
				}
				return theta;
			}

			/// <summary>
			/// Fixes daysInYear at 365, so a yearly theta of 36.5 becomes 0.1 per day.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double year2DayThetaConvert(double thetaPerYear)
			{
				return year2DayThetaConvert(thetaPerYear, 365);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double year2DayThetaConvert(double thetaPerYear, int daysInYear)
			{
				// The cast makes this a double division, so daysInYear 0 yields infinity or NaN
				// instead of throwing, and a negative count flips the sign.
				return thetaPerYear / (double)daysInYear;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EuropeanThetaImplementation()
			{
			}
		}

		/// <summary>
		/// The constructor sets this after payUp; the put methods reach the call formulas through
		/// this same instance.
		/// </summary>
		private EuropeanThetaImplementation reference;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallTheta(double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.callTheta(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallTheta(double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			// This calls the public overload rather than reference, so payUp runs twice for a
			// date-based request.
			double result = CallTheta(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallThetaOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.callThetaOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallThetaOnCurrency(double interest, double exchangeRate, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			// interest is forwarded as foreignInterestRate, the first parameter of
			// callThetaOnCurrency, which uses it for discountedPIC.
			double result = reference.callThetaOnCurrency(interest, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallThetaOnCurrency(double interest, double exchangeRate, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = CallThetaOnCurrency(interest, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallThetaWithYield(double yield, double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.callThetaWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallThetaWithYield(double yield, double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = CallThetaWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void payUp()
		{
			// Builds a LicenseCheck from this class's numeric code and type and discards it, so
			// its whole effect lies in that constructor.
			new LicenseCheck(747, typeof(EuropeanTheta));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutTheta(double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			// The implementation's putTheta computes the call theta itself, so the license step
			// runs once here, not once per leg.
			double result = reference.putTheta(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutTheta(double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = PutTheta(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutThetaOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
		{
			payUp();
			// Forwards to putThetaOnFutures, whose result is callThetaOnFutures plus the domestic
			// strike term.
			double result = reference.putThetaOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutThetaOnCurrency(double interest, double exchangeRate, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.putThetaOnCurrency(interest, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutThetaOnCurrency(double interest, double exchangeRate, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			// The derived maturity feeds both the call part and the added strike term inside
			// putThetaOnCurrency.
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = PutThetaOnCurrency(interest, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutThetaWithYield(double yield, double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.putThetaWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutThetaWithYield(double yield, double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = PutThetaWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double ThetaFromGammaDelta(double delta, double gamma, double assetPrice, double riskFreeRate, double volatility, double totalValue)
		{
			payUp();
			// Forwards unchanged; the zero-carry case returns 0.0 rather than an error.
			double result = reference.thetaFromGammaDelta(delta, gamma, assetPrice, riskFreeRate, volatility, totalValue);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double Year2DayThetaConvert(double thetaPerYear)
		{
			// Skips payUp, unlike every other public method of this class, and relies only on
			// reference having been set by the constructor.
			double result = reference.year2DayThetaConvert(thetaPerYear);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double Year2DayThetaConvert(double thetaPerYear, int daysInYear)
		{
			// Passes daysInYear through unchecked, so 0 or a negative count reaches the division
			// as it is.
			double result = reference.year2DayThetaConvert(thetaPerYear, daysInYear);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EuropeanTheta()
		{
			// reference is set only after payUp returns, so an exception from payUp leaves no
			// instance.
			payUp();
			reference = new EuropeanThetaImplementation();
		}
	}
}
