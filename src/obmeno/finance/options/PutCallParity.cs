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
			reference = new PutCallParityImplementation();
		}


		/// <summary>
		/// Method to calculate the value of a European Binary Call option using Put-Call parity
		/// </summary>
		public double CallBinary(double binaryPut, double riskFreeRate, double timeToExpiry)
		{
			return reference.callBinary(binaryPut, riskFreeRate, timeToExpiry);
		}


		/// <summary>
		/// Method to calculate the value of a European Binary Call option using Put-Call parity
		/// dates for expiry and an evaluation date
		/// </summary>
		public double CallBinary(double binaryPut, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			return CallBinary(binaryPut, riskFreeRate, timeToMaturity(evaluationDate, expiryDate, businessCalendar));
		}


		/// <summary>
		/// Method to calculate the value of a European Call option using Put-Call parity
		/// </summary>
		public double CallEuropean(double valueOfPut, double assetPrice, double strike, double riskFreeRate, double timeToExpiry)
		{
			return reference.callEuropean(valueOfPut, assetPrice, strike, riskFreeRate, timeToExpiry);
		}


		/// <summary>
		/// Method to calculate the value of a European Call option using dates
		/// for expiry and a valuation date
		/// </summary>
		public double CallEuropean(double valueOfPut, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			return CallEuropean(valueOfPut, assetPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, expiryDate, businessCalendar));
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
			return reference.callEuropeanWithDividends(putValue, dividendYield, assetPrice, strike, riskFreeRate, timeToExpiry);
		}


		/// <summary>
		/// Method to calculate the value of a European Call option with dividends (carry cost) using dates
		/// for expiry and a valuation date
		/// </summary>
		public double CallEuropeanWithDividends(double putValue, double dividendYield, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			return CallEuropeanWithDividends(putValue, dividendYield, assetPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, expiryDate, businessCalendar));
		}


		/// <summary>
		/// Method to calculate the Interest rate using Put-Call parity
		/// </summary>
		public double InterestBinary(double binaryCall, double binaryPut, double timeToExpiry)
		{
			return reference.interestBinary(binaryCall, binaryPut, timeToExpiry);
		}

		/// <summary>
		/// Method to calculate the Interest rate using Put-Call parity using a valuation
		/// and expiry date
		/// </summary>
		public double InterestBinary(double binaryCall, double binaryPut, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			return InterestBinary(binaryCall, binaryPut, timeToMaturity(evaluationDate, expiryDate, businessCalendar));
		}


		/// <summary>
		/// Method to calculate the Interest Rate using Put-Call parity
		/// </summary>
		public double InterestEuropean(double valueOfCall, double valueOfPut, double assetValue, double strike, double timeToExpiry)
		{
			return reference.interestEuropean(valueOfCall, valueOfPut, assetValue, strike, timeToExpiry);
		}

		/// <summary>
		/// Method to calculate the Interest Rate using Put-Call parity using a valuation
		/// and expiry date
		/// </summary>
		public double InterestEuropean(double valueOfCall, double valueOfPut, double assetValue, double strike, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			return InterestEuropean(valueOfCall, valueOfPut, assetValue, strike, timeToMaturity(evaluationDate, expiryDate, businessCalendar));
		}

		private void payUp()
		{
		}

		/// <summary>
		/// Business days from the evaluation date to the expiry date over the calendar, in years
		/// of 365 days, as the European Greeks count them.
		/// </summary>
		private static double timeToMaturity(DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			return OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(expiryDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.365);
		}


		/// <summary>
		/// Method to calculate the value of a European Binary Put option using Put-Call parity
		/// </summary>
		public double PutBinary(double binaryCall, double riskFreeRate, double timeToExpiry)
		{
			return reference.putBinary(binaryCall, riskFreeRate, timeToExpiry);
		}


		/// <summary>
		/// Method to calculate the value of a European Binary Put option using Put-Call parity 
		/// using dates
		/// </summary>
		public double PutBinary(double binaryCall, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			return PutBinary(binaryCall, riskFreeRate, timeToMaturity(evaluationDate, expiryDate, businessCalendar));
		}


		/// <summary>
		/// Method to calculate the value of a European Put option using Put-Call parity
		/// </summary>
		public double PutEuropean(double valueOfCall, double assetPrice, double strike, double riskFreeRate, double timeToExpiry)
		{
			return reference.putEuropean(valueOfCall, assetPrice, strike, riskFreeRate, timeToExpiry);
		}


		/// <summary>
		/// Method to calculate the value of a European Put option using Put-Call parity
		/// using dates
		/// </summary>
		public double PutEuropean(double valueOfCall, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			return PutEuropean(valueOfCall, assetPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, expiryDate, businessCalendar));
		}


		/// <summary>
		/// Method to calculate the value of a European Put option with dividends (carry cost) using Put-Call parity
		/// </summary>
		public double PutEuropeanWithDividends(double callValue, double dividendYield, double assetPrice, double strike, double riskFreeRate, double timeToExpiry)
		{
			return reference.putEuropeanWithDividends(callValue, dividendYield, assetPrice, strike, riskFreeRate, timeToExpiry);
		}


		/// <summary>
		/// Method to calculate the value of a European Put option with dividends (carry cost) using dates
		/// for expiry and an valuation date
		/// </summary>
		public double PutEuropeanWithDividends(double callValue, double dividendYield, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime expiryDate, BusinessCalendar businessCalendar)
		{
			return PutEuropeanWithDividends(callValue, dividendYield, assetPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, expiryDate, businessCalendar));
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
				double value = Math.Exp(-riskFreeInterest * expiryTime) - valueOfBinaryPut;
				return value;
			}


			/// <summary>
			/// Method to calculate the value of a European Call option using Put-Call parity
			/// </summary>
			public virtual double callEuropean(double valueOfPut, double assetPrice, double strike, double riskFreeInterest, double expiryTime)
			{
				double value = valueOfPut + assetPrice - strike * Math.Exp(-riskFreeInterest * expiryTime);
				return value;
			}


			/// <summary>
			/// Method to calculate the value of a European Call option with dividends (carry cost) using Put-Call parity
			/// </summary>
			public virtual double callEuropeanWithDividends(double put, double dividendYield, double assetPrice, double strike, double riskFreeInterest, double expiryTime)
			{
				double value = put + assetPrice - dividendYield * assetPrice * expiryTime - strike * Math.Exp(-riskFreeInterest * expiryTime);
				return value;
			}


			/// <summary>
			/// Method to calculate the Interest rate using Put-Call parity
			/// </summary>
			public virtual double interestBinary(double valueOfBinaryCall, double valueOfBinaryPut, double expiryTime)
			{
				double interestRate = -Math.Log(valueOfBinaryCall + valueOfBinaryPut) / expiryTime;
				return interestRate;
			}


			/// <summary>
			/// Method to calculate the Interest Rate using Put-Call parity
			/// </summary>
			public virtual double interestEuropean(double valueOfCall, double valueOfPut, double assetValue, double strike, double expiryTime)
			{
				double interestRate = -Math.Log((assetValue - valueOfCall + valueOfPut) / strike) / expiryTime;
				return interestRate;
			}


			/// <summary>
			/// Method to calculate the value of a European Binary Put option using Put-Call parity
			/// </summary>
			public virtual double putBinary(double valueOfBinaryCall, double riskFreeInterest, double expiryTime)
			{
				double value = Math.Exp(-riskFreeInterest * expiryTime) - valueOfBinaryCall;
				return value;
			}


			/// <summary>
			/// Method to calculate the value of a European Put option using Put-Call parity
			/// </summary>
			public virtual double putEuropean(double valueOfCall, double assetPrice, double strike, double riskFreeInterest, double expiryTime)
			{
				double value = valueOfCall - assetPrice + strike * Math.Exp(-riskFreeInterest * expiryTime);
				return value;
			}


			/// <summary>
			/// Method to calculate the value of a European Put option with dividends (carry cost) using Put-Call parity
			/// </summary>
			public virtual double putEuropeanWithDividends(double call, double dividendYield, double assetPrice, double strike, double riskFreeInterest, double expiryTime)
			{
				double value = call - assetPrice + dividendYield * assetPrice * expiryTime + strike * Math.Exp(-riskFreeInterest * expiryTime);
				return value;
			}
		}
	}
}
