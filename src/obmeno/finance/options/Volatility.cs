using System;
using System.Security;
using System.Runtime.InteropServices;


namespace obmeno.finance.options
{
	/// <summary>
	/// This class encapsulates the methods that estimate volatility.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class Volatility
	{
		/// <summary>
		/// Object instance for the VolatilityImplementation class
		/// </summary>
		private VolatilityImplementation reference;

		/// <summary>
		/// Constructor
		/// </summary>
		public Volatility()
		{
			reference = new VolatilityImplementation();
		}


		/// <summary>
		/// This class returns estimate of volatility
		/// Method defined by ARCH(1) meaning that an auto-regression
		/// of some length (forgetful period) reduces observations and
		/// gives more weighting to the most recent observation s, i.r.
		/// the most recent days observations are least likely to be forgotten.
		/// Further metrics/formula detailed in Hull 263.
		/// Usage - pretty self-evident
		/// longTermVolatility - this is the forgetful variable
		/// weightOfVolatility - the weighting (between 0 and 1)
		/// observations - vector of observed variations/volatilites
		/// weights - vector of weightings hence _the sum of the weights = 1_.
		/// </summary>
		public double ArchVolatilityEstimate(double longTermVolatility, double weightOfVolatility, double[] observations, double[] weights)
		{
			return reference.archVolatilityEstimate(longTermVolatility, weightOfVolatility, observations, weights);
		}

		/// <summary>
		/// Method to rescale volatility per day to another period.
		/// Usage: Say one has an estimate of 10% volatility for some asset,
		/// and you wanted the weekly volatility (5 days). daysInPeriod = 5
		/// and daysRescaledTo = 1
		/// </summary>
		public double DaysYearRescaling(double volPerPeriod, double daysInPeriod, int convention)
		{
			return reference.daysYearRescaling(volPerPeriod, daysInPeriod, convention);
		}

		/// <summary>
		/// Method to estimate volatility using EWMA"
		/// (see also ewmaVolatilityEstimateInduction(). This method uses
		/// an exponentially weighted moving average process
		/// weightRatio is a constant (lamda) Hull recommends a value of 0.94
		/// for equidty indexes)
		/// </summary>
		public double EwmaVolatilityEstimate(double weightRatio, double i_1thDayEstimateOfVolatility, double endi_1thDay, double starti_1thDay)
		{
			return reference.ewmaVolatilityEstimate(weightRatio, i_1thDayEstimateOfVolatility, endi_1thDay, starti_1thDay);
		}

		/// <summary>
		/// Method to estimate volatility using EWMA"
		/// (see also ewmaVolatilityEstimate(0. This method uses
		/// an exponentially weighted moving average process
		/// weightRatio is a constant (lamda) Hull recommends a value of 0.94
		/// for equidty indexes)
		/// </summary>
		public double EwmaVolatilityEstimateInduction(double weightRatio, double firstDaysVolatilityEstimate, double[] endOfDay, double[] startOfDay)
		{
			return reference.ewmaVolatilityEstimateInduction(weightRatio, firstDaysVolatilityEstimate, endOfDay, startOfDay);
		}


		/// <summary>
		/// Method to estimate volatility using the GARCH(1,1) method,
		/// meaning 1 consective log-normal estimation.
		/// This models inheritance of errors. Hull calls this the
		/// balance term with long term variance this gives a constant,
		/// ithDayVolatilityEstimate * ithDayVolatilityEstimateWeight gives
		/// the character of the derivation returnDuringithDay * returnDuringithDay * ithDayVolatilityEstimateWeight
		/// returns the iterated estimation term
		/// Alpha + Beta /=1, i.e assetPriceWeight = 1 - (longTermVarianceWeight + ithDayVolatilityEstimateWeight)
		/// </summary>
		public double GarchVolatilityEstimate(double longTermVariance, double longTermVarianceWeight, double ithDayVolatilityEstimate, double ithDayVolatilityEstimateWeight, double ithDayAssetPrice, double i_1thDayAssetPrice, double assetPriceWeight)
		{
			return reference.garchVolatilityEstimate(longTermVariance, longTermVarianceWeight, ithDayVolatilityEstimate, ithDayVolatilityEstimateWeight, ithDayAssetPrice, i_1thDayAssetPrice, assetPriceWeight);
		}


		/// <summary>
		/// Method to perform an historical estimate of volatility on an n day window
		/// (i.e. assetPrices[0] is the oldest day, assetPrices[n-1] is the most recent)
		/// </summary>
		public double HistoricalEstimate(double[] assetPrices)
		{
			return reference.historicalEstimate(assetPrices);
		}


		/// <summary>
		/// Method to perform an historical estimate of volatility on a calendar days basis
		/// </summary>
		public double HistoricalEstimateStandardError(double numberOfDays, double volatilityEstimate)
		{
			return reference.historicalEstimateStandardError(numberOfDays, volatilityEstimate);
		}


		/// <summary>
		/// Method to perform an historical estimate of volatility on an n day window allowing for
		/// dividends paid.
		/// (i.e. assetPrices[0] is the oldest day, assetPrices[n-1] is the most recent)
		/// </summary>
		public double HistoricalEstimateWithDividends(double[] assetPrices, double[] dividendsPaid)
		{
			return reference.historicalEstimateWithDividends(assetPrices, dividendsPaid);
		}

		private void payUp()
		{
		}


		/// <summary>
		/// Method to calculate the log-normal return during the ith day.
		/// assumes assetPrice's i_1thDayAssetPrice] > 0, which is any time
		/// we have traded an asset, because the asset per se reaches zero
		/// for example the liquidation of the last tranche on an SPV.
		/// </summary>
		public double ReturnDuringithDay(double ithDayAssetPrice, double i_1thDayAssetPrice)
		{
			return reference.returnDuringithDay(ithDayAssetPrice, i_1thDayAssetPrice);
		}


		/// <summary>
		/// This variance method takes as its' argument a vector of historic return
		/// assembled into an array. Can work with a discrete array of returns as well
		/// returns the variance, i.e. & sigma) ^ 2
		/// </summary>
		public double Variance(double[] historicalReturns)
		{
			return reference.variance(historicalReturns);
		}


		/// <summary>
		/// Method to calculate the covariance of two vectors with
		/// a probabilty weighting function. i.e. given a risk-neutral
		/// probabilty distribution vector (P) and some return data (r1, r2)
		/// this method returns it's the value of the weighted variance of
		/// the returns, given some probablity set P.
		/// </summary>
		public double Variance(double[] probability, double[] returns)
		{
			return reference.variance(probability, returns);
		}


		/// <summary>
		/// Given a daily volatility value - this method returns
		/// the annual equivalent. This method uses eq 9.9 from
		/// McDonald (SCAM, p188).
		/// </summary>
		public double YearDaysRescaling(double volPerAnnum, double daysRescaledTo, int convention)
		{
			return reference.yearDaysRescaling(volPerAnnum, daysRescaledTo, convention);
		}



		/// <summary>
		/// The estimators behind the public methods. Returns are continuously compounded
		/// (log-normal); a volatility comes out per period of the observations given.
		/// </summary>
		private class VolatilityImplementation
		{
			/// <summary>
			/// Method to calculate the volatility using ARCH(1)
			/// </summary>
			public virtual double archVolatilityEstimate(double longTermVolatility, double weightOfVolatility, double[] observations, double[] weights)
			{
				double result = weightOfVolatility * longTermVolatility * longTermVolatility;
				for (int i = 0; i < observations.Length; i++)
				{
					result += weights[i] * observations[i] * observations[i];
				}
				return Math.Sqrt(result);
			}


			/// <summary>
			/// Method to calculate the covariance of two return vectors
			/// </summary>
			public virtual double covariance(double[] hist_returns1, double[] hist_returns2)
			{
				double l_mean1 = expectedReturn(hist_returns1);
				double l_mean2 = expectedReturn(hist_returns2);
				double l_sum = 0;
				for (int i = 0; i < hist_returns1.Length; i++)
				{
					l_sum += (hist_returns1[i] - l_mean1) * (hist_returns2[i] - l_mean2);
				}
				return l_sum / (hist_returns1.Length - 1);
			}


			/// <summary>
			/// Method to calculate the covariance of two return vectors with a probability weighting function
			/// </summary>
			public virtual double covariance(double[] P, double[] r1, double[] r2)
			{
				double l_mean1 = expectedReturn(P, r1);
				double l_mean2 = expectedReturn(P, r2);
				double l_sum = 0;
				for (int i = 0; i < P.Length; i++)
				{
					l_sum += P[i] * (r1[i] - l_mean1) * (r2[i] - l_mean2);
				}
				return l_sum;
			}


			/// <summary>
			/// Method to rescale volatility per day to another period.
			/// Usage: Say one has an estimate of 10% volatility for some asset,
			/// and you wanted the weekly volatility (5 days). daysInPeriod = 5
			/// and daysRescaledTo = 1
			/// </summary>
			public virtual double daysYearRescaling(double volPerPeriod, double daysInPeriod, int convention)
			{
				double result = volPerPeriod * Math.Sqrt(daysInYear(convention) / daysInPeriod);
				return result;
			}


			/// <summary>
			/// Method to perform an exponentially weighted moving average estimate of volatility
			/// </summary>
			public virtual double ewmaVolatilityEstimate(double weightRatio, double i_1thDayEstimateOfVolatility, double ithDayAssetPrice, double i_1thDayAssetPrice)
			{
				double l_return = returnDuringithDay(ithDayAssetPrice, i_1thDayAssetPrice);
				double result = Math.Sqrt(weightRatio * i_1thDayEstimateOfVolatility * i_1thDayEstimateOfVolatility + (1.0 - weightRatio) * l_return * l_return);
				return result;
			}


			/// <summary>
			/// Method to estimate volatility using EWMA, McDonald Ch 21
			/// (see also ewmaVolatilityEstimate()). This method uses
			/// an exponentially weighted moving average process
			/// weightRatio is a constant (lamda) Hull recommends a value of 0.94
			/// for equidty indexes)
			/// </summary>
			public virtual double ewmaVolatilityEstimateInduction(double weightRatio, double firstDaysVolatilityEstimate, double[] endOfDay, double[] startOfDay)
			{
				double l_volatility = firstDaysVolatilityEstimate;
				for (int i = 0; i < endOfDay.Length; i++)
				{
					l_volatility = ewmaVolatilityEstimate(weightRatio, l_volatility, endOfDay[i], startOfDay[i]);
				}
				return l_volatility;
			}


			/// <summary>
			/// Method to calculate expected return from a discrete probability distribution
			/// where P is the risk-neutral probability and  r is observed return
			/// </summary>
			public virtual double expectedReturn(double[] hist_returns)
			{
				double l_sum = 0;
				foreach (double l_return in hist_returns)
				{
					l_sum += l_return;
				}
				return l_sum / hist_returns.Length;
			}


			/// <summary>
			/// Method to calculate expected return from a discrete probability distribution
			/// where P is the risk-neutral probability and  r is observed return
			/// </summary>
			public virtual double expectedReturn(double[] P, double[] r)
			{
				double l_sum = 0;
				for (int i = 0; i < P.Length; i++)
				{
					l_sum += P[i] * r[i];
				}
				return l_sum;
			}


			/// <summary>
			/// Method to estimate volatility using GARCH(1,1), Ref McDonald Ch21
			/// (see also ewmaVolatilityEstimateInduction(). This method uses
			/// a generalised autoregressive conditional heteroskedasticity
			/// where longTermVariance is a constant, weighted by
			/// longTermVarianceWeight, where the assetPrice sqrd/a_1 is weighted
			/// by an the lagged term weighted by ithDayVolatilityEstimateWeight
			/// plus
			/// the sqrd asset ratio weighted by assetPriceWeight
			/// (a_0, a_1, a_3 + a_2 = 1)
			/// </summary>
			public virtual double garchVolatilityEstimate(double longTermVariance, double longTermVarianceWeight, double ithDayVolatilityEstimate, double ithDayVolatilityEstimateWeight, double ithDayAssetPrice, double i_1thDayAssetPrice, double assetPriceWeight)
			{
				double guess = garchVolatilityEstimate(longTermVariance, longTermVarianceWeight, ithDayVolatilityEstimate, ithDayVolatilityEstimateWeight,
					returnDuringithDay(ithDayAssetPrice, i_1thDayAssetPrice), assetPriceWeight);
				return guess;
			}

			/// <summary>
			/// Method to estimate volatility using GARCH(1,1)
			/// this is an overloaded method where the return have already been estimated
			/// </summary>
			public virtual double garchVolatilityEstimate(double longTermVariance, double longTermVarianceWeight, double ithDayVolatilityEstimate, double ithDayVolatilityEstimateWeight, double continuousCompoundedReturnDuringithDay, double assetPriceWeight)
			{
				double guess = Math.Sqrt(longTermVarianceWeight * longTermVariance
					+ assetPriceWeight * continuousCompoundedReturnDuringithDay * continuousCompoundedReturnDuringithDay
					+ ithDayVolatilityEstimateWeight * ithDayVolatilityEstimate * ithDayVolatilityEstimate);
				return guess;
			}


			/// <summary>
			/// Method to estimate volatility using an historical estimator
			/// (see also historicalEstimateStandardError)
			/// </summary>
			public virtual double historicalEstimate(double[] assetPrices)
			{
				return historicalEstimateWithDividends(assetPrices, new double[assetPrices.Length]);
			}

			/// <summary>
			/// Method to estimate the standard error of the historical volatility estimator
			/// (see also historicalEstimate)
			/// </summary>
			public virtual double historicalEstimateStandardError(double numberOfDays, double volatilityEstimate)
			{
				double result = volatilityEstimate / Math.Sqrt(2.0 * numberOfDays);
				return result;
			}

			/// <summary>
			/// Method to estimate volatility using an historical estimator allowing for dividends paid
			/// (see also historicalEstimateStandardError)
			/// </summary>
			public virtual double historicalEstimateWithDividends(double[] assetPrices, double[] dividendsPaid)
			{
				double[] l_returns = new double[assetPrices.Length - 1];
				for (int i = 1; i < assetPrices.Length; i++)
				{
					l_returns[i - 1] = returnDuringithDay(assetPrices[i] + dividendsPaid[i], assetPrices[i - 1]);
				}
				return Math.Sqrt(variance(l_returns));
			}

			/// <summary>
			/// Method to calculate the Log-normal return during the ith day
			/// </summary>
			public virtual double returnDuringithDay(double ithDayAssetPrice, double i_1thDayAssetPrice)
			{
				return Math.Log(ithDayAssetPrice / i_1thDayAssetPrice);
			}

			/// <summary>
			/// Method to calculate the variance
			/// </summary>
			public virtual double variance(double[] hist_returns)
			{
				return covariance(hist_returns, hist_returns);
			}

			/// <summary>
			/// Method to calculate the variance of a probability weighted return distribution
			/// </summary>
			public virtual double variance(double[] P, double[] r)
			{
				return covariance(P, r, r);
			}


			/// <summary>
			/// Method to re-scale daily volatility to trading week annum
			/// This means 252 days - assumes trading every day
			/// This approach is most prevelent ins stock market options valutation
			/// see also daysYearRescaling and volatilityWeekAnnumRescaling
			/// </summary>
			public virtual double volatilityTradingWeekAnnumRescaling(double volatilityPerDay)
			{
				double result = volatilityPerDay * Math.Sqrt(252.0);
				return result;
			}


			/// <summary>
			/// Method to re-scale daily volatility to week annum
			/// This means 365 days - supporting rates etc..
			/// see also daysYearRescaling and volatilityTradingWeekAnnumRescaling
			/// </summary>
			public virtual double volatilityWeekAnnumRescaling(double volatilityPerDay)
			{
				double result = volatilityPerDay * Math.Sqrt(365.0);
				return result;
			}


			/// <summary>
			/// Method to re-scale daily volatility to annum
			/// By defining a convention, the U.I/API message
			/// defines whether to assume a ("trading year"-
			/// no of trading days, or, a ("week/rates day"-
			/// no of days of the week (assumes a continuum))
			/// </summary>
			public virtual double yearDaysRescaling(double volatilityPerAnnum, double daysRescaledTo, int convention)
			{
				double result = volatilityPerAnnum * Math.Sqrt(daysRescaledTo / daysInYear(convention));
				return result;
			}

			/// <summary>
			/// Days of the year that an OptionsConstants.ANNUAL_DAY_COUNT_* selector names.
			/// </summary>
			private double daysInYear(int convention)
			{
				switch (convention)
				{
					case OptionsConstants.ANNUAL_DAY_COUNT_252:
						return 252.0;
					case OptionsConstants.ANNUAL_DAY_COUNT_360:
						return 360.0;
					default:
						return 365.0;
				}
			}
		}
	}
}
