/*
 * Computes lines drawn over the price chart, namely bands, envelopes and pivot-style support and
 * resistance levels, plus one band-width ratio, each as a FormulaBase subclass. Every Run here
 * builds arrays from the provider's HIGH, LOW and CLOSE with Series helpers. It combines them
 * index by index through Series.calc over DP.Count and passes Series.package a names array whose
 * order matches the output arrays after it.
 */
using System;
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;
using System.Drawing.Design;
using System.ComponentModel;


namespace FML
{
    /// <summary>
    /// 4.价量叠加指标
    /// </summary>
    public class BBIBOLL : FormulaBase
    {
        public double N = 11;
        public double P = 2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            double[] MA3 = Series.MA(DP.CLOSE, 3), MA6 = Series.MA(DP.CLOSE, 6), MA12 = Series.MA(DP.CLOSE, 12), MA24 = Series.MA(DP.CLOSE, 24);
            // BBI is the plain mean of four Series.MA outputs of CLOSE over fixed windows 3, 6, 12
            // and 24; only the band uses the N and P fields.
            double[] BBI = Series.calc(DP.Count, i => (MA3[i] + MA6[i] + MA12[i] + MA24[i]) / 4);
            double[] STD = Series.STD(BBI, N);
            // With BBI 100, STD 1.5 and P 2 the outputs are 100, 103 and 97.
            return Series.package(DP, new string[] { "BBIBOLL", "UPR", "DWN" }, BBI, Series.calc(DP.Count, i => BBI[i] + P * STD[i]), Series.calc(DP.Count, i => BBI[i] - P * STD[i]));
        }

        public override string LongName => null;

        public override string Description => null;
    }
    public class BB : FormulaBase
    {
        public double N = 26;
        public double P = 2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            double[] MID = Series.MA(DP.CLOSE, N), STD = Series.STD(DP.CLOSE, N);
            // The middle line and the deviation share the N window, and P scales the deviation on
            // both sides, so MID 50, STD 2 and P 2 give UPPER 54 and LOWER 46.
            return Series.package(DP, new string[] { "MID", "UPPER", "LOWER" }, MID, Series.calc(DP.Count, i => MID[i] + P * STD[i]), Series.calc(DP.Count, i => MID[i] - P * STD[i]));
        }
        public override string LongName => null;

        public override string Description => null;
    }
    public class CDP : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // the previous bar's typical price and the levels a range away from it
            double[] H = Series.REF(DP.HIGH, 1), L = Series.REF(DP.LOW, 1), C = Series.REF(DP.CLOSE, 1);
            double[] CDP = Series.calc(DP.Count, i => (H[i] + L[i] + C[i]) / 3);
            // With H 110, L 90 and C 100 the outputs are CDP 100, AH 120, NH 110, NL 90 and AL 80;
            // AH and AL sit a full range H - L from CDP, while NH and NL mirror the low and high
            // about it.
            return Series.package(DP, new string[] { "CDP", "AH", "NH", "NL", "AL" }, CDP, Series.calc(DP.Count, i => CDP[i] + H[i] - L[i]),
            	Series.calc(DP.Count, i => 2 * CDP[i] - L[i]), Series.calc(DP.Count, i => 2 * CDP[i] - H[i]), Series.calc(DP.Count, i => CDP[i] - H[i] + L[i]));
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class ENV : FormulaBase
    {
        public double N = 14;
        public override FormulaPackage Run(IDataProvider DP)
        {
            double[] MA = Series.MA(DP.CLOSE, N);
            // The envelope width is fixed at 6 percent each side of the line and N only sets the
            // window, so a line value of 50 gives 53 and 47.
            return Series.package(DP, new string[] { "UPPER", "LOWER" }, Series.calc(DP.Count, i => MA[i] * 1.06), Series.calc(DP.Count, i => MA[i] * 0.94));
        }
        public override string LongName => null;

        public override string Description => null;
    }

    public class MIKE : FormulaBase
    {
        public double N = 14;
        public override FormulaPackage Run(IDataProvider DP)
        {
            double[] TYP = Series.calc(DP.Count, i => (DP.HIGH[i] + DP.LOW[i] + DP.CLOSE[i]) / 3);
            double[] HH = Series.HHV(DP.HIGH, N), LL = Series.LLV(DP.LOW, N);
            // With TYP 100, HH 110 and LL 90 the six outputs are WR 110, MR 120, SR 130, WS 90, MS
            // 80 and SS 70.
            return Series.package(DP, new string[] { "WR", "MR", "SR", "WS", "MS", "SS" }, Series.calc(DP.Count, i => 2 * TYP[i] - LL[i]),
            	Series.calc(DP.Count, i => TYP[i] + HH[i] - LL[i]), Series.calc(DP.Count, i => 2 * HH[i] - LL[i]), Series.calc(DP.Count, i => 2 * TYP[i] - HH[i]),
            	Series.calc(DP.Count, i => TYP[i] - HH[i] + LL[i]), Series.calc(DP.Count, i => 2 * LL[i] - HH[i]));
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class SR : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // pivot point of the previous bar with its first and second resistances and supports
            double[] H = Series.REF(DP.HIGH, 1), L = Series.REF(DP.LOW, 1), C = Series.REF(DP.CLOSE, 1);
            double[] PP = Series.calc(DP.Count, i => (H[i] + L[i] + C[i]) / 3);
            // These are the formulas of CDP's NH, NL, AH and AL under other names and order: H
            // 110, L 90 and C 100 give PP 100, R1 110, S1 90, R2 120 and S2 80.
            return Series.package(DP, new string[] { "PP", "R1", "S1", "R2", "S2" }, PP, Series.calc(DP.Count, i => 2 * PP[i] - L[i]), Series.calc(DP.Count, i => 2 * PP[i] - H[i]),
            	Series.calc(DP.Count, i => PP[i] + H[i] - L[i]), Series.calc(DP.Count, i => PP[i] - H[i] + L[i]));
        }
        public override string LongName => null;

        public override string Description => null;
    }
    /// <summary> 
    ///  5.窄幅通道指标
    /// </summary>
    public class BBWidth : FormulaBase
    {
        public double N = 20;
        public double P = 2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // the width of the Bollinger band (N, P) over its middle line
            double[] MID = Series.MA(DP.CLOSE, N), STD = Series.STD(DP.CLOSE, N);
            // The ratio is not scaled to percent: with STD 2, MID 100 and P 2 it is 2 * 2 * 2 /
            // 100 = 0.08, and a MID of zero makes it infinite or NaN.
            return Series.package(DP, new string[] { "BBWidth" }, Series.calc(DP.Count, i => 2 * P * STD[i] / MID[i]));
        }
        public override string LongName => null;

        public override string Description => null;
    }

    public class Keltner : FormulaBase
    {

        public double LENGTH = 20;
        public double FACTOR = 2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // the LENGTH bar average of the typical price, FACTOR average true ranges above and below
            double[] MID = Series.MA(Series.calc(DP.Count, i => (DP.HIGH[i] + DP.LOW[i] + DP.CLOSE[i]) / 3), LENGTH);
            // ATR repeats the expression of the ATR class with LENGTH in place of N; with MID 100,
            // ATR 2.5 and FACTOR 2 the bands are 105 and 95.
            double[] ATR = Series.MA(Series.TR(DP), LENGTH);
            return Series.package(DP, new string[] { "MID", "UPPER", "LOWER" }, MID, Series.calc(DP.Count, i => MID[i] + FACTOR * ATR[i]), Series.calc(DP.Count, i => MID[i] - FACTOR * ATR[i]));
        }

        public override string LongName => null;

        public override string Description => null;
    }
}
