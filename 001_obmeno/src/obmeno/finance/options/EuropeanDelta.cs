using obmeno.finance.calendar;
using System;
using System.Runtime.InteropServices;

namespace obmeno.finance.options
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients get no generated class interface and reach members
    /// only through late binding or an explicitly declared interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class EuropeanDelta
    {
        /// <summary>
        /// Assigned once in the constructor, but no public member here calls it; every public
        /// method returns its own constant.
        /// </summary>
        private EuropeanDeltaImplementation reference;

        public EuropeanDelta()
        {
            reference = new EuropeanDeltaImplementation();
        }

        /// <summary>
        /// Returns 0.0 for any input, including zero or negative volatility and time to maturity.
        /// </summary>
        public double CallDelta(double price, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        /// <summary>
        /// Takes dates and a BusinessCalendar instead of a year fraction; the dates and calendar
        /// are never read, and the result is always 0.0.
        /// </summary>
        public double CallDelta(double price, double strike,
            double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// The foreign rate and exchange rate are never read; the result is always 0.0.
        /// </summary>
        public double CallDeltaOnCurrency(
            double foreignRate, double exchangeRate, double strike,
            double riskFreeRate, double volatility,
            double timeToMaturity)
        {
            return 0.0;
        }

        public double CallDeltaOnCurrency(
            double foreignRate, double exchangeRate, double strike,
            double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// The yield is never read, so the index value's yield does not affect the result of 0.0.
        /// </summary>
        public double CallDeltaOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        public double CallDeltaOnIndex(double yield, double indexValue,
            double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate, DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Same signature shape as CallDeltaOnIndex, with the asset price in place of the index
        /// value; it also returns 0.0.
        /// </summary>
        public double CallDeltaWithYield(double yield, double assetPrice,
            double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        public double CallDeltaWithYield(
            double yield, double assetPrice, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate, DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Both arrays are never read, so null, empty or unequal-length arrays all return 0.0
        /// without error.
        /// </summary>
        public double DeltaOfPortfolio(double[] numberOfOptions, double[] deltaOfOptions)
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
        /// Returns 0.0 for every input, as the call delta does.
        /// </summary>
        public double PutDelta(double stockPrice, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        /// <summary>
        /// The calendar and dates are never read, so evaluationDate after maturityDate also returns
        /// 0.0.
        /// </summary>
        public double PutDelta(double stockPrice, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate, DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// The same parameter order as CallDeltaOnCurrency; it also always returns 0.0.
        /// </summary>
        public double PutDeltaOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        public double PutDeltaOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 regardless of yield or index value.
        /// </summary>
        public double PutDeltaOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        public double PutDeltaOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate, DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 for every input.
        /// </summary>
        public double PutDeltaWithYield(
            double yield, double assetPrice, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return 0.0;
        }

        public double PutDeltaWithYield(
            double yield, double assetPrice, double strike,
            double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            return 0.0;
        }

        /// <summary>
        /// Inner helper whose methods all return 0.0; callDeltaOnFutures and putDeltaOnFutures have
        /// no public counterpart in this class.
        /// </summary>
        private class EuropeanDeltaImplementation
        {

            public virtual double callDelta(double stockPrice, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double callDeltaOnCurrency(
                    double foreignInterestRate,
                    double exchangeRate, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                return 0.0;
            }

            /// <summary>
            /// The public class has no futures delta method, so nothing outside this type can reach
            /// this one.
            /// </summary>
            public virtual double callDeltaOnFutures(
                    double futuresPrice, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double callDeltaOnIndex(
                    double yield, double indexValue, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double callDeltaWithYield(
                    double yield, double assetPrice, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                return 0.0;
            }

            /// <summary>
            /// Returns 0.0 without reading either array.
            /// </summary>
            public virtual double deltaOfPortfolio(double[] numberOfOptions, double[] deltaOfOptions)
            {
                return 0.0;
            }

            public virtual double putDelta(double stockPrice, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double putDeltaOnCurrency(
                    double foreignInterestRate,
                    double exchangeRate, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                return 0.0;
            }

            /// <summary>
            /// Also has no public wrapper; it returns 0.0.
            /// </summary>
            public virtual double putDeltaOnFutures(
                    double futuresPrice, double strike,
                    double riskFreeInterestRate, double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double putDeltaOnIndex(double yield, double indexValue,
                    double strike,
                    double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                return 0.0;
            }

            public virtual double putDeltaWithYield(
                    double yield, double assetPrice, double strike,
                    double riskFreeInterestRate, double volatility,
                    double timeToMaturity)
            {
                return 0.0;
            }

        };

    }
}
