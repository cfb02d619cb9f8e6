using obmeno.finance.calendar;
using System;
using System.Runtime.InteropServices;

namespace obmeno.finance.options
{
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated for COM, matching
    /// EuropeanDelta.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class EuropeanEvaluation
    {
        /// <summary>
        /// Assigned in the constructor and never called by the public methods below, which return
        /// constants directly.
        /// </summary>
        private EuropeanEvaluationImplementation reference;

        public EuropeanEvaluation()
        {
            reference = new EuropeanEvaluationImplementation();
        }

        /// <summary>
        /// Returns 0.0 for every input, including zero time to maturity.
        /// </summary>
        public double Call(double price, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        /// <summary>
        /// The dates and BusinessCalendar are never read; the result is always 0.0.
        /// </summary>
        public double Call(
            double price, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// The foreign rate and exchange rate do not affect the result of 0.0.
        /// </summary>
        public double CallOnCurrency(
            double foreignRate, double exchangeRate, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        public double CallOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 for any futures price.
        /// </summary>
        public double CallOnFutures(
            double futuresPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        /// <summary>
        /// Calendar-based overload that also ignores its dates and calendar.
        /// </summary>
        public double CallOnFutures(
            double futuresPrice, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// The yield is never read; the result is always 0.0.
        /// </summary>
        public double CallOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate, double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        public double CallOnIndex(double yield, double indexValue, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns null rather than an array, so callers indexing the result get a
        /// NullReferenceException.
        /// </summary>
        public double[] CallPut(double stockPrice, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return null;
        }

        /// <summary>
        /// Also returns null, whatever the dates or calendar.
        /// </summary>
        public double[] CallPut(double stockPrice, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return null;
        }

        /// <summary>
        /// Neither dividend array is read, and their lengths are never checked against each other;
        /// the result is always 0.0.
        /// </summary>
        public double CallWithDividends(
            double stockPrice, double strike, double riskFreeRate, double volatility,
            double timeToMaturity, double[] dividend, double[] dividendPaymentDates)
        {
            return 0.0;
        }

        /// <summary>
        /// Mixes DateTime bounds with double dividend dates, but none of them is read; the result
        /// is 0.0.
        /// </summary>
        public double CallWithDividends(
            double stockPrice, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, double[] dividend,
            double[] dividendPaymentDates, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 whatever the yield.
        /// </summary>
        public double CallWithYield(
            double yield, double stockPrice, double strike, double riskFreeRate, double volatility,
            double timeToMaturity)
        {
            return 0.0;
        }

        public double CallWithYield(
            double yield, double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 even when maturityPrice exceeds strike, so callers get no intrinsic value.
        /// </summary>
        public double PayOffCall(double maturityPrice, double strike)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 for every price and strike pair.
        /// </summary>
        public double PayOffPut(double maturityPrice, double strike)
        {
            return 0.0;
        }

        /// <summary>
        /// Empty private method with no callers in this class.
        /// </summary>
        private void payUp()
        {

        }

        /// <summary>
        /// Returns 0.0 for every input.
        /// </summary>
        public double Put(double stockPrice, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        /// <summary>
        /// Ignores its dates and calendar and returns 0.0.
        /// </summary>
        public double Put(double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 regardless of rates.
        /// </summary>
        public double PutOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        public double PutOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 for any futures price.
        /// </summary>
        public double PutOnFutures(
            double futuresPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        /// <summary>
        /// The dates and calendar are never read; the result is 0.0.
        /// </summary>
        public double PutOnFutures(
            double futuresPrice, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 regardless of yield.
        /// </summary>
        public double PutOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        public double PutOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// The dividend arrays are never read, so null arrays do not throw here.
        /// </summary>
        public double PutWithDividends(
            double stockPrice, double strike, double riskFreeRate, double volatility,
            double timeToMaturity, double[] dividends,
            double[] dividendPaymentDates)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 without reading the dates, the dividend arrays or the calendar.
        /// </summary>
        public double PutWithDividends(
            double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, double[] dividends,
            double[] dividendPaymentDates, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 for every input.
        /// </summary>
        public double PutWithYield(
            double yield, double stockPrice, double strike, double riskFreeRate, double volatility,
            double timeToMaturity)
        {
            return 0.0;
        }

        /// <summary>
        /// Ignores its calendar and dates and returns 0.0.
        /// </summary>
        public double PutWithYield(
            double yield, double stockPrice, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// All six Greek and market inputs are never read; the result is always 0.0.
        /// </summary>
        public double TotalValue(
            double delta,
            double theta,
            double gamma,
            double assetPrice,
            double riskFreeRate,
            double volatility)
        {
            return 0.0;
        }

        /// <summary>
        /// Inner helper whose methods return 0.0 or null; nothing in the public class calls them.
        /// </summary>
        private class EuropeanEvaluationImplementation
        {

            public virtual double call(
                    double stockPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double callOnCurrency(
                    double foreignInterestRate,
                    double exchangeRate,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double callOnFutures(
                    double futuresPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double callOnIndex(
                    double yield,
                    double indexValue,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            /// <summary>
            /// Unlike its neighbours it is not virtual, so a subclass cannot override it; it
            /// returns null.
            /// </summary>
            public double[] callPut(
                  double stockPrice,
                  double strike,
                  double riskFreeInterestRate,
                  double volatility,
                  double timeToMaturity)
            {
                return null;
            }

            /// <summary>
            /// Returns 0.0 without reading the dividend payments or dates.
            /// </summary>
            public virtual double callWithDividends(
                    double stockPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity,
                    double[] dividendPayments,
                    double[] dividendPaymentDates)
            {
                return 0.0;
            }

            public virtual double callWithYield(
                    double yield,
                    double stockPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            /// <summary>
            /// Returns 0.0 for any priceAtExpiry and strikeOfCall.
            /// </summary>
            public virtual double payOffCall(double priceAtExpiry, double strikeOfCall)
            {
                return 0.0;
            }

            /// <summary>
            /// Returns 0.0 for any priceAtExpiry and strikeOfPut.
            /// </summary>
            public virtual double payOffPut(double priceAtExpiry, double strikeOfPut)
            {
                return 0.0;
            }

            public virtual double put(
                    double stockPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double putOnCurrency(
                    double foreignInterestRate,
                    double exchangeRate,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double putOnFutures(
                    double futuresPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double putOnIndex(
                    double yield,
                    double indexValue,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double putWithDividends(
                    double stockPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity,
                    double[] dividendPayments,
                    double[] dividendPaymentDates)
            {
                return 0.0;
            }

            public virtual double putWithYield(
                    double yield,
                    double stockPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            /// <summary>
            /// Takes the same inputs as TotalValue; it returns 0.0.
            /// </summary>
            public virtual double totalValue(
                    double delta,
                    double theta,
                    double gamma,
                    double assetPrice,
                    double riskFreeInterestRate,
                    double volatility)
            {
                return 0.0;
            }

        };

    }
}
