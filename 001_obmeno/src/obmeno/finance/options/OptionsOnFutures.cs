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
        { payUp(); }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }
        /// <summary>
        /// Forces PayUp to be registered for this class.
        /// </summary>
        private void payUp()
        { }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0; }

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
        { return 0 ; }
    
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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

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
            { return 0; }

            /// <summary>
            /// Calculates the standard normal distribution value.
            /// </summary>
            /// <param name="x">The input parameter.</param>
            /// <returns></returns>
            private double standardNormalDistribution(double x)
            { return 0; }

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
            { }
        }
    }
}
