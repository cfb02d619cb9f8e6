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
        /// Assigned in the constructor; every public method computes through it.
        /// </summary>
        private EuropeanEvaluationImplementation reference;

        public EuropeanEvaluation()
        {
            reference = new EuropeanEvaluationImplementation();
        }

        /// <summary>
        /// Black-Scholes value of a European call on a stock without dividends.
        /// </summary>
        public double Call(double price, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return reference.call(price, strike, riskFreeRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Black-Scholes call value, the time to maturity counted in business days of the calendar
        /// between the two dates (over a 365 day year).
        /// </summary>
        public double Call(
            double price, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return Call(price, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Garman-Kohlhagen value of a European call on a currency; the foreign rate plays the part
        /// of a dividend yield.
        /// </summary>
        public double CallOnCurrency(
            double foreignRate, double exchangeRate, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return reference.callOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double CallOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Black value of a European call on a futures price.
        /// </summary>
        public double CallOnFutures(
            double futuresPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
        {
            return reference.callOnFutures(futuresPrice, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double CallOnFutures(
            double futuresPrice, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallOnFutures(futuresPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Merton value of a European call on an index paying a continuous dividend yield.
        /// </summary>
        public double CallOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate, double volatility, double timeToMaturity)
        {
            return reference.callOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double CallOnIndex(double yield, double indexValue, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// The call and the put value, in that order (Black-Scholes).
        /// </summary>
        public double[] CallPut(double stockPrice, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return reference.callPut(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double[] CallPut(double stockPrice, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallPut(stockPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Call value on a stock paying known dividends: the present value of each dividend paid
        /// before maturity (its date in years from now) is taken off the price (Black-Scholes).
        /// </summary>
        public double CallWithDividends(
            double stockPrice, double strike, double riskFreeRate, double volatility,
            double timeToMaturity, double[] dividend, double[] dividendPaymentDates)
        {
            return reference.callWithDividends(stockPrice, strike, riskFreeRate, volatility, timeToMaturity, dividend, dividendPaymentDates);
        }

        public double CallWithDividends(
            double stockPrice, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, double[] dividend,
            double[] dividendPaymentDates, BusinessCalendar businessCalendar)
        {
            return CallWithDividends(stockPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar), dividend, dividendPaymentDates);
        }

        /// <summary>
        /// Merton value of a European call on a stock paying a continuous dividend yield.
        /// </summary>
        public double CallWithYield(
            double yield, double stockPrice, double strike, double riskFreeRate, double volatility,
            double timeToMaturity)
        {
            return reference.callWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double CallWithYield(
            double yield, double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Value of a call at maturity: the price above the strike, else 0.
        /// </summary>
        public double PayOffCall(double maturityPrice, double strike)
        {
            return reference.payOffCall(maturityPrice, strike);
        }

        /// <summary>
        /// Value of a put at maturity: the strike above the price, else 0.
        /// </summary>
        public double PayOffPut(double maturityPrice, double strike)
        {
            return reference.payOffPut(maturityPrice, strike);
        }

        /// <summary>
        /// Empty private method with no callers in this class.
        /// </summary>
        private void payUp()
        {

        }

        /// <summary>
        /// Business days from the evaluation date to the maturity date over the calendar, in
        /// years of 365 days, as the European Greeks count them.
        /// </summary>
        private static double timeToMaturity(DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.365);
        }

        /// <summary>
        /// Black-Scholes value of a European put on a stock without dividends.
        /// </summary>
        public double Put(double stockPrice, double strike,
            double riskFreeRate, double volatility, double timeToMaturity)
        {
            return reference.put(stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Black-Scholes put value, the time to maturity counted in business days of the calendar.
        /// </summary>
        public double Put(double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return Put(stockPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Garman-Kohlhagen value of a European put on a currency.
        /// </summary>
        public double PutOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return reference.putOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double PutOnCurrency(
            double foreignRate, double exchangeRate, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutOnCurrency(foreignRate, exchangeRate, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Black value of a European put on a futures price.
        /// </summary>
        public double PutOnFutures(
            double futuresPrice, double strike, double riskFreeRate, double volatility, double timeToMaturity)
        {
            return reference.putOnFutures(futuresPrice, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double PutOnFutures(
            double futuresPrice, double strike, double riskFreeRate, double volatility,
            DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutOnFutures(futuresPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Merton value of a European put on an index paying a continuous dividend yield.
        /// </summary>
        public double PutOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate,
            double volatility, double timeToMaturity)
        {
            return reference.putOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double PutOnIndex(
            double yield, double indexValue, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutOnIndex(yield, indexValue, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Put value on a stock paying known dividends, as CallWithDividends.
        /// </summary>
        public double PutWithDividends(
            double stockPrice, double strike, double riskFreeRate, double volatility,
            double timeToMaturity, double[] dividends,
            double[] dividendPaymentDates)
        {
            return reference.putWithDividends(stockPrice, strike, riskFreeRate, volatility, timeToMaturity, dividends, dividendPaymentDates);
        }

        public double PutWithDividends(
            double stockPrice, double strike, double riskFreeRate, double volatility, DateTime evaluationDate,
            DateTime maturityDate, double[] dividends,
            double[] dividendPaymentDates, BusinessCalendar businessCalendar)
        {
            return PutWithDividends(stockPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar), dividends, dividendPaymentDates);
        }

        /// <summary>
        /// Merton value of a European put on a stock paying a continuous dividend yield.
        /// </summary>
        public double PutWithYield(
            double yield, double stockPrice, double strike, double riskFreeRate, double volatility,
            double timeToMaturity)
        {
            return reference.putWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity);
        }

        public double PutWithYield(
            double yield, double stockPrice, double strike, double riskFreeRate,
            double volatility, DateTime evaluationDate,
            DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutWithYield(yield, stockPrice, strike, riskFreeRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Value of an option from its Greeks, by the Black-Scholes equation:
        /// (theta + r S delta + vol^2 S^2 gamma / 2) / r.
        /// </summary>
        public double TotalValue(
            double delta,
            double theta,
            double gamma,
            double assetPrice,
            double riskFreeRate,
            double volatility)
        {
            return reference.totalValue(delta, theta, gamma, assetPrice, riskFreeRate, volatility);
        }

        /// <summary>
        /// The formulas behind the public methods: Black-Scholes and its variants with a
        /// continuous yield (Merton, Garman-Kohlhagen) and on futures (Black), over
        /// NormalDistribution. A zero volatility or time to maturity is taken as 1E-10 in the
        /// divisor of d1, as the European Greeks do, so a value at maturity is its pay-off.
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
                return callWithYield(0.0, stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double callOnCurrency(
                    double foreignInterestRate,
                    double exchangeRate,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return callWithYield(foreignInterestRate, exchangeRate, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double callOnFutures(
                    double futuresPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return callWithYield(riskFreeInterestRate, futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double callOnIndex(
                    double yield,
                    double indexValue,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return callWithYield(yield, indexValue, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            /// <summary>
            /// The call and the put value of the same inputs.
            /// </summary>
            public double[] callPut(
                  double stockPrice,
                  double strike,
                  double riskFreeInterestRate,
                  double volatility,
                  double timeToMaturity)
            {
                return new double[] { call(stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity),
                    put(stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity) };
            }

            /// <summary>
            /// Call on the price less the present value of the dividends paid before maturity.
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
                return call(priceLessDividends(stockPrice, riskFreeInterestRate, timeToMaturity, dividendPayments, dividendPaymentDates),
                    strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double callWithYield(
                    double yield,
                    double stockPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                double d1 = standardized(yield, stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
                double d2 = d1 - volatility * Math.Sqrt(timeToMaturity);
                return stockPrice * Math.Exp(-yield * timeToMaturity) * NormalDistribution.CumulativeNormal(d1)
                    - strike * ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity) * NormalDistribution.CumulativeNormal(d2);
            }

            public virtual double payOffCall(double priceAtExpiry, double strikeOfCall)
            {
                return Math.Max(priceAtExpiry - strikeOfCall, 0.0);
            }

            public virtual double payOffPut(double priceAtExpiry, double strikeOfPut)
            {
                return Math.Max(strikeOfPut - priceAtExpiry, 0.0);
            }

            public virtual double put(
                    double stockPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return putWithYield(0.0, stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double putOnCurrency(
                    double foreignInterestRate,
                    double exchangeRate,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return putWithYield(foreignInterestRate, exchangeRate, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double putOnFutures(
                    double futuresPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return putWithYield(riskFreeInterestRate, futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double putOnIndex(
                    double yield,
                    double indexValue,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                return putWithYield(yield, indexValue, strike, riskFreeInterestRate, volatility, timeToMaturity);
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
                return put(priceLessDividends(stockPrice, riskFreeInterestRate, timeToMaturity, dividendPayments, dividendPaymentDates),
                    strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            public virtual double putWithYield(
                    double yield,
                    double stockPrice,
                    double strike,
                    double riskFreeInterestRate,
                    double volatility,
                    double timeToMaturity)
            {
                double d1 = standardized(yield, stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
                double d2 = d1 - volatility * Math.Sqrt(timeToMaturity);
                return strike * ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity) * NormalDistribution.CumulativeNormal(-d2)
                    - stockPrice * Math.Exp(-yield * timeToMaturity) * NormalDistribution.CumulativeNormal(-d1);
            }

            /// <summary>
            /// Takes the same inputs as TotalValue: the option's value that makes the Greeks satisfy
            /// the Black-Scholes equation.
            /// </summary>
            public virtual double totalValue(
                    double delta,
                    double theta,
                    double gamma,
                    double assetPrice,
                    double riskFreeInterestRate,
                    double volatility)
            {
                return (theta + riskFreeInterestRate * assetPrice * delta
                    + 0.5 * volatility * volatility * assetPrice * assetPrice * gamma) / riskFreeInterestRate;
            }

            /// <summary>
            /// d1 of the Black-Scholes formula with a continuous yield.
            /// </summary>
            private double standardized(double yield, double price, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                double l_divisor = volatility * Math.Sqrt(timeToMaturity);
                return (Math.Log(price / strike) + (riskFreeInterestRate - yield + 0.5 * volatility * volatility) * timeToMaturity)
                    / ((l_divisor == 0.0) ? 1E-10 : l_divisor);
            }

            /// <summary>
            /// The price less the present value of each dividend paid up to maturity (dates in years).
            /// </summary>
            private double priceLessDividends(double stockPrice, double riskFreeInterestRate, double timeToMaturity, double[] dividendPayments, double[] dividendPaymentDates)
            {
                double l_price = stockPrice;
                for (int i = 0; i < dividendPayments.Length; i++)
                {
                    if (dividendPaymentDates[i] <= timeToMaturity)
                    {
                        l_price -= dividendPayments[i] * ModelOp.getDiscountedPICB(riskFreeInterestRate, dividendPaymentDates[i]);
                    }
                }
                return l_price;
            }

        };

    }
}
