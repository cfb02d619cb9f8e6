using System;
using System.Runtime.InteropServices;
using obmeno.finance.calendar;

namespace obmeno.finance.options
{
	/// <summary>
	/// Options Pricing based on Put Call Parity
	/// Put-Call parity is a principle that defines the relationship
	/// between the price of European put options and European call options,
	/// namely that a portfolio of a long call option and a short put option
	/// must have the same value as a forward contract on the underlying asset.
	/// The full derivation and extensions are at:
	/// http://en.wikipedia.org/wiki/Put-Call_parity
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class PutCallParity
	{

		/// <summary>
		/// Object instance for the PutCallParityImplementation class
		/// </summary>
		private PutCallParityImplementation reference;

		/// <summary>
		/// Constructor
		/// </summary>
		public PutCallParity()
		{
		}


		/// <summary>
		/// Method to calculate the value of a European Binary Call option using Put-Call parity
		/// </summary>
		public double CallBinary(double binaryPut, double riskFreeRate, double timeToExpiry)
		{
			// Every public method in this class currently returns 0 whatever the inputs, so
			// callers cannot tell a real zero price or rate from an unfilled result.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Binary Call option using Put-Call parity
		/// dates for expiry and an evaluation date
		/// </summary>
		public double CallBinary(double binaryPut, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			// The date overload receives the evaluation and expiry dates and a calendar but reads
			// none of them; no year fraction is derived from them yet.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Call option using Put-Call parity
		/// </summary>
		public double CallEuropean(double valueOfPut, double assetPrice, double strike, double riskFreeRate, double timeToExpiry)
		{
			// The field reference is never assigned in this class, so the public methods do not
			// delegate to the nested implementation; they return 0 directly.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Call option using dates
		/// for expiry and a valuation date
		/// </summary>
		public double CallEuropean(double valueOfPut, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			// Returns 0 regardless of the dates or calendar passed, so a null businessCalendar
			// does not fail here.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Call option with dividends (carry cost) using Put-Call parity
		/// Put-Call Parity is a general relationship that must hold true if no-arbitrage pricing occurs (see 
		/// Wilmott, Options Markets Ch3).
		/// put+assetPrice-dividendAmount = call+strike*exp(-riskFreeInterest*expiryTime);
		/// </summary>
		/// dividendYield = dividendAmount/days/assetPrice*365 (year is only dimension inherently supported
		/// via conversion)
		public double CallEuropeanWithDividends(double putValue, double dividendYield, double assetPrice, double strike, double riskFreeRate, double timeToExpiry)
		{
			// The summary relation put + assetPrice - dividendAmount = call +
			// strike*exp(-riskFreeInterest*expiryTime) gives, for put 5, asset 100, dividend 2,
			// strike 100, rate 0.05 and one year, a call of 5 + 100 - 2 - 100*0.9512 = 7.88; this
			// method still returns 0 instead.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Call option with dividends (carry cost) using dates
		/// for expiry and a valuation date
		/// </summary>
		public double CallEuropeanWithDividends(double putValue, double dividendYield, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			// Returns 0 without reading the dates, calendar, dividend yield or put value.
			return 0;
		}


		/// <summary>
		/// Method to calculate the Interest rate using Put-Call parity
		/// </summary>
		public double InterestBinary(double binaryCall, double binaryPut, double timeToExpiry)
		{
			// An interest rate of 0 is returned for any inputs, including a zero or negative time
			// to expiry.
			return 0;
		}

		/// <summary>
		/// Method to calculate the Interest rate using Put-Call parity using a valuation
		/// and expiry date
		/// </summary>
		public double InterestBinary(double binaryCall, double binaryPut, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			// Returns 0; the dates and calendar are unused, so evaluation after expiry is not
			// rejected.
			return 0;
		}


		/// <summary>
		/// Method to calculate the Interest Rate using Put-Call parity
		/// </summary>
		public double InterestEuropean(double valueOfCall, double valueOfPut, double assetValue, double strike, double timeToExpiry)
		{
			// Returns a rate of 0 whatever the call, put, asset value, strike and time to expiry
			// are.
			return 0;
		}

		/// <summary>
		/// Method to calculate the Interest Rate using Put-Call parity using a valuation
		/// and expiry date
		/// </summary>
		public double InterestEuropean(double valueOfCall, double valueOfPut, double assetValue, double strike, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			// Returns 0 without reading the dates or calendar.
			return 0;
		}

		private void payUp()
		{
		}


		/// <summary>
		/// Method to calculate the value of a European Binary Put option using Put-Call parity
		/// </summary>
		public double PutBinary(double binaryCall, double riskFreeRate, double timeToExpiry)
		{
			// Returns 0 for any binary call value, rate and time.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Binary Put option using Put-Call parity 
		/// using dates
		/// </summary>
		public double PutBinary(double binaryCall, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			// Returns 0; none of the date arguments are read.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Put option using Put-Call parity
		/// </summary>
		public double PutEuropean(double valueOfCall, double assetPrice, double strike, double riskFreeRate, double timeToExpiry)
		{
			// Returns 0 whatever call value, asset price, strike, rate and time are given.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Put option using Put-Call parity
		/// using dates
		/// </summary>
		public double PutEuropean(double valueOfCall, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			// Returns 0 regardless of the dates or calendar passed.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Put option with dividends (carry cost) using Put-Call parity
		/// </summary>
		public double PutEuropeanWithDividends(double callValue, double dividendYield, double assetPrice, double strike, double riskFreeRate, double timeToExpiry)
		{
			// Returns 0; the dividend yield and the other inputs are not used.
			return 0;
		}


		/// <summary>
		/// Method to calculate the value of a European Put option with dividends (carry cost) using dates
		/// for expiry and an valuation date
		/// </summary>
		public double PutEuropeanWithDividends(double callValue, double dividendYield, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			// Returns 0 without reading the dates, calendar or dividend yield.
			return 0;
		}


		/// <summary>
		/// Intrinsic implementation of the Put-Call parity methods
		/// </summary>
		private class PutCallParityImplementation
		{

			/// <summary>
			/// Method to calculate the value of a European Binary Call
			/// </summary>
			public virtual double callBinary(double valueOfBinaryPut, double riskFreeInterest, double expiryTime)
			{
				// Each method of the nested implementation also returns 0, so wiring it up to the
				// public methods would not by itself change any result.
				double value = 0;
				return value;
			}


			/// <summary>
			/// Method to calculate the value of a European Call option using Put-Call parity
			/// </summary>
			public virtual double callEuropean(double valueOfPut, double assetPrice, double strike, double riskFreeInterest, double expiryTime)
			{
				double value = 0;
				return value;
			}


			/// <summary>
			/// Method to calculate the value of a European Call option with dividends (carry cost) using Put-Call parity
			/// </summary>
			public virtual double callEuropeanWithDividends(double put, double dividendYield, double assetPrice, double strike, double riskFreeInterest, double expiryTime)
			{
				double value = 0;
				return value;
			}


			/// <summary>
			/// Method to calculate the Interest rate using Put-Call parity
			/// </summary>
			public virtual double interestBinary(double valueOfBinaryCall, double valueOfBinaryPut, double expiryTime)
			{
				double interestRate = 0;
				return interestRate;
			}


			/// <summary>
			/// Method to calculate the Interest Rate using Put-Call parity
			/// </summary>
			public virtual double interestEuropean(double valueOfCall, double valueOfPut, double assetValue, double strike, double expiryTime)
			{
				double interestRate = 0;
				return interestRate;
			}


			/// <summary>
			/// Method to calculate the value of a European Binary Put option using Put-Call parity
			/// </summary>
			public virtual double putBinary(double valueOfBinaryCall, double riskFreeInterest, double expiryTime)
			{
				double value = 0;
				return value;
			}


			/// <summary>
			/// Method to calculate the value of a European Put option using Put-Call parity
			/// </summary>
			public virtual double putEuropean(double valueOfCall, double assetPrice, double strike, double riskFreeInterest, double expiryTime)
			{
				double value = 0;
				return value;
			}


			/// <summary>
			/// Method to calculate the value of a European Put option with dividends (carry cost) using Put-Call parity
			/// </summary>
			public virtual double putEuropeanWithDividends(double call, double dividendYield, double assetPrice, double strike, double riskFreeInterest, double expiryTime)
			{
				double value = 0;
				return value;
			}
		}
	}
}
