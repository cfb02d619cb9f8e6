using System;
using System.Runtime.InteropServices;
namespace obmeno.finance.options
{
    /// <summary>
    /// Class that manages calculations for various option strategies.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class OptionStrategies
    {
        /// <summary>
        /// Class that manages the calculations.
        /// </summary>
        private OptionStrategiesImplementation reference;

        /// <summary>
        /// Constructor.
        /// </summary>
        public OptionStrategies()
        { payUp(); reference = new OptionStrategiesImplementation(); }

        /// <summary>
        /// Calculates the expiration valuse for a bearish spread trade.
        /// </summary>
        /// <param name="expiryPrice">The asset price at expiration.</param>
        /// <param name="buyCallStrike">The strike for taking a long position on a call option.</param>
        /// <param name="soldCallStrike">The strike for taking a short position on a call option.</param>
        /// <returns>Expiry value of a bear spread option strategy.</returns>
        public double PayOffBearSpread(double expiryPrice, double buyCallStrike, double soldCallStrike)
        {
            return reference.payOffBearSpread(expiryPrice, buyCallStrike, soldCallStrike);
        }

        /// <summary>
        /// Calculates the expiration value for a bullish spread trade.
        /// </summary>
        /// <param name="expiryPrice">The asset price at expiration.</param>
        /// <param name="buyCallStrike">The strike for taking a long position on a call option.</param>
        /// <param name="soldCallStrike">The strike for taking a short position on a call option.</param>
        /// <returns>Expiry value of a bull spread option strategy.</returns>
        public double PayOffBullSpread(double expiryPrice, double buyCallStrike, double soldCallStrike)
        {
            return reference.payOffBullSpread(expiryPrice, buyCallStrike, soldCallStrike);
        }

        /// <summary>
        /// Calculates the expiration value for a butterfly option strategy.
        /// </summary>
        /// <param name="expiryPrice">The underlying's spot price.</param>
        /// <param name="broughtCallHigh">One share of a call option at a higher strike price.</param>
        /// <param name="broughtCallLow">One share of a call option at a lower strike price.</param>
        /// <param name="soldCalls">The number of short calls sold.</param>
        /// <returns>Expiry value of a butterfly option strategy.</returns>
        public double PayOffButterflySpread(double expiryPrice, double broughtCallHigh, double broughtCallLow, double soldCalls)
        {
            return reference.payOffButterflySpread(expiryPrice, broughtCallHigh, broughtCallLow, soldCalls);
        }

        /// <summary>
        /// Calculates the expiration value for a spread option startegy.
        /// </summary>
        /// <param name="expiryPrice">The underlying's spot price.</param>
        /// <param name="buyCallStrike">The strike price for taking long position on a call option.</param>
        /// <param name="soldCallStrike">The strike for taking a short position on a call option.</param>
        /// <returns>Expiry value of selling a spread option strategy.</returns>
        public double PayOffSpread(double expiryPrice, double buyCallStrike, double soldCallStrike)
        {
            return reference.payOffSpread(expiryPrice, buyCallStrike, soldCallStrike);
        }

        /// <summary>
        /// Calculates the expiration value for a straddle option strategy.
        /// </summary>
        /// <param name="strike">The strike for taking a long position on both a call option and put option.</param>
        /// <param name="expiryPrice">The underlying's spot price.</param>
        /// <returns>Expiry value of a straddle option strategy.</returns>
        public double PayOffStraddleCombination(double strike, double expiryPrice)
        {
            return reference.payOffStraddleCombination(strike, expiryPrice);
        }

        /// <summary>
        /// Calculates the expiration value for a strangle option strategy.
        /// </summary>
        /// <param name="expiryPrice">The underlying's spot price.</param>
        /// <param name="callStrike">The strike for taking a long position on a call option.</param>
        /// <param name="putStrike">The strike for taking a long position on a put option.</param>
        /// <returns>Expiry value of a strangle option strategy.</returns>
        public double PayOffStrangleCombination(double expiryPrice, double callStrike, double putStrike)
        {
            return reference.payOffStrangleCombination(expiryPrice, callStrike, putStrike);
        }

        /// <summary>
        /// Forces PayUp to get registered for this class.
        /// </summary>
        private void payUp()
        { }

        /// <summary>
        /// This private nested type is reached only through the OptionStrategies wrapper, and COM
        /// gets no class interface for it. Keep the argument order matched to each wrapper method,
        /// because it is not the same in every method. In the straddle, strike comes before
        /// expiryPrice; in every other method, expiryPrice comes first. All arguments are doubles,
        /// so a swap still compiles.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        private class OptionStrategiesImplementation
        {
            /// <summary>
            /// Calculates the expiration value for a bearish spread trade.
            /// </summary>
            /// <param name="expiryPrice">The asset price at expiration.</param>
            /// <param name="broughtCallStrike">The strike for taking a long position on a call option.</param>
            /// <param name="soldCallStrike">The strike for taking a short position on a call option.</param>
            /// <returns>Expiry value of a bear spread option strategy.</returns>
            public virtual double payOffBearSpread(double expiryPrice, double broughtCallStrike, double soldCallStrike)
            {
                return Math.Max(expiryPrice - broughtCallStrike, 0.0) - Math.Max(expiryPrice - soldCallStrike, 0.0);
            }

            /// <summary>
            /// Calculates the expiration value for a bullish spread trade.
            /// </summary>
            /// <param name="expiryPrice">The asset price at expiration.</param>
            /// <param name="broughtCallStrike">The strike for taking a long position on a call option.</param>
            /// <param name="soldCallStrike">The strike for taking a short position on a call option.</param>
            /// <returns>Expiry value of a bull spread option strategy.</returns>
            public virtual double payOffBullSpread(double expiryPrice, double broughtCallStrike, double soldCallStrike)
            {
                return Math.Max(expiryPrice - broughtCallStrike, 0.0) - Math.Max(expiryPrice - soldCallStrike, 0.0);
            }

            /// <summary>
            /// Calculates the expiration value for a butterfly option strategy.
            /// </summary>
            /// <param name="expiryPrice">The underlying's spot price.</param>
            /// <param name="broughtCallHigh">One share of a call option at a higher strike price.</param>
            /// <param name="broughtCallLow">One share of a call option at a lower strike price.</param>
            /// <param name="soldCalls">The number of short calls sold.</param>
            /// <returns>Expiry value of a butterfly option strategy.</returns>
            public virtual double payOffButterflySpread(double expiryPrice, double broughtCallHigh, double broughtCallLow, double soldCalls)
            {
                // the short calls are struck half way between the two bought ones
                return Math.Max(expiryPrice - broughtCallLow, 0.0) + Math.Max(expiryPrice - broughtCallHigh, 0.0)
                    - soldCalls * Math.Max(expiryPrice - 0.5 * (broughtCallLow + broughtCallHigh), 0.0);
            }

            /// <summary>
            /// Calculates the expiration value for a spread option startegy.
            /// </summary>
            /// <param name="expiryPrice">The underlying's spot price.</param>
            /// <param name="broughtCall">The strike price for taking long position on a call option.</param>
            /// <param name="soldCall">The strike for taking a short position on a call option.</param>
            /// <returns>Expiry value of selling a spread option strategy.</returns>
            public virtual double payOffSpread(double expiryPrice, double broughtCall, double soldCall)
            {
                return Math.Max(expiryPrice - broughtCall, 0.0) - Math.Max(expiryPrice - soldCall, 0.0);
            }

            /// <summary>
            /// Calculates the expiration value for a straddle option strategy.
            /// </summary>
            /// <param name="strike">The strike for taking a long position on both a call option and put option.</param>
            /// <param name="expiryPrice">The underlying's spot price.</param>
            /// <returns>Expiry value of a straddle option strategy.</returns>
            public virtual double payOffStraddleCombination(double strike, double expiryPrice)
            {
                return Math.Abs(expiryPrice - strike);
            }

            /// <summary>
            /// Calculates the expiration value for a strangle option strategy.
            /// </summary>
            /// <param name="expiryPrice">The underlying's spot price.</param>
            /// <param name="callStrike">The strike for taking a long position on a call option.</param>
            /// <param name="putStrike">The strike for taking a long position on a put option.</param>
            /// <returns>Expiry value of a strangle option strategy.</returns>
            public virtual double payOffStrangleCombination(double expiryPrice, double callStrike, double putStrike)
            {
                return Math.Max(expiryPrice - callStrike, 0.0) + Math.Max(putStrike - expiryPrice, 0.0);
            }
        }
    }
}
