/*
 * Computes European option deltas under Black-Scholes and its continuous-yield variants. Each
 * public method forwards to a private nested implementation, which the constructor creates and
 * stores in one field. Each overload that takes dates first turns the two dates and a business
 * calendar into a year fraction, then calls the overload that takes a year fraction. Inside the
 * implementation every call and put delta goes through callDeltaWithYield; the put subtracts the
 * yield discount factor, and the stock, currency and index cases differ only in which rate is
 * passed as the yield. The portfolio delta is a weighted sum of deltas the caller supplies.
 */
using obmeno.finance.calendar;
using System;
using System.Runtime.InteropServices;

namespace obmeno.finance.options
{
    /// <summary>
    /// With ClassInterfaceType.None the runtime generates no class interface for COM clients of
    /// this class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class EuropeanDelta
    {
        /// <summary>
        /// Assigned once in the constructor; every public method computes through it.
        /// </summary>
        private EuropeanDeltaImplementation reference;

        public EuropeanDelta()
        {
            // The implementation has no fields, so this one instance gives the same result for the
            // same inputs on every call.
            reference = new EuropeanDeltaImplementation();
        }

        /// <summary>
        /// Black-Scholes delta of a European call: N(d1).
        /// </summary>
        public double CallDelta(double price, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return reference.callDelta(price, strike, riskFreeRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Call delta, the time to maturity counted in business days of the calendar between the
        /// two dates (over a 365 day year).
        /// </summary>
        public double CallDelta(double price, double strike,
            double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            // The dates become a year fraction first, so this gives the same result as the
            // overload above called with that fraction.
            return CallDelta(price, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Garman-Kohlhagen delta of a call on a currency: e^(-rf T) N(d1).
        /// </summary>
        public double CallDeltaOnCurrency(
            double foreignRate, double exchangeRate, double strike,
            double riskFreeRate, double volatility,
            double timeToMaturity)
        {
            return reference.callDeltaOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Same as the overload above, with the time to maturity taken from the two dates over the
        /// calendar.
        /// </summary>
        public double CallDeltaOnCurrency(
            double foreignRate, double exchangeRate, double strike,
            double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            // The foreign rate stays first in the argument list because the implementation passes
            // it on as the yield.
            return CallDeltaOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Merton delta of a call on an index paying a continuous yield: e^(-q T) N(d1).
        /// </summary>
        public double CallDeltaOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return reference.callDeltaOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Same as the overload above, with the time to maturity taken from the two dates over the
        /// calendar.
        /// </summary>
        public double CallDeltaOnIndex(double yield, double indexValue,
            double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate, DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            return CallDeltaOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Merton delta of a call on an asset paying a continuous yield, as CallDeltaOnIndex.
        /// </summary>
        public double CallDeltaWithYield(double yield, double assetPrice,
            double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return reference.callDeltaWithYield(yield, assetPrice, strike, riskFreeRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Same as the overload above, with the time to maturity taken from the two dates over the
        /// calendar.
        /// </summary>
        public double CallDeltaWithYield(
            double yield, double assetPrice, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate, DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            return CallDeltaWithYield(yield, assetPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Delta of a portfolio: the sum of each option's number times its delta.
        /// </summary>
        public double DeltaOfPortfolio(double[] numberOfOptions, double[] deltaOfOptions)
        {
            // Both arrays go to the implementation unchanged; see deltaOfPortfolio there for the
            // rules on their lengths.
            return reference.deltaOfPortfolio(numberOfOptions, deltaOfOptions);
        }

        private void payUp()
        {

        }

        /// <summary>
        /// Business days from the evaluation date to the maturity date over the calendar, in
        /// years of 365 days, as the European Greeks count them.
        /// </summary>
        private static double timeToMaturity(DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            // Both Date values are built over the same calendar, and the evaluation date is
            // subtracted from the maturity date, not the other way round.
            return OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.365);
        }

        /// <summary>
        /// Black-Scholes delta of a European put: N(d1) - 1.
        /// </summary>
        public double PutDelta(double stockPrice, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return reference.putDelta(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Put delta, the time to maturity counted in business days of the calendar.
        /// </summary>
        public double PutDelta(double stockPrice, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate, DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            // The dates become a year fraction first, then the put delta is computed as in the
            // overload above.
            return PutDelta(stockPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Garman-Kohlhagen delta of a put on a currency: e^(-rf T) (N(d1) - 1).
        /// </summary>
        public double PutDeltaOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return reference.putDeltaOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double PutDeltaOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            // The foreign rate is passed on as the yield, as in the call on a currency.
            return PutDeltaOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Merton delta of a put on an index paying a continuous yield.
        /// </summary>
        public double PutDeltaOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return reference.putDeltaOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Same as the overload above, with the time to maturity taken from the two dates over the
        /// calendar.
        /// </summary>
        public double PutDeltaOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate, DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            return PutDeltaOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Merton delta of a put on an asset paying a continuous yield.
        /// </summary>
        public double PutDeltaWithYield(
            double yield, double assetPrice, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return reference.putDeltaWithYield(yield, assetPrice, strike, riskFreeRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Same as the overload above, with the time to maturity taken from the two dates over the
        /// calendar.
        /// </summary>
        public double PutDeltaWithYield(
            double yield, double assetPrice, double strike,
            double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate,
            BusinessCalendar businessCalendar)
        {
            return PutDeltaWithYield(yield, assetPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// The delta formulas behind the public methods, over NormalDistribution; a zero
        /// volatility or time to maturity is taken as 1E-10 in the divisor of d1.
        /// callDeltaOnFutures and putDeltaOnFutures (Black) have no public counterpart in this
        /// class.
        /// </summary>
        private class EuropeanDeltaImplementation
        {

            public virtual double callDelta(double stockPrice, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                // A zero yield makes the factor e^(-0 T) equal 1 and drops the yield from d1,
                // which leaves the plain Black-Scholes N(d1).
                return callDeltaWithYield(0.0, stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double callDeltaOnCurrency(
                    double foreignInterestRate,
                    double exchangeRate, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                // The foreign rate goes in as the yield, so it lowers the drift in d1 and
                // discounts the result by e^(-rf T).
                return callDeltaWithYield(foreignInterestRate, exchangeRate, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double callDeltaOnFutures(
                    double futuresPrice, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                // The risk-free rate goes in as the yield, so r - yield cancels in d1, leaving
                // (ln(F/K) + vol^2 T / 2) / (vol sqrt T), and the result is discounted by e^(-r
                // T).
                return callDeltaWithYield(riskFreeInterestRate, futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double callDeltaOnIndex(
                    double yield, double indexValue, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                // The index yield is passed on unchanged, so the result is the same as
                // callDeltaWithYield with the same arguments.
                return callDeltaWithYield(yield, indexValue, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double callDeltaWithYield(
                    double yield, double assetPrice, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                // The product is zero when either the volatility or the time to maturity is zero.
                // A negative time makes Math.Sqrt return NaN, which is not equal to 0.0, so the
                // NaN reaches d1 and the result.
                double l_divisor = volatility * Math.Sqrt(timeToMaturity);
                // Example: S = K = 100, r = 0.05, yield 0, vol = 0.2, T = 1 gives a numerator of 0
                // + (0.05 + 0.02) * 1 = 0.07 over a divisor of 0.2, so d1 = 0.35. With a zero
                // divisor and S = K at T = 0, the numerator is 0, so d1 is 0 and N gives 0.5.
                double d1 = (Math.Log(assetPrice / strike) + (riskFreeInterestRate - yield + 0.5 * volatility * volatility) * timeToMaturity)
                    / ((l_divisor == 0.0) ? 1E-10 : l_divisor);
                // For the example, N(0.35) is about 0.6368, times e^0 = 1. With the 1E-10 divisor,
                // d1 is very large in absolute size, so the delta tends to the discount factor
                // when the option is in the money and to 0 when it is out of the money.
                return Math.Exp(-yield * timeToMaturity) * NormalDistribution.CumulativeNormal(d1);
            }

            public virtual double deltaOfPortfolio(double[] numberOfOptions, double[] deltaOfOptions)
            {
                // An empty numberOfOptions array leaves the sum at 0.
                double l_delta = 0.0;
                // The loop runs over the length of numberOfOptions only. A shorter deltaOfOptions
                // array throws IndexOutOfRangeException, and extra entries in it are ignored.
                for (int i = 0; i < numberOfOptions.Length; i++)
                {
                    // Example: counts {2, -1} with deltas {0.5, 0.3} give 1.0 - 0.3 = 0.7, so a
                    // negative count acts as a short position.
                    l_delta += numberOfOptions[i] * deltaOfOptions[i];
                }
                return l_delta;
            }

            public virtual double putDelta(double stockPrice, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                // A zero yield makes this N(d1) - 1; for the example in callDeltaWithYield that is
                // 0.6368 - 1, about -0.3632.
                return putDeltaWithYield(0.0, stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double putDeltaOnCurrency(
                    double foreignInterestRate,
                    double exchangeRate, double strike,
                    double riskFreeInterestRate,
                    double volatility, double timeToMaturity)
            {
                // The foreign rate is passed as the yield, as in callDeltaOnCurrency.
                return putDeltaWithYield(foreignInterestRate, exchangeRate, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double putDeltaOnFutures(
                    double futuresPrice, double strike,
                    double riskFreeInterestRate, double volatility,
                    double timeToMaturity)
            {
                // The risk-free rate is passed as the yield, as in callDeltaOnFutures, so the
                // result is e^(-r T) (N(d1) - 1) with the futures d1.
                return putDeltaWithYield(riskFreeInterestRate, futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double putDeltaOnIndex(double yield, double indexValue,
                    double strike,
                    double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                // The index yield is passed on unchanged to the general put formula.
                return putDeltaWithYield(yield, indexValue, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double putDeltaWithYield(
                    double yield, double assetPrice, double strike,
                    double riskFreeInterestRate, double volatility,
                    double timeToMaturity)
            {
                // Subtracting e^(-yield T) from the call delta gives e^(-yield T) (N(d1) - 1), by
                // put-call parity. The result is never above 0 and tends to -e^(-yield T) deep in
                // the money.
                return callDeltaWithYield(yield, assetPrice, strike, riskFreeInterestRate, volatility, timeToMaturity)
                    - Math.Exp(-yield * timeToMaturity);
            }

        };

    }
}
