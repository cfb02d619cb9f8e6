using System;
using System.Runtime.InteropServices;
using obmeno.finance.calendar;
namespace obmeno.finance.options
{
    /// <summary>
    /// Class for calculating implied volatility for options on equities and futures using a Ridders algorithm
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class ImpliedVolatility
    {
        /// <summary>
        /// Class that manages the implied volatility calculations.
        /// </summary>
        private ImpliedVolatilityImplementation reference;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ImpliedVolatility()
        { payUp(); reference = new ImpliedVolatilityImplementation(); }

        /// <summary>
        /// Calculates the implied volatility on a currency option based on the Garmen-Kohlhagen currency option model.
        /// </summary>
        /// <param name="foreignRiskFree">The risk free rate in the foreign currency.</param>
        /// <param name="exchangeRate">Current spot exchange rate (FOR/DOM).</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="callValue">The value of the option.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.CallOnCurrencyVolatility(.02, 1.3176, 1.30, 0.035, MakeDateTime(9, 1, 2007), MakeDateTime(12, 1, 2007), 0.0971)
        /// MsgBox res</code></example>
        public double CallOnCurrencyVolatility(double foreignRiskFree, double exchangeRate, double strike, double riskFreeRate, double timeToMaturity, double callValue)
        {
            return reference.callOnCurrencyVolatility(foreignRiskFree, exchangeRate, strike, riskFreeRate, timeToMaturity, callValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a currency option based on the Garmen-Kohlhagen currency option model.
        /// </summary>
        /// <param name="foreignRiskFree">The risk free rate in the foreign currency.</param>
        /// <param name="exchangeRate">Current spot exchange rate (FOR/DOM).</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The mat urity date.</param>
        /// <param name="callValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.CallOnCurrencyVolatility(.02, 1.3176, 1.30, 0.035, MakeDateTime(9, 1, 2007), MakeDateTime(12, 1, 2007), 0.0971)
        /// MsgBox res</code></example>
        public double CallOnCurrencyVolatility(double foreignRiskFree, double exchangeRate, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double callValue, BusinessCalendar businessCalendar)
        {
            return CallOnCurrencyVolatility(foreignRiskFree, exchangeRate, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), callValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a commodity option based on the Black-Scholes model.
        /// </summary>
        /// <param name="futuresPrice">The value of the futures contract.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="callValue">The value of the option.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.CallOnFuturesVolatility(21, 20, .0325, 0.25, 1.22)
        /// MsgBox res</code></example>
        public double CallOnFuturesVolatility(double futuresPrice, double strike, double riskFreeRate, double timeToMaturity, double callValue)
        {
            return reference.callOnFuturesVolatility(futuresPrice, strike, riskFreeRate, timeToMaturity, callValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a futures option based on the Black-Scholes model.
        /// </summary>
        /// <param name="futuresPrice">The value of the futures contract.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="callValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use in the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.CallOnFuturesVolatility(21, 20, .0325, MakeDateTime(9, 1, 2007), MakeDateTime(12, 1, 2007), 1.22, 'bc)
        /// MsgBox res</code></example>
        public double CallOnFuturesVolatility(double futuresPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double callValue, BusinessCalendar businessCalendar)
        {
            return CallOnFuturesVolatility(futuresPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), callValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a index option based on the Merton index option model.
        /// </summary>
        /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
        /// <param name="indexValue">Current index value.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="callValue">The value of the option.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.CallOnIndexVolatility(0.02, 485, 480, 0.05, 0.3686, 27.38)
        /// MsgBox res</code></example>
        public double CallOnIndexVolatility(double yield, double indexValue, double strike, double riskFreeRate, double timeToMaturity, double callValue)
        {
            return reference.callOnIndexVolatility(yield, indexValue, strike, riskFreeRate, timeToMaturity, callValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a index option based on the Merton index option model.
        /// </summary>
        /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
        /// <param name="indexValue">Current value of the index.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="callValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.CallOnIndexVolatility(.02, 485, 480, .05, MakeDateTime(9, 1, 2007), MakeDateTime(12, 1, 2007), 27.38)
        /// MsgBox res</code></example>
        public double CallOnIndexVolatility(double yield, double indexValue, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double callValue, BusinessCalendar businessCalendar)
        {
            return CallOnIndexVolatility(yield, indexValue, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), callValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a call option based on the Black-Scholes option model.
        /// </summary>
        /// <param name="assetPrice">The price of the security.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="callValue">The value of the option.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option ImpVol
        /// res = oImpVol.CallVolatility(40., 42., 0.035, 30./365., 1.18)
        /// MsgBox res </code></example>
        public double CallVolatility(double assetPrice, double strike, double riskFreeRate, double timeToMaturity, double callValue)
        {
            return reference.callVolatility(assetPrice, strike, riskFreeRate, timeToMaturity, callValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a call option based on the Black-Scholes option model.
        /// </summary>
        /// <param name="assetPrice">The price of the security.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="callValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use in the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option ImpVol
        /// res = oImpVol.CallVolatility(40., 42., .035 , MakeDateTime(9, 1, 2007), MakeDateTime(9, 30, 2007), 1.18, 'bc)
        /// MsgBox res </code></example>
        public double CallVolatility(double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double callValue, BusinessCalendar businessCalendar)
        {
            return CallVolatility(assetPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), callValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a call option based on the Merton's Black-Scholes option model with yield.
        /// </summary>
        /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
        /// <param name="assetPrice">The price of the security.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="callValue">The value of the option.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oIMPVOL.CallWithYieldVolatility(0.11, 40., 42., 0.035, 30./365., 1.18)
        /// MsgBox res</code></example>
        public double CallWithYieldVolatility(double yield, double assetPrice, double strike, double riskFreeRate, double timeToMaturity, double callValue)
        {
            return reference.callWithYieldVolatility(yield, assetPrice, strike, riskFreeRate, timeToMaturity, callValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a call option based on the Merton's Black-Scholes option model with yield.
        /// </summary>
        /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
        /// <param name="assetPrice">The price of the security.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="callValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.CallWithYieldVolatility(0.11, 40., 42., 0.035, MakeDateTime(1, 1, 2007), MakeDateTime(1, 31, 2007), , 1.18, 'bc)
        /// MsgBox res</code></example>
        public double CallWithYieldVolatility(double yield, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double callValue, BusinessCalendar businessCalendar)
        {
            return CallWithYieldVolatility(yield, assetPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), callValue);
        }

        /// <summary>
        /// Forces PayUp to get registered for this class.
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
        /// Calculates the implied volatility on a currency option based on the Garmen-Kohlhagen currency option model.
        /// </summary>
        /// <param name="foreignRiskFree">The risk free rate in the foreign currency.</param>
        /// <param name="exchangeRate">Current spot exchange rate (FOR/DOM).</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="putValue">The value of the option.</param>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <example><code>Option Impvol
        /// res = oImpVol.PutOnCurrencyVolatility(.02, 1.3176, 1.30, 0.035, MakeDateTime(9, 1, 2007), MakeDateTime(12, 1, 2007), 0.0971)
        /// MsgBox res</code></example>
        public double PutOnCurrencyVolatility(double foreignRiskFree, double exchangeRate, double strike, double riskFreeRate, double timeToMaturity, double putValue)
        {
            return reference.putOnCurrencyVolatility(foreignRiskFree, exchangeRate, strike, riskFreeRate, timeToMaturity, putValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a currency option based on the Garmen-Kohlhagen currency option model.
        /// </summary>
        /// <param name="foreignRiskFree">The risk free rate in the foreign currency.</param>
        /// <param name="exchangeRate">Current spot exchange rate (FOR/DOM).</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="putValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.PutOnCurrencyVolatility(.02, 1.3176, 1.30, 0.035, MakeDateTime(9, 1, 2007), MakeDateTime(12, 1, 2007), 0.0971)
        /// MsgBox res</code></example>
        public double PutOnCurrencyVolatility(double foreignRiskFree, double exchangeRate, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double putValue, BusinessCalendar businessCalendar)
        {
            return PutOnCurrencyVolatility(foreignRiskFree, exchangeRate, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), putValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a futures put option based on the Black-Scholes futures and futures model.
        /// </summary>
        /// <param name="futuresPrice">The price of the futures contract.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="putValue">The value of the option.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.PutOnFuturesVolatility(21, 20, .0325, 0.25, 0.5157)
        /// MsgBox res</code></example>
        public double PutOnFuturesVolatility(double futuresPrice, double strike, double riskFreeRate, double timeToMaturity, double putValue)
        {
            return reference.putOnFuturesVolatility(futuresPrice, strike, riskFreeRate, timeToMaturity, putValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a futures option based on the Black-Scholes futures model.
        /// </summary>
        /// <param name="futuresPrice">The price of the futures contract.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="putValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use in the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.PutOnFuturesVolatility(21, 20, .0325, MakeDateTime(9, 1, 2007), MakeDateTime(12, 1, 2007), 0.5157,'bc)
        /// MsgBox res</code></example>
        public double PutOnFuturesVolatility(double futuresPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double putValue, BusinessCalendar businessCalendar)
        {
            return PutOnFuturesVolatility(futuresPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), putValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a index option based on the Merton index option model.
        /// </summary>
        /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
        /// <param name="indexValue">Current index value.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="putValue">The value of the option.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.PutOnIndexVolatility(0.02, 485, 480, 0.05, 0.3686, 27.92)
        /// MsgBox res</code></example>
        public double PutOnIndexVolatility(double yield, double indexValue, double strike, double riskFreeRate, double timeToMaturity, double putValue)
        {
            return reference.putOnIndexVolatility(yield, indexValue, strike, riskFreeRate, timeToMaturity, putValue);
        }

        /// <summary>
        /// Calculates the implied volatility on an index option based on the Merton index option model.
        /// </summary>
        /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
        /// <param name="indexValue">Current value of the index.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="putValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.PutOnIndexVolatility(.02, 485, 480, .05, MakeDateTime(9, 1, 2007), MakeDateTime(12, 1, 2007), 27.92)
        /// MsgBox res</code></example>
        public double PutOnIndexVolatility(double yield, double indexValue, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double putValue, BusinessCalendar businessCalendar)
        {
            return PutOnIndexVolatility(yield, indexValue, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), putValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a put option based on the Black-Scholes option model.
        /// </summary>
        /// <param name="assetPrice">The price of the security.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="putValue">The value of the option.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option ImpVol
        /// res = oImpVol.PutVolatility(40., 42., 0.035, 30./365., 1.68)
        /// MsgBox res</code></example>
        public double PutVolatility(double assetPrice, double strike, double riskFreeRate, double timeToMaturity, double putValue)
        {
            return reference.putVolatility(assetPrice, strike, riskFreeRate, timeToMaturity, putValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a put option based on the Black-Scholes option model.
        /// </summary>
        /// <param name="assetPrice">The price of the security.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="putValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use in the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option ImpVol
        /// res = oImpVol.PutVolatility(40., 42., .035 , '9/1/2007 00:00:00', '10/1/2007 00:00:00', 1.18)
        /// MsgBox res ' 1.2019</code></example>
        public double PutVolatility(double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double putValue, BusinessCalendar businessCalendar)
        {
            return PutVolatility(assetPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), putValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a put option based on the Merton's Black-Scholes option model with yield.
        /// </summary>
        /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
        /// <param name="assetPrice">The price of the security.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="timeToMaturity">The time to maturity (annualized).</param>
        /// <param name="putValue">The value of the option.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oIMPVOL.PutWithYieldVolatility(0.11, 40, 42, .035, MakeDateTime(30, 365), 1.68)
        /// MsgBox res</code></example>
        public double PutWithYieldVolatility(double yield, double assetPrice, double strike, double riskFreeRate, double timeToMaturity, double putValue)
        {
            return reference.putWithYieldVolatility(yield, assetPrice, strike, riskFreeRate, timeToMaturity, putValue);
        }

        /// <summary>
        /// Calculates the implied volatility on a put option based on the Merton's Black-Scholes option model with yield.
        /// </summary>
        /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
        /// <param name="assetPrice">The price of the security.</param>
        /// <param name="strike">The strike price of the option.</param>
        /// <param name="riskFreeRate">The risk free rate of interest.</param>
        /// <param name="evaluationDate">The evaluation date.</param>
        /// <param name="maturityDate">The maturity date.</param>
        /// <param name="putValue">The value of the option.</param>
        /// <param name="businessCalendar">The business calendar to use for the date calculations.</param>
        /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
        /// <exception cref="obmeno.finance.options.OptionsException"></exception>
        /// <example><code>Option Impvol
        /// res = oImpVol.PutWithYieldVolatility(0.11, 40., 42., 0.035, MakeDateTime(9, 1, 2007), MakeDateTime(9, 30, 2007), 1.68, 'bc)
        /// MsgBox res</code></example>
        public double PutWithYieldVolatility(double yield, double assetPrice, double strike, double riskFreeRate, DateTime evaluationDate, DateTime maturityDate, double putValue, BusinessCalendar businessCalendar)
        {
            return PutWithYieldVolatility(yield, assetPrice, strike, riskFreeRate, timeToMaturity(evaluationDate, maturityDate, businessCalendar), putValue);
        }

        /// <summary>
        /// This nested type is private, so the public ImpliedVolatility methods are its only
        /// callers. Each root search looks for a volatility between 0 and 10 at which the model's
        /// value is the value given, and reports 0 when there is none.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        private class ImpliedVolatilityImplementation
        {
            /// <summary>
            /// The option values whose volatility is sought.
            /// </summary>
            private EuropeanEvaluation evaluation = new EuropeanEvaluation();

            /// <summary>
            /// Ridders' root search of a_difference (an option value less the value given) for a
            /// volatility between 0 and 10: 0 when the difference has the same sign at both ends.
            /// </summary>
            /// <exception cref="obmeno.finance.options.OptionsException">No root within the number of calculations.</exception>
            private double ridders(double precision, long calculations, Func<double, double> a_difference)
            {
                double l_low = 0.0;
                double l_high = 10.0;
                double l_fLow = a_difference(l_low);
                double l_fHigh = a_difference(l_high);
                if (l_fLow == 0.0)
                {
                    return l_low;
                }
                if (l_fHigh == 0.0)
                {
                    return l_high;
                }
                if (Math.Sign(l_fLow) == Math.Sign(l_fHigh))
                {
                    return 0;
                }
                double l_answer = double.NaN;
                for (long i = 0; i < calculations; i++)
                {
                    double l_mid = 0.5 * (l_low + l_high);
                    double l_fMid = a_difference(l_mid);
                    double l_root = Math.Sqrt(l_fMid * l_fMid - l_fLow * l_fHigh);
                    if (l_root == 0.0)
                    {
                        return l_mid;
                    }
                    double l_new = l_mid + (l_mid - l_low) * ((l_fLow >= l_fHigh) ? 1.0 : -1.0) * l_fMid / l_root;
                    if (Math.Abs(l_new - l_answer) <= precision)
                    {
                        return l_new;
                    }
                    l_answer = l_new;
                    double l_fNew = a_difference(l_answer);
                    if (l_fNew == 0.0)
                    {
                        return l_answer;
                    }
                    if (Math.Sign(l_fMid) != Math.Sign(l_fNew))
                    {
                        l_low = l_mid;
                        l_fLow = l_fMid;
                        l_high = l_answer;
                        l_fHigh = l_fNew;
                    }
                    else if (Math.Sign(l_fLow) != Math.Sign(l_fNew))
                    {
                        l_high = l_answer;
                        l_fHigh = l_fNew;
                    }
                    else
                    {
                        l_low = l_answer;
                        l_fLow = l_fNew;
                    }
                    if (Math.Abs(l_high - l_low) <= precision)
                    {
                        return l_answer;
                    }
                }
                throw new OptionsException("No implied volatility found in " + calculations + " calculations.");
            }

            /// <summary>
            /// Creates the implied volatility on a currency option based on the Garmen-Kohlhagen currency option model.
            /// </summary>
            /// <param name="foreignRiskFreeInterestRate">The risk free rate of interest in the foreign currency.</param>
            /// <param name="exchange_rate">Current exchange rate.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="callValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            public virtual double callOnCurrencyVolatility(double foreignRiskFreeInterestRate, double exchange_rate, double strike, double riskFreeInterestRate, double timeToMaturity, double callValue)
            {
                return riddersCall(1E-8, 100, foreignRiskFreeInterestRate, exchange_rate, strike, riskFreeInterestRate, timeToMaturity, callValue);
            }

            /// <summary>
            /// Calculates the call option value on futures.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="callPrice">The price of the call.</param>
            /// <returns>Value of a call option less callPrice.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            private double callOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity, double callPrice)
            {
                return evaluation.CallOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity) - callPrice;
            }

            /// <summary>
            /// Creates the implied volatility based on the Black Scholes Futures Model.
            /// </summary>
            /// <param name="futuresPrice">The price of the futures contract.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The maturity date of the option.</param>
            /// <param name="callValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callOnFuturesVolatility(double futuresPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double callValue)
            {
                return riddersFuturesCall(1E-8, 100, futuresPrice, strike, riskFreeInterestRate, timeToMaturity, callValue);
            }

            /// <summary>
            /// Creates implied volatility based on the Merton index option model with continuous dividend yield.
            /// </summary>
            /// <param name="yield">The dividend rate written as a decimal (Example: 2% is 0.02).</param>
            /// <param name="indexValue">Value of the index.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="callValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callOnIndexVolatility(double yield, double indexValue, double strike, double riskFreeInterestRate, double timeToMaturity, double callValue)
            {
                return riddersCall(1E-8, 100, yield, indexValue, strike, riskFreeInterestRate, timeToMaturity, callValue);
            }

            /// <summary>
            /// Creates the implied volatility based on the Black-Scholes option model.
            /// </summary>
            /// <param name="assetPrice">The price of the security.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="callValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callVolatility(double assetPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double callValue)
            {
                return riddersCall(1E-8, 100, 0.0, assetPrice, strike, riskFreeInterestRate, timeToMaturity, callValue);
            }

            /// <summary>
            /// Calculates the call value based on the Merton's Black-Scholes model with yield.
            /// </summary>
            /// <param name="yield">The dividend rate written as a decimal (Example: 2% is 0.02).</param>
            /// <param name="stockPrice">The price of the security.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="callValue">The value of the option.</param>
            /// <returns>Value of a call option based on Merton's Black-Scholes model, less callValue.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            private double callWithYield(double yield, double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity, double callValue)
            {
                return evaluation.CallWithYield(yield, stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity) - callValue;
            }

            /// <summary>
            /// Creates the implied volatility based on the Merton's Black-Scholes option model with dividend yield.
            /// </summary>
            /// <param name="yield">The dividend rate written as a decimal (Example: 2% is 0.02).</param>
            /// <param name="assetPrice">The price of the security.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="callValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double callWithYieldVolatility(double yield, double assetPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double callValue)
            {
                return riddersCall(1E-8, 100, yield, assetPrice, strike, riskFreeInterestRate, timeToMaturity, callValue);
            }

            /// <summary>
            /// Creates the implied volatility on a currency option based on the Garmen-Kohlhagen currency option model.
            /// </summary>
            /// <param name="foreignRiskFreeInterestRate">The risk free rate of interest in the foreign currency.</param>
            /// <param name="exchange_rate">Current exchange rate.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="putValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putOnCurrencyVolatility(double foreignRiskFreeInterestRate, double exchange_rate, double strike, double riskFreeInterestRate, double timeToMaturity, double putValue)
            {
                return riddersPut(1E-8, 100, foreignRiskFreeInterestRate, exchange_rate, strike, riskFreeInterestRate, timeToMaturity, putValue);
            }

            /// <summary>
            /// Calculates the futures put value.
            /// </summary>
            /// <param name="futuresPrice">The futures price.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="putPrice">The price of the put.</param>
            /// <returns>Value of a futures put option less putPrice.</returns>
            private double putOnFutures(double futuresPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity, double putPrice)
            {
                return evaluation.PutOnFutures(futuresPrice, strike, riskFreeInterestRate, volatility, timeToMaturity) - putPrice;
            }

            /// <summary>
            /// Creates the implied volatility based on the Black Scholes Futures Model.
            /// </summary>
            /// <param name="futuresPrice">The price of the futures contract.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The maturity date of the option.</param>
            /// <param name="putValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putOnFuturesVolatility(double futuresPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double putValue)
            {
                return riddersFuturesPut(1E-8, 100, futuresPrice, strike, riskFreeInterestRate, timeToMaturity, putValue);
            }

            /// <summary>
            /// Creates implied volatility based on the Merton's Black-Scholes option model with continuous dividend yield.
            /// </summary>
            /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
            /// <param name="indexValue">Value of the index.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="putValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putOnIndexVolatility(double yield, double indexValue, double strike, double riskFreeInterestRate, double timeToMaturity, double putValue)
            {
                return riddersPut(1E-8, 100, yield, indexValue, strike, riskFreeInterestRate, timeToMaturity, putValue);
            }

            /// <summary>
            /// Creates the implied volatility based on the Black-Scholes option model.
            /// </summary>
            /// <param name="assetPrice">The price of the security.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="putValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putVolatility(double assetPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double putValue)
            {
                return riddersPut(1E-8, 100, 0.0, assetPrice, strike, riskFreeInterestRate, timeToMaturity, putValue);
            }

            /// <summary>
            /// Calculates the put value based on the Merton's Black-Scholes model with yield.
            /// </summary>
            /// <param name="yield">The dividend rate written as a decimal (Example: 2% is 0.02).</param>
            /// <param name="stockPrice">The price of the security.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="volatility">The underlying's volatility.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="putValue">The value of the Put.</param>
            /// <returns>Value of a put option based on Merton's Black-Scholes model, less putValue.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            private double putWithYield(double yield, double stockPrice, double strike, double riskFreeInterestRate, double volatility, double timeToMaturity, double putValue)
            {
                return evaluation.PutWithYield(yield, stockPrice, strike, riskFreeInterestRate, volatility, timeToMaturity) - putValue;
            }

            /// <summary>
            /// Creates the implied volatility based on the Merton's Black-Scholes option model with dividend yield.
            /// </summary>
            /// <param name="yield">The dividend rate written as a decimal (Example: 2% is 0.02).</param>
            /// <param name="assetPrice">The price of the security.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The time to maturity (annualized).</param>
            /// <param name="putValue">The value of the option.</param>
            /// <returns>Implied volatility, or 0 when no Implied Volatility can be calculated between 0 and 10.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            public virtual double putWithYieldVolatility(double yield, double assetPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double putValue)
            {
                return riddersPut(1E-8, 100, yield, assetPrice, strike, riskFreeInterestRate, timeToMaturity, putValue);
            }

            /// <summary>
            /// Calculates the implied call volatility using a Ridders Algorithm.
            /// </summary>
            /// <param name="precision">The level of tolerance in the calculation.</param>
            /// <param name="calculations">The number of calculations to use in the algorithm.</param>
            /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
            /// <param name="assetPrice">The price of the security.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The maturity date of the option.</param>
            /// <param name="callValue">The value of the option.</param>
            /// <returns>Implied Call Volatility between 0 and 10, otherwise 0.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            private double riddersCall(double precision, long calculations, double yield, double assetPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double callValue)
            {
                return ridders(precision, calculations, delegate(double a_volatility) { return callWithYield(yield, assetPrice, strike, riskFreeInterestRate, a_volatility, timeToMaturity, callValue); });
            }

            /// <summary>
            /// Calculates the implied call on futures volatility using a Ridders Algorithm.
            /// </summary>
            /// <param name="precision">The level of tolerance in the calculation.</param>
            /// <param name="calculations">The number of calculations to use in the algorithm.</param>
            /// <param name="futuresPrice">The price of the futures.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The maturity date of the option.</param>
            /// <param name="callPrice">The price of the call option.</param>
            /// <returns>Implied Call on Futures Volatility between 0 and 10, otherwise 0.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            private double riddersFuturesCall(double precision, long calculations, double futuresPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double callPrice)
            {
                return ridders(precision, calculations, delegate(double a_volatility) { return callOnFutures(futuresPrice, strike, riskFreeInterestRate, a_volatility, timeToMaturity, callPrice); });
            }

            /// <summary>
            /// Calculates the implied put on futures volatility using a Ridders Algorithm.
            /// </summary>
            /// <param name="precision">Level of tolerance in the calculation.</param>
            /// <param name="calculations">The number of calculations to use in the algorithm.</param>
            /// <param name="futuresPrice">The price of the futures.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The maturity date of the option.</param>
            /// <param name="putPrice">The price of the put option.</param>
            /// <returns>Implied Put on Futures Volatility between 0 and 10, otherwise 0.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            private double riddersFuturesPut(double precision, long calculations, double futuresPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double putPrice)
            {
                return ridders(precision, calculations, delegate(double a_volatility) { return putOnFutures(futuresPrice, strike, riskFreeInterestRate, a_volatility, timeToMaturity, putPrice); });
            }

            /// <summary>
            /// Calculates the implied put volatility using a Ridders Algorithm.
            /// </summary>
            /// <param name="precision">The level of tolerance in the calculation.</param>
            /// <param name="calculations">The number of calculations to use in the algorithm.</param>
            /// <param name="yield">The dividend rate written as a decimal (Example: 2% is .02).</param>
            /// <param name="assetPrice">The price of the security.</param>
            /// <param name="strike">The strike price of the option.</param>
            /// <param name="riskFreeInterestRate">The risk free rate of interest.</param>
            /// <param name="timeToMaturity">The maturity date of the option.</param>
            /// <param name="putValue">The value of the option.</param>
            /// <returns>Implied Put Volatility between 0 and 10, otherwise 0.</returns>
            /// <exception cref="obmeno.finance.options.OptionsException"></exception>
            private double riddersPut(double precision, long calculations, double yield, double assetPrice, double strike, double riskFreeInterestRate, double timeToMaturity, double putValue)
            {
                return ridders(precision, calculations, delegate(double a_volatility) { return putWithYield(yield, assetPrice, strike, riskFreeInterestRate, a_volatility, timeToMaturity, putValue); });
            }
        }
    }
}
