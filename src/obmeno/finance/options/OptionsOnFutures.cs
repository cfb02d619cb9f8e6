using System;
using System.Runtime.InteropServices;
using obmeno.finance.calendar;
namespace obmeno.finance.options
{
    /// <summary>
    /// Class for calculating option values on options on futures contract using the Black combination process.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class OptionsOnFutures
    {
        /// <summary>
        /// Class that does the actual calculation of options on futures.
        /// </summary>
        private OptionsOnFuturesImplementation reference;

        /// <summary>
        /// Constructor.
        /// </summary>
        public OptionsOnFutures()
        { payUp(); reference = new OptionsOnFuturesImplementation(); }

        /// <summary>
        /// Calculates the call option value delta.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double CallDelta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.callDelta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the call option value delta.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double CallDelta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallDelta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the call option value gamma.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double CallGamma(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.callGamma(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the call option value gamma.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double CallGamma(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallGamma(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the call option value on futures.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns>Value of the call option.</returns>
        public double CallOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.callOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the call option value on futures.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use in the date calculations.</param>
        /// <returns>Value of the call option.</returns>
        public double CallOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the call option value Rho.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double CallRho(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.callRho(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the call option value Rho.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double CallRho(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallRho(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the call option value theta.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double CallTheta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.callTheta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the call option value theta.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double CallTheta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallTheta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the call option value vega.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double CallVega(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.callVega(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the call option value vega.
        /// </summary>
        /// <param name="futuresPrice">The future price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double CallVega(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return CallVega(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }
        /// <summary>
        /// Forces PayUp to be registered for this class.
        /// </summary>
        private void payUp()
        { }

        /// <summary>
        /// Business days from the evaluation date to the maturity date over the calendar, in
        /// years of 365 days, as the European Greeks count them.
        /// </summary>
        private static double timeToMaturity(DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return OptionMath.PlusPlus(Convert.ToDouble(new obmeno.finance.Date(maturityDate, businessCalendar).MinusMinus(new obmeno.finance.Date(evaluationDate, businessCalendar))), 0.365);
        }

        /// <summary>
        /// Calculates the put option value delta.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double PutDelta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.putDelta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the put option value delta.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double PutDelta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutDelta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the put option value gamma.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double PutGamma(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.putGamma(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the put option value gamma.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double PutGamma(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutGamma(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the put option value on futures.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns>Value of the put.</returns>
        public double PutOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.putOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the put option value on futures.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns>Value of the put.</returns>
        public double PutOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the put option value Rho.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double PutRho(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.putRho(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the put option value Rho.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double PutRho(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutRho(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the put option value theta.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double PutTheta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.putTheta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the put option value theta.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double PutTheta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutTheta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }

        /// <summary>
        /// Calculates the put option value vega.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <returns></returns>
        public double PutVega(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
        {
            return reference.putVega(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
        }

        /// <summary>
        /// Calculates the put option value vega.
        /// </summary>
        /// <param name="futuresPrice">The futures price.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
        /// <param name="volatility">The underlying's volatility.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns></returns>
        public double PutVega(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, DateTime evaluationDate, DateTime maturityDate, BusinessCalendar businessCalendar)
        {
            return PutVega(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity(evaluationDate, maturityDate, businessCalendar));
        }
    
        /// <summary>
        /// This private nested type is reached only through the OptionsOnFutures wrapper. Under the
        /// ClassInterfaceType.None attribute, COM gets no class interface for it. Each pricing and
        /// sensitivity method declares OptionsException, and validateParameters takes the same five
        /// inputs as those methods. Keep the parameter order futuresPrice, strike,
        /// riskFreeInterestRate, volatility, timeToMaturity matched across the wrapper and this
        /// class. All five are doubles, so swapping two of them still compiles without any warning.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        private class OptionsOnFuturesImplementation
        {
            /// <summary>
            /// Calculates the derivative of the call option.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns></returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callDelta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                validateParameters(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
                return discount(riskFreeInterestRate, timeToMaturity) * standardNormalDistribution(d1(futuresPrice, strike, volatility, timeToMaturity));
            }

            /// <summary>
            /// Calculates the call option gamma.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns>Value of the call option.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callGamma(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                validateParameters(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
                return discount(riskFreeInterestRate, timeToMaturity) * NormalDistribution.NormalDensity(d1(futuresPrice, strike, volatility, timeToMaturity))
                    / (futuresPrice * volatility * Math.Sqrt(timeToMaturity));
            }

            /// <summary>
            /// Calculates the call option value on options on futures.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns>Value of the call option.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                validateParameters(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
                double l_d1 = d1(futuresPrice, strike, volatility, timeToMaturity);
                return discount(riskFreeInterestRate, timeToMaturity) * (futuresPrice * standardNormalDistribution(l_d1)
                    - strike * standardNormalDistribution(l_d1 - volatility * Math.Sqrt(timeToMaturity)));
            }

            /// <summary>
            /// Calculates the call option rho value.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns></returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callRho(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                return -timeToMaturity * callOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            /// <summary>
            /// Calculates the call option theta value.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns></returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callTheta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                validateParameters(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
                double l_d1 = d1(futuresPrice, strike, volatility, timeToMaturity);
                double l_discount = discount(riskFreeInterestRate, timeToMaturity);
                return -futuresPrice * l_discount * NormalDistribution.NormalDensity(l_d1) * volatility / (2.0 * Math.Sqrt(timeToMaturity))
                    + riskFreeInterestRate * futuresPrice * l_discount * standardNormalDistribution(l_d1)
                    - riskFreeInterestRate * strike * l_discount * standardNormalDistribution(l_d1 - volatility * Math.Sqrt(timeToMaturity));
            }

            /// <summary>
            /// Calculates the call option vega value.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns></returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callVega(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                validateParameters(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
                return futuresPrice * discount(riskFreeInterestRate, timeToMaturity)
                    * NormalDistribution.NormalDensity(d1(futuresPrice, strike, volatility, timeToMaturity)) * Math.Sqrt(timeToMaturity);
            }

            /// <summary>
            /// Calculates the put option delta.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns></returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putDelta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                return callDelta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity) - discount(riskFreeInterestRate, timeToMaturity);
            }

            /// <summary>
            /// Calculates the put option gamma.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns>Value of the put option.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putGamma(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                return callGamma(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            /// <summary>
            /// Calculates the put option on futures.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns>Value of a put option on futures.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                validateParameters(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
                double l_d1 = d1(futuresPrice, strike, volatility, timeToMaturity);
                return discount(riskFreeInterestRate, timeToMaturity) * (strike * standardNormalDistribution(volatility * Math.Sqrt(timeToMaturity) - l_d1)
                    - futuresPrice * standardNormalDistribution(-l_d1));
            }

            /// <summary>
            /// Calculates the put option rho.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns></returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putRho(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                return -timeToMaturity * putOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            /// <summary>
            /// Calculates the put option theta.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns></returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putTheta(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                return callTheta(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity)
                    - riskFreeInterestRate * discount(riskFreeInterestRate, timeToMaturity) * (futuresPrice - strike);
            }

            /// <summary>
            /// Calculates the put option vega value.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <returns></returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putVega(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                return callVega(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity);
            }

            /// <summary>
            /// Calculates the standard normal distribution value.
            /// </summary>
            /// <param name="x">The input parameter.</param>
            /// <returns></returns>
            private double standardNormalDistribution(double x)
            {
                return NormalDistribution.CumulativeNormal(x);
            }

            /// <summary>
            /// Validates the parameters for the calculation routines. 
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            private void validateParameters(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity)
            {
                if (futuresPrice <= 0.0 || strike <= 0.0 || volatility <= 0.0 || timeToMaturity <= 0.0)
                {
                    throw new OptionsException("The futures price, strike, volatility and time to maturity must be above 0.");
                }
            }

            /// <summary>
            /// d1 of the Black formula: (ln(F / K) + vol^2 T / 2) / (vol sqrt(T)).
            /// </summary>
            private double d1(double futuresPrice, double strike, double volatility, double timeToMaturity)
            {
                return (Math.Log(futuresPrice / strike) + 0.5 * volatility * volatility * timeToMaturity) / (volatility * Math.Sqrt(timeToMaturity));
            }

            /// <summary>
            /// Discount factor e^(-r T).
            /// </summary>
            private double discount(double riskFreeInterestRate, double timeToMaturity)
            {
                return ModelOp.getDiscountedPICB(riskFreeInterestRate, timeToMaturity);
            }
        }
    }
}
