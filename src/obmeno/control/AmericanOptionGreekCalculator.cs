using System;

namespace obmeno.control
{
    /// <summary>
    /// The Greek getters only return the stored binomial fields. Nothing shown assigns them, so
    /// they report zero whatever arguments are passed.
    /// </summary>
    public class AmericanOptionGreekCalculator : IOptionCalculator
    {
        double lastPrice;
        double underlyingPrice;
        double testPrice;
        double binomialDelta;
        double binomialGamma;
        double binomialVega;
        double binomialTheta;
        double riskFreeRate;

        public double getMaturity(string a_exchange, DateTime a_expiry)
        {
            double T = 0;

            switch (a_exchange)
            {
                case "VELTEVEL":
                    // Years to expiry counted from the current clock. VELTEVEL adds one day, e.g. 29
                    // days left gives 30/365 ≈ 0.0822.
                    T = 1.0 * (a_expiry.Subtract(DateTime.Now).TotalDays + 1) / 365.0;   // +1hk day to expiry day 
                    break;
                default:
                    // Other exchanges add two days, one per market, e.g. 29 days left gives 31/365
                    // ≈ 0.0849.
                    T = 1.0 * (a_expiry.Subtract(DateTime.Now).TotalDays + 2) / 365.0;   // +1 hk + 1 us day to expiry day
                    break;
            }

            return T;
        }

        public double getRiskFreeRate(string a_exchange)
        {
            switch (a_exchange)
            {
                case "VELTEVEL":
                    // Side effect: the chosen rate is also stored in the riskFreeRate field.
                    riskFreeRate = MarketData.DefaultHKRiskFreeRate;
                    break;
                case "TWSE":
                    riskFreeRate = MarketData.DefaultTWRiskFreeRate;
                    break;
                case "JPX":
                    riskFreeRate = MarketData.DefaultJPRiskFreeRate;
                    break;
                case "COME":
                case "NYMEX":
                case "CBOT":
                case "BURSA":
                // Any unlisted exchange, including null, falls back to the US rate.
                default:
                    riskFreeRate = MarketData.DefaultUSRiskFreeRate;
                    break;
            }

            return riskFreeRate;
        }

        public string calcGamma(string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry)
        {
            return Math.Round(binomialGamma, 6).ToString();
        }

        public double calcCallVolatility(string a_exchange, double futuresPrice, double strike, DateTime a_expiry, double callValue)
        {
            // Dividend rate is passed as 0, so the tree drift is the risk-free rate alone.
            return calcVolatilityAndGreeks(a_exchange, futuresPrice, strike, 0, getRiskFreeRate(a_exchange), getMaturity(a_exchange, a_expiry), callValue, "Call");
        }

        public string calcCallDelta(string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry)
        {
            return Math.Round(binomialDelta, 6).ToString();
        }

        public string calcCallTheta(string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry)
        {
            // Theta is reported per calendar day by dividing by 365.
            return Math.Round(binomialTheta/365.0, 6).ToString();
        }

        public string calcCallVega(string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry)
        {
            return Math.Round(binomialVega, 6).ToString();
        }

        public double calcPutVolatility(string a_exchange, double futuresPrice, double strike, DateTime a_expiry, double putValue)
        {
            return calcVolatilityAndGreeks(a_exchange, futuresPrice, strike, 0, getRiskFreeRate(a_exchange), getMaturity(a_exchange, a_expiry), putValue, "Put");
        }

        public string calcPutDelta(string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry)
        {
            return Math.Round(binomialDelta, 6).ToString();
        }

        public string calcPutTheta(string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry)
        {
            return Math.Round(binomialTheta /365.0, 6).ToString();
        }

        public string calcPutVega(string a_exchange, double a_price, double a_strike_price, double a_volatility, DateTime a_expiry)
        {
            return Math.Round(binomialVega, 6).ToString();
        }

        /// <summary>
        /// Bisects sigma over 0.01%..100% for at most 30 iterations. A price outside the range of
        /// the two boundary values still runs, but ends near a boundary.
        /// </summary>
        double calcVolatilityAndGreeks(string a_exchange, double futuresPrice, double strike, double dividendRate, double riskFreeRate, double timeToMaturity, double callPutValue, string callPut)
        {
            // initial calculation
            double valueMaxSigma = calculateBinomial(1.0, futuresPrice, strike, dividendRate, riskFreeRate, timeToMaturity, callPut);   //sigma = 100.0%
            // A price that already matches at sigma 100% returns 1.0 without searching.
            if (Math.Abs(callPutValue - valueMaxSigma) < MarketData.INCREMENT) return 1.0;

            double valueMinSigma = calculateBinomial(0.0001, futuresPrice, strike, dividendRate, riskFreeRate, timeToMaturity, callPut);//sigma =  0.01%
            if (Math.Abs(callPutValue - valueMinSigma) < MarketData.INCREMENT) return 0.0001;

            double a_min = 0.0001, a_sigma = 0, a_max = 1.0;

            int count = 30;
            while (count-- > 0)
            {
                // assign sigma
                if (0 < callPutValue && callPutValue <= valueMinSigma)
                    a_sigma = (a_min + 0.0001) / 2.0;
                else if (valueMaxSigma <= callPutValue)
                    a_sigma = (a_max + 0.9999) / 2.0;
                else
                    a_sigma = (a_min + a_max) / 2.0;

                double valueMid = calculateBinomial(a_sigma, futuresPrice, strike, dividendRate, riskFreeRate, timeToMaturity, callPut);
                // Accepts when the model price is within 0.01 of the target. This is a looser
                // tolerance than the INCREMENT checks above.
                if (Math.Abs(valueMid - callPutValue) < 0.01)
                {
                    break;
                }
                else if (valueMid > callPutValue) 
                    a_max = a_sigma;
                else
                    a_min = a_sigma;

                // Stops once the bounds agree to four decimals, matching the rounding of the
                // result.
                if(Math.Abs(Math.Round(a_max,4) - Math.Round(a_min,4))<0.0001)
                {
                    a_sigma = (a_min + a_max) / 2.0;
                    break;
                }
            }

            // If no iteration runs a_sigma stays 0; otherwise it is rounded to 4 decimals, e.g.
            // 0.23456 becomes 0.2346.
            return Math.Round(a_sigma,4);
        }

        /// <summary>
        /// 1000-step tree. The step size u scales with deltaT, which scales with maturity.
        /// </summary>
        public double calculateBinomial(double a_sigma, double underlyingPrice, double strikePrice, double dividendRate, double riskFreeRate, double timeToMaturity, string callPut)
        {
            double value;
            double valueC = 0;

            double deltaT = timeToMaturity / 1000.0;

            // Per-step move scales with sigma and the square root of deltaT.
            double u = Math.Exp(a_sigma * Math.Sqrt(deltaT));
            double d = 1.0 / u;

            // Risk-neutral up probability. It falls outside 0..1 if the drift growth lies outside
            // d..u.
            double pu = (Math.Exp((riskFreeRate - dividendRate) * deltaT) - d) / (u - d);
            double pd = 1.0 - pu;

            double discount = Math.Exp(-1.0 * riskFreeRate * deltaT);

            //we initiate an array which holds the value if we let the option reach maturity and we
            //let the holder choose to exercise at that time
            double[] putCallArray = new double[1001];

            //we calculate the values at each leaf node, given the node values are the asset prices
            double price;
            for (int i = 0; i <= 1000; i++)
            {
                // Leaf i has i down moves and 1000 - i up moves, so index 0 is the highest price.
                price = underlyingPrice * Math.Pow(d, i) * Math.Pow(u, 1000 - i);
                // Leaf payoffs are floored at zero and left undiscounted; the backward loop
                // discounts them.
                if (callPut == "Put")
                    value = Math.Max(TermVal(price, strikePrice, "Put"), 0.0);
                else
                    value = Math.Max(TermVal(price, strikePrice, "Call"), 0.0);
                putCallArray[i] = value;
            }

            //Here's the loop
            double p;
            // Backward induction. Each pass overwrites slots 0..i in place, and reads from j
            // and j+1.
            for (int i = 999; i >= 0; i--)
            {
                for (int j = 0; j <= i; j++)
                {
                    price = underlyingPrice * Math.Pow(d, j) * Math.Pow(u, i - j);
                    p = discount * (pu * putCallArray[j] + pd * putCallArray[j + 1]);

                    if (callPut == "Put")
                        putCallArray[j] = Math.Max(TermVal(price, strikePrice, "Put"), p);
                    else
                        putCallArray[j] = Math.Max(TermVal(price, strikePrice, "Call"), p);

                    // At i == 0 only the root, j = 0, remains, and its value is the result.
                    if (i == 0)
                    {
                        valueC = value = putCallArray[j];
                    }
                }
            }

            return valueC;
        }
        /// <summary>
        /// Coarser 200-step variant selected by the extra flag. The flag's value itself is never
        /// read.
        /// </summary>
        public double calculateBinomial(double a_sigma, double underlyingPrice, double strikePrice, double dividendRate, double riskFreeRate, double timeToMaturity, string callPut, bool a_greek)
        {
            double value;
            double valueC = 0;

            double deltaT = timeToMaturity / 200.0;

            // Step scales with sigma and the square root of deltaT.
            double u = Math.Exp(a_sigma * Math.Sqrt(deltaT));
            double d = 1.0 / u;

            double pu = (Math.Exp((riskFreeRate - dividendRate) * deltaT) - d) / (u - d);
            double pd = 1.0 - pu;

            double discount = Math.Exp(-1.0 * riskFreeRate * deltaT);

            //we initiate an array which holds the value if we let the option reach maturity and we
            //let the holder choose to exercise at that time
            double[] putCallArray = new double[201];

            //we calculate the values at each leaf node, given the node values are the asset prices
            double price;
            for (int i = 0; i <= 200; i++)
            {
                price = underlyingPrice * Math.Pow(d, i) * Math.Pow(u, 200 - i);
                if (callPut == "Put")
                    value = Math.Max(TermVal(price, strikePrice, "Put"), 0.0);
                else
                    value = Math.Max(TermVal(price, strikePrice, "Call"), 0.0);
                putCallArray[i] = value;
            }

            //Here's the loop
            double p;
            for (int i = 199; i >= 0; i--)
            {
                for (int j = 0; j <= i; j++)
                {
                    price = underlyingPrice * Math.Pow(d, j) * Math.Pow(u, i - j);
                    p = discount * (pu * putCallArray[j] + pd * putCallArray[j + 1]);

                    if (callPut == "Put")
                        putCallArray[j] = Math.Max(TermVal(price, strikePrice, "Put"), p);
                    else
                        putCallArray[j] = Math.Max(TermVal(price, strikePrice, "Call"), p);

                    if (i == 0)
                    {
                        valueC = value = putCallArray[j];
                    }
                }
            }

            return valueC;
        }
        /// <summary>
        /// Intrinsic value without a zero floor. Any label other than Put or Call returns the raw
        /// price.
        /// </summary>
        double TermVal(double a_value, double strikePrice, string callPut)
        {
            double retval = 0;

            switch (callPut)
            {
                default:
                    retval = a_value;
                    break;
                case "Put":
                    retval = strikePrice - a_value;
                    break;
                case "Call":
                    retval = a_value - strikePrice;
                    break;
            }

            return retval;
        }

        #region option of its own
        /// <summary>This calculator prices from the parameters of each call and is made for no option: null.</summary>
        public DateTime? expiryDate
        {
            get { return null; }
        }

        /// <summary>Made for no option, it has none to find the volatility of: the result is "failed".</summary>
        public StockOptionPricingValue impliedVol( decimal a_price, bool a_put )
        {
            return new StockOptionPricingValue( double.NaN );
        }
        #endregion
    }
}
