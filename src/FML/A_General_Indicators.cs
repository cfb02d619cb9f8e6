/*
 * Computes momentum, volatility and volume indicators, one FormulaBase subclass each, whose public
 * double fields hold tuning values such as window lengths. A Run that computes reads the
 * provider's HIGH, LOW and CLOSE arrays and derives intermediate arrays through Series helpers. It
 * then combines them index by index with Series.calc over DP.Count and hands Series.package a
 * names array followed by the output arrays in the same order. All arithmetic is in double, so a
 * zero denominator gives NaN or an infinity in that entry instead of an exception.
 */
using System;
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;
using obmeno.ui.chart.DataProvider.StockDat;
using System.Drawing.Design;
using System.ComponentModel;


namespace FML
{
    /// <summary>
    /// 1.势能指标
    /// </summary>
    public class VRSI : FormulaBase
    {
        public double N = 20;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName => null;

        public override string Description => null;
    }

    public class WR : FormulaBase
    {
        public double N = 20;
        public override FormulaPackage Run(IDataProvider DP)
        {
            double[] HH = Series.HHV(DP.HIGH, N), LL = Series.LLV(DP.LOW, N);
            // Each value is (HH - close) / (HH - LL) * 100, so a close at HH gives 0 and one at LL
            // gives 100; with HH 110, LL 90 and close 105 it is 5 / 20 * 100 = 25. When HH equals
            // LL the denominator is zero and the entry is NaN or infinite.
            return Series.package(DP, new string[] { "WR" }, Series.calc(DP.Count, i => (HH[i] - DP.CLOSE[i]) / (HH[i] - LL[i]) * 100));
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class SO : FormulaBase
    {
        public double N1 = 10;
        public double N2 = 20;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // stochastic oscillator: %K over N1 bars and its N2 bar average %D
            double[] K = Series.RSV(DP, N1);
            // The same K array is both the first output and the input to the N2 window, so N2
            // smooths K itself rather than the prices.
            return Series.package(DP, new string[] { "K", "D" }, K, Series.MA(K, N2));
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class MFI : FormulaBase
    {
        public double N = 20;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class StochRSI : FormulaBase
    {
        public double N = 20;
        public override FormulaPackage Run(IDataProvider DP)
        {
            double[] RSI = Series.RSI(DP.CLOSE, N);
            // Both extremes come from the RSI array, not from prices, and reuse N, so one field
            // sets both the RSI period and the look-back of the stochastic step.
            double[] HH = Series.HHV(RSI, N), LL = Series.LLV(RSI, N);
            // With RSI 60, LL 40 and HH 80 the value is 20 / 40 * 100 = 50.
            return Series.package(DP, new string[] { "StochRSI" }, Series.calc(DP.Count, i => (RSI[i] - LL[i]) / (HH[i] - LL[i]) * 100));
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class EOM : FormulaBase
    {
        public double N = 14;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class PSY : FormulaBase
    {
        public double N = 12;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // The first bar has no previous close, so it is NaN rather than 0; later bars score 1
            // only for a strictly higher close, so an unchanged close counts as 0.
            double[] UP = Series.calc(DP.Count, i => i == 0 ? double.NaN : (DP.CLOSE[i] > DP.CLOSE[i - 1] ? 1 : 0));
            double[] COUNT = Series.SUM(UP, N);
            // COUNT is divided by N itself, so with N 12 and six rising closes in the sum the
            // value is 6 / 12 * 100 = 50.
            return Series.package(DP, new string[] { "PSY" }, Series.calc(DP.Count, i => COUNT[i] / N * 100));
        }
        public override string LongName => null;

        public override string Description => null;
    }

    public class VR : FormulaBase
    {
        public double N = 26;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    /// <summary>
    /// 2.波动指标
    /// </summary>
    public class ATR : FormulaBase
    {
        public double N = 20;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return Series.package(DP, new string[] { "ATR" }, Series.MA(Series.TR(DP), N));
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class VOLATI : FormulaBase
    {
        public double N = 20;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // Chaikin volatility: the change of the N bar average of the high-low range over N bars, in percent
            double[] EC = Series.EMA(Series.calc(DP.Count, i => DP.HIGH[i] - DP.LOW[i]), N);
            double[] REF = Series.REF(EC, N);
            // With EC 12 and REF 10 the value is (12 - 10) / 10 * 100 = 20; a REF of zero makes
            // the entry infinite or NaN.
            return Series.package(DP, new string[] { "VOLATI" }, Series.calc(DP.Count, i => (EC[i] - REF[i]) / REF[i] * 100));
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class Aroon : FormulaBase
    {
        public double N = 25;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // bars since the highest high and the lowest low of the last N + 1 bars
            int n = (int)N;
            // Array.LastIndexOf searches backward from i over n + 1 elements, indices i - n to i,
            // so a tie resolves to the most recent bar. With N 25 a match at i - 5 gives (25 - 5)
            // / 25 * 100 = 80, a match at i gives 100, and one at i - 25 gives 0. Bars before
            // index n are NaN because the window would start below 0.
            double[] UP = Series.calc(DP.Count, i => i < n ? double.NaN : (N - (i - Array.LastIndexOf(DP.HIGH, DP.HIGH.Max(i - n, i), i, n + 1))) / N * 100);
            // The same scoring applied to LOW, locating the latest bar in the window that holds
            // the value DP.LOW.Min returns.
            double[] DOWN = Series.calc(DP.Count, i => i < n ? double.NaN : (N - (i - Array.LastIndexOf(DP.LOW, DP.LOW.Min(i - n, i), i, n + 1))) / N * 100);
            return Series.package(DP, new string[] { "AroonUp", "AroonDown" }, UP, DOWN);
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class HV : FormulaBase
    {
        public double N = 20;
        public double T = 252;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // standard deviation of the daily log returns over N bars, over T bars a year, in percent
            double[] RET = Series.calc(DP.Count, i => i > 0 ? Math.Log(DP.CLOSE[i] / DP.CLOSE[i - 1]) : double.NaN);
            // RET starts with NaN at index 0, which has no previous close; a zero or negative
            // close ratio makes Math.Log return NaN or negative infinity instead of throwing.
            double[] STD = Series.STD(RET, N);
            // T is taken as the number of bars in a year: with STD 0.01 and T 252 the result is
            // 0.01 * 15.87 * 100, about 15.9.
            return Series.package(DP, new string[] { "HV" }, Series.calc(DP.Count, i => STD[i] * Math.Sqrt(T) * 100));
        }

        public override string LongName => null;

        public override string Description => null;
    }
    /// <summary>
    /// 3.成交量指标
    /// </summary>
    public class ASI : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return Series.package(DP, new string[] { "ASI" }, Series.SUM(Series.SI(DP), 0));
        }
        public override string LongName => null;

        public override string Description => null;
    }


    public class OBV : FormulaBase
    {
        public double N = 20;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class PVT : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class SOBV : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class WVAD : FormulaBase
    {
        public double N1 = 10;
        public double N2 = 20;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class NVI : FormulaBase
    {
        public double START = 1000;
        public double N1 = 255;
        public double N2 = 255;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class PVI : FormulaBase
    {
        public double START = 1000;
        public double N1 = 255;
        public double N2 = 255;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }
}
