/*
 * Computes option rho for calls and puts on stocks, on the base and foreign side of a currency
 * pair, and on indexes. EuropeanRho is a thin wrapper: each public method runs payUp, which builds
 * a LicenseCheck, and then calls the private EuropeanRhoImplementation held in reference.
 * Date-based overloads derive a time to maturity from two Dates on the same BusinessCalendar and
 * delegate to the double overload, which runs payUp again. Every formula builds a standardized
 * value from OptionMath.LogMoneyness and weights NormalDensity or CumulativeNormal of it by strike
 * and maturity. It then divides by 100 and multiplies by ModelOp.getDiscountedPICB of a rate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using obmeno.finance.calendar;

namespace obmeno.finance.options
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class EuropeanRho
	{
		private partial class EuropeanRhoImplementation
		{
			/// <summary>
			/// vol protects only the first LogMoneyness argument. The denominator repeats its own
			/// guard, so volatility 0 divides by 1E-10, and maturity 0 alone divides by volatility
			/// * 1E-5. The ratio and discountedPIC are joined through OptionMath.Multiply, not a
			/// plain product.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double callRho(double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double vol = (volatility == 0.0) ? 1E-10 : volatility;
				double ratio = stockPrice / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double standardized = OptionMath.LogMoneyness(vol, OptionMath.Multiply(ratio, discountedPIC)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				// Evaluated left to right as density * strike * timeToMaturity, then / 100, then *
				// discountedPIC. Density 0.4, strike 100 and maturity 0.5 give 0.2 before
				// discounting. A maturity of 0 makes the result 0 even though the standardized
				// value used the 1E-10 guard.
				double rho = NormalDensity(standardized) * strike * timeToMaturity / 100.0 * discountedPIC;
				return rho;
			}

			/// <summary>
			/// Same steps as callRho with exchangeRate as the price. The domestic
			/// riskFreeInterestRate drives both the moneyness adjustment and the closing
			/// discountedPIC factor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double callRhoOnBaseCurrency(double exchangeRate, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double vol = (volatility == 0.0) ? 1E-10 : volatility;
				double ratio = exchangeRate / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double standardized = OptionMath.LogMoneyness(vol, OptionMath.Multiply(ratio, discountedPIC)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double rho = NormalDensity(standardized) * strike * timeToMaturity / 100.0 * discountedPIC;
				return rho;
			}

			/// <summary>
			/// Differs from the domestic call variants in three ways. The foreign rate alone feeds
			/// getDiscountedPICB, the ratio and discount are joined with a plain product instead of
			/// OptionMath.Multiply, and the weight is CumulativeNormal rather than NormalDensity.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double callRhoOnForeignCurrency(double foreignInterestRate, double exchangeRate, double strike, double volatility, double timeToMaturity)
			{
				double vol = (volatility == 0.0) ? 1E-10 : volatility;
				double ratio = exchangeRate / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(foreignInterestRate, timeToMaturity);
				double standardized = OptionMath.LogMoneyness(vol, ratio * discountedPIC) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				// For a given input set this shares discountedPIC, strike and maturity factors
				// with putRhoOnForeignCurrency. The two results differ only in their
				// CumulativeNormal weight.
				double rho = CumulativeNormal(standardized) * strike * timeToMaturity / 100.0 * discountedPIC;
				return rho;
			}

			/// <summary>
			/// Same steps as callRho with indexValue in place of stockPrice; no yield parameter
			/// enters this variant.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double callRhoOnIndex(double indexValue, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double vol = (volatility == 0.0) ? 1E-10 : volatility;
				double ratio = indexValue / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double standardized = OptionMath.LogMoneyness(vol, OptionMath.Multiply(ratio, discountedPIC)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double rho = NormalDensity(standardized) * strike * timeToMaturity / 100.0 * discountedPIC;
				return rho;
			}

			/// <summary>
			/// Shares every step with callRho except the weight, where CumulativeNormal of the
			/// standardized value replaces NormalDensity. With CumulativeNormal 0.6, strike 100,
			/// maturity 0.5 and discountedPIC 0.97, the result is 0.6 * 100 * 0.5 / 100 * 0.97 =
			/// 0.291.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double putRho(double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double vol = (volatility == 0.0) ? 1E-10 : volatility;
				double ratio = stockPrice / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double standardized = OptionMath.LogMoneyness(vol, OptionMath.Multiply(ratio, discountedPIC)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double rho = CumulativeNormal(standardized) * strike * timeToMaturity / 100.0 * discountedPIC;
				return rho;
			}

			/// <summary>
			/// Same as putRho with exchangeRate as the price. The domestic rate supplies both the
			/// moneyness discount and the final factor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double putRhoOnBaseCurrency(double exchangeRate, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double vol = (volatility == 0.0) ? 1E-10 : volatility;
				double ratio = exchangeRate / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double standardized = OptionMath.LogMoneyness(vol, OptionMath.Multiply(ratio, discountedPIC)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double rho = CumulativeNormal(standardized) * strike * timeToMaturity / 100.0 * discountedPIC;
				return rho;
			}

			/// <summary>
			/// Builds the same ratio, discountedPIC and standardized value as
			/// callRhoOnForeignCurrency from the foreign rate, using a plain product rather than
			/// OptionMath.Multiply.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double putRhoOnForeignCurrency(double foreignInterestRate, double exchangeRate, double strike, double volatility, double timeToMaturity)
			{
				double vol = (volatility == 0.0) ? 1E-10 : volatility;
				double ratio = exchangeRate / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(foreignInterestRate, timeToMaturity);
				double standardized = OptionMath.LogMoneyness(vol, ratio * discountedPIC) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				// The cumulative normal is evaluated at the negated standardized value.
				double rho = CumulativeNormal(-standardized) * strike * timeToMaturity / 100.0 * discountedPIC;
				return rho;
			}

			/// <summary>
			/// Identical to putRho with indexValue in place of stockPrice, including the
			/// OptionMath.Multiply step and the domestic discount.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual double putRhoOnIndex(double indexValue, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
			{
				double vol = (volatility == 0.0) ? 1E-10 : volatility;
				double ratio = indexValue / strike;
				double discountedPIC = ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
				double standardized = OptionMath.LogMoneyness(vol, OptionMath.Multiply(ratio, discountedPIC)) / ((volatility == 0.0) ? 1E-10 : (volatility * Math.Sqrt((timeToMaturity == 0.0) ? 1E-10 : timeToMaturity)));
				double rho = CumulativeNormal(standardized) * strike * timeToMaturity / 100.0 * discountedPIC;
				return rho;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EuropeanRhoImplementation()
			{
			}
		}

		/// <summary>
		/// The constructor sets this after payUp, and each computing overload reaches it directly
		/// or through its double overload.
		/// </summary>
		private EuropeanRhoImplementation reference;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallRho(double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			// Runs the license step before touching reference, so no rho is computed if payUp
			// throws.
			payUp();
			double result = reference.callRho(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallRho(double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			// This calls the public CallRho overload rather than reference, so payUp runs a second
			// time for this request.
			double result = CallRho(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallRhoOnBaseCurrency(double exchangeRate, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.callRhoOnBaseCurrency(exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallRhoOnBaseCurrency(double exchangeRate, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = CallRhoOnBaseCurrency(exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallRhoOnForeignCurrency(double foreignRiskFree, double exchangeRate, double strike, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.callRhoOnForeignCurrency(foreignRiskFree, exchangeRate, strike, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallRhoOnForeignCurrency(double foreignRiskFree, double exchangeRate, double strike, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			// Same date conversion as the other calendar overloads; the domestic rate plays no
			// part in this path either.
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = CallRhoOnForeignCurrency(foreignRiskFree, exchangeRate, strike, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallRhoOnIndex(double indexValue, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.callRhoOnIndex(indexValue, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CallRhoOnIndex(double indexValue, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = CallRhoOnIndex(indexValue, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void payUp()
		{
			// Builds a LicenseCheck from this class's numeric code and type and discards it, so
			// its whole effect lies in that constructor.
			new LicenseCheck(746, typeof(EuropeanRho));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutRho(double stockPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			// Like every public computing method here, it checks first and only then forwards its
			// inputs unchanged to the implementation.
			payUp();
			double result = reference.putRho(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutRho(double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			// The maturity is derived the same way as in CallRho, so a call and a put priced from
			// the same dates get the same timeToMaturity.
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = PutRho(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutRhoOnBaseCurrency(double exchangeRate, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			payUp();
			double result = reference.putRhoOnBaseCurrency(exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutRhoOnBaseCurrency(double exchangeRate, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = PutRhoOnBaseCurrency(exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutRhoOnForeignCurrency(double foreignRiskFree, double exchangeRate, double strike, double volatility, double timeToMaturity)
		{
			// foreignRiskFree is forwarded as the implementation's foreignInterestRate, which
			// alone sets discountedPIC for this put.
			payUp();
			double result = reference.putRhoOnForeignCurrency(foreignRiskFree, exchangeRate, strike, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutRhoOnForeignCurrency(double foreignRiskFree, double exchangeRate, double strike, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = PutRhoOnForeignCurrency(foreignRiskFree, exchangeRate, strike, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutRhoOnIndex(double indexValue, double strike, double riskFreeRate, double volatility, double timeToMaturity)
		{
			// Forwards indexValue unchanged; the implementation treats it exactly as putRho treats
			// stockPrice.
			payUp();
			double result = reference.putRhoOnIndex(indexValue, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double PutRhoOnIndex(double indexValue, double strike, double riskFreeRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
		{
			payUp();
			// The maturity comes from the same Date subtraction and PlusPlus step as the other
			// calendar overloads before PutRhoOnIndex is called.
			double timeToMaturity = OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.36500000953674316);
			double result = PutRhoOnIndex(indexValue, strike, riskFreeRate, volatility, timeToMaturity);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EuropeanRho()
		{
			// reference is set only after payUp returns, so an exception from payUp leaves no
			// instance.
			payUp();
			reference = new EuropeanRhoImplementation();
		}
	}
}
