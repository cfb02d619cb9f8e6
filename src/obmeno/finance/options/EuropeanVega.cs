/*
 * Computes option vega for stocks, currencies, futures, indexes and stocks with a yield. Each
 * public method runs payUp, which builds a LicenseCheck, and forwards to the private
 * EuropeanVegaImplementation held in reference. Date overloads first convert two calendar Dates
 * into a maturity and then call the double overload. Every implementation method standardizes
 * OptionMath.LogMoneyness and multiplies NormalDensity of it by the price and the root of the
 * maturity. It then scales that product by 0.001 and by Math.Exp of the negated value from
 * ModelOp.getDiscountedPICB.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using obmeno.finance.calendar;

namespace obmeno.finance.options
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class EuropeanVega
	{
		private partial class EuropeanVegaImplementation
		{
			/// <summary>
			/// The moneyness joins ratio and discountedPIC with a plain product, and the same
			/// domestic discountedPIC value reappears in the final Math.Exp. The root of
			/// timeToMaturity in the vega line is unguarded, so a maturity of 0 returns 0 and a
			/// negative one returns NaN.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionVega(double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double ratio = stockPrice / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double logTerm = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, ratio * discountedPIC);
				double standardized = logTerm / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double vega = NormalDensity(standardized) * stockPrice * Math.Sqrt(timeToMaturity);
				// NormalDensity 0.4, stockPrice 100 and maturity 0.25 give 0.4 * 100 * 0.5 = 20,
				// and 0.001 times that is 0.02 before the Math.Exp factor.
				return 0.001 * Math.Exp(-discountedPIC) * vega;
			}

			/// <summary>
			/// Currency vega. The moneyness uses the domestic-to-foreign discount ratio, while the
			/// final exponent uses the foreign discount only.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionVegaOnCurrency(double foreignInterestRate, double exchangeRate, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double ratio = exchangeRate / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(foreignInterestRate, timeToMaturity);
				// When the two rates give the same nonzero value, the quotient is 1 and the
				// moneyness argument reduces to exchangeRate / strike.
				double logTerm = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, ratio * ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity) / discountedPIC);
				double standardized = logTerm / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double vega = NormalDensity(standardized) * exchangeRate * Math.Sqrt(timeToMaturity);
				return 0.001 * Math.Exp(-discountedPIC) * vega;
			}

			/// <summary>
			/// Same structure as optionVega with futuresPrice as the price: the domestic rate
			/// adjusts the futures ratio through discountedPIC and also sets the Math.Exp factor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionVegaOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double ratio = futuresPrice / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double logTerm = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, ratio * discountedPIC);
				double standardized = logTerm / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double vega = NormalDensity(standardized) * futuresPrice * Math.Sqrt(timeToMaturity);
				return 0.001 * Math.Exp(-discountedPIC) * vega;
			}

			/// <summary>
			/// forwardRatio scales the ratio by the domestic value over the yield value.
			/// discountedPIC is computed only after the standardized value and from the yield, so
			/// the final Math.Exp uses the yield value, not the domestic one.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionVegaOnIndex(double yield, double indexValue, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double ratio = indexValue / strike;
				double forwardRatio = ratio * ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity) / ModelOp.getDiscountedPICB(yield, timeToMaturity);
				double logTerm = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, forwardRatio);
				double standardized = logTerm / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double discountedPIC = ModelOp.getDiscountedPICB(yield, timeToMaturity);
				double vega = NormalDensity(standardized) * indexValue * Math.Sqrt(timeToMaturity);
				return 0.001 * Math.Exp(-discountedPIC) * vega;
			}

			/// <summary>
			/// Same computation as optionVegaOnIndex with stockPrice in place of indexValue,
			/// including the yield-based value in the final Math.Exp.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double optionVegaWithYield(double yield, double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double ratio = stockPrice / strike;
				double forwardRatio = ratio * ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity) / ModelOp.getDiscountedPICB(yield, timeToMaturity);
				double logTerm = OptionMath.LogMoneyness((volatility == 0.0) ? 1E-10 : volatility, forwardRatio);
				double standardized = logTerm / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double discountedPIC = ModelOp.getDiscountedPICB(yield, timeToMaturity);
				double vega = NormalDensity(standardized) * stockPrice * Math.Sqrt(timeToMaturity);
				return 0.001 * Math.Exp(-discountedPIC) * vega;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EuropeanVegaImplementation()
			{
			}
		}

		/// <summary>
		/// The constructor sets this after payUp, and each computing overload reaches it directly
		/// or through its double overload.
		/// </summary>
		private EuropeanVegaImplementation reference;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionVega(double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			// Inputs pass through unchanged, so the maturity must already be in the units the
			// implementation expects.
			double result = reference.optionVega(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionVega(double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			// This calls the public overload rather than reference, so payUp runs twice for a
			// date-based request.
			double result = OptionVega(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionVegaOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.optionVegaOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionVegaOnCurrency(double foreignRiskFree, double exchangeRate, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			// foreignRiskFree is forwarded as foreignInterestRate, which sets the value used in
			// the final Math.Exp of optionVegaOnCurrency.
			double result = reference.optionVegaOnCurrency(foreignRiskFree, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionVegaOnCurrency(double foreignRiskFree, double exchangeRate, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = OptionVegaOnCurrency(foreignRiskFree, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionVegaOnIndex(double yield, double indexValue, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.optionVegaOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionVegaOnIndex(double yield, double indexValue, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			// Same date conversion as the other calendar overloads before OptionVegaOnIndex is
			// called.
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = OptionVegaOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionVegaWithYield(double yield, double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.optionVegaWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double OptionVegaWithYield(double yield, double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = OptionVegaWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void payUp()
		{
			// Builds a LicenseCheck from this class's numeric code and type and discards it, so
			// its whole effect lies in that constructor.
			new LicenseCheck(745, typeof(EuropeanVega));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EuropeanVega()
		{
			// reference is set only after payUp returns, so an exception from payUp leaves no
			// instance.
			payUp();
			reference = new EuropeanVegaImplementation();
		}
	}
}
