/*
 * Scan rules that turn the bars of an IDataProvider into a per-bar signal package. The indicator
 * rules (CCIB, CCIS, SARB, SARS) copy their public parameter fields onto a new FML.CCI or FML.SAR
 * and run it. They then compare two consecutive values of its double[] result. The candlestick
 * rules read the OPEN, HIGH, LOW and CLOSE arrays directly. Every rule that computes hands
 * Series.flags a name, a look-back depth and a predicate over bar index i, and that depth equals
 * the furthest offset the predicate reads: 2 for i - 2, 1 for i - 1, 0 for single-bar tests.
 */
using System;
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;

using Dapfor.Net;
using System.Windows.Forms;

namespace FML.Scan
{
    public class CMFD : FormulaBase
    {
        public double N;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // Chaikin money flow needs the volume, which the data provider does not carry: no
            // package, as for the other rules here whose data or definition is not at hand.
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class CCIB : FormulaBase
    {
        public double N;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // CCI(N) rising through -100
            FML.CCI CCI = new FML.CCI();
            CCI.N = N;
            // The cast throws InvalidCastException if RetValue is not a double[]; V is indexed by
            // the same bar numbers as the price arrays.
            double[] V = (double[])CCI.Run(DP).RetValue;
            // The lower bound is inclusive and the upper strict. Example: -120 then -90 flags;
            // -100 then -99 flags; -105 then -100 does not, because the new value must exceed
            // -100.
            return Series.flags(DP, "CCIB", 1, i => V[i - 1] <= -100 && V[i] > -100);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class CCIS : FormulaBase
    {
        public double N;
        public override FormulaPackage Run(IDataProvider DP)
        {
            // CCI(N) falling through 100
            FML.CCI CCI = new FML.CCI();
            CCI.N = N;
            double[] V = (double[])CCI.Run(DP).RetValue;
            // This mirrors CCIB at +100. Example: 130 then 95 flags; 100 then 99.5 flags; 110 then
            // 100 does not, because the new value must be strictly below 100.
            return Series.flags(DP, "CCIS", 1, i => V[i - 1] >= 100 && V[i] < 100);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class SARB : FormulaBase
    {
        public double N;
        public double STEP;
        public double MAXP;

        public override FormulaPackage Run(IDataProvider DP)
        {
            // the close rising through the parabolic SAR (N, STEP, MAXP as FML.SAR takes them)
            FML.SAR SAR = new FML.SAR();
            // All three parameters go onto the SAR object before Run; the SAR computation reads
            // them from there, not from this rule.
            SAR.N = N;
            SAR.STEP = STEP;
            SAR.MAXP = MAXP;
            double[] V = (double[])SAR.Run(DP).RetValue;
            // The SAR must sit strictly above the previous close and strictly below the current
            // one. Example: SAR 21 with close 20, then SAR 19 with close 20.5, flags. A SAR equal
            // to either close blocks the flag.
            return Series.flags(DP, "SARB", 1, i => V[i - 1] > DP.CLOSE[i - 1] && V[i] < DP.CLOSE[i]);
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class SARS : FormulaBase
    {
        public double N;
        public double STEP;
        public double MAXP;

        public override FormulaPackage Run(IDataProvider DP)
        {
            // the close falling through the parabolic SAR (N, STEP, MAXP as FML.SAR takes them)
            FML.SAR SAR = new FML.SAR();
            SAR.N = N;
            SAR.STEP = STEP;
            SAR.MAXP = MAXP;
            double[] V = (double[])SAR.Run(DP).RetValue;
            // This is the mirror of SARB. Example: SAR 19 with close 20, then SAR 21 with close
            // 20.5, flags; equality on either bar blocks it.
            return Series.flags(DP, "SARS", 1, i => V[i - 1] < DP.CLOSE[i - 1] && V[i] > DP.CLOSE[i]);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class Fibonnaci : FormulaBase
    {
        public double N;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DownT : FormulaBase
    {
        public double N;
        public double P;
        public double M;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DTWLL : FormulaBase
    {
        public double N;
        public double M;
        public double P1;
        public double P2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DTWLS : FormulaBase
    {
        public double N;
        public double M;
        public double P1;
        public double P2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy : FormulaBase
    {
        public double N1;
        public double N2;
        public double N3;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy2 : FormulaBase
    {
        public double MINPRICE;
        public double MAXPRICE;
        public double MINVOLUME;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy3 : FormulaBase
    {
        public double MINPRICE;
        public double MAXPRICE;
        public double MINVOLUME;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy4 : FormulaBase
    {
        public double MINPRICE;
        public double MAXPRICE;
        public double MINVOLUME;
        public double N;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }

    public class Muddy5 : FormulaBase
    {
        public double MINPRICE;
        public double MAXPRICE;
        public double MINVOLUME;
        public double N;

        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }
    public class IGLN : FormulaBase
    {
        public string INDI;
        public double N;
        public double ISLESS;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class SName : FormulaBase
    {
        public string KEY;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName
        {
            get { return null; }
        }
        public override string Description
        {
            get { return (null); }
        }
    }

    public class BullE : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // bullish engulfing: a white body covering the black body before it
            double[] O = DP.OPEN, C = DP.CLOSE;
            // The body bounds are inclusive. Example: a prior bar with O=10, C=8, then O=7.5,
            // C=10.5, flags. O=8, C=10 also flags, because both edges may touch.
            return Series.flags(DP, "BullE", 1, i => C[i - 1] < O[i - 1] && C[i] > O[i] && O[i] <= C[i - 1] && C[i] >= O[i - 1]);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class PL : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // piercing line: after a black bar, a white bar opening below its low and closing above the middle of its body
            double[] O = DP.OPEN, L = DP.LOW, C = DP.CLOSE;
            // Five tests apply: the prior bar is black, the current bar is white, it opens under
            // the prior low, and it closes strictly between the prior body's midpoint and the
            // prior open. Example: prior O=20, C=16, L=15 gives a midpoint of 18. Then O=14.5,
            // C=19 flags; C=20 fails, since it must stay below 20.
            return Series.flags(DP, "PL", 1, i => C[i - 1] < O[i - 1] && C[i] > O[i] && O[i] < L[i - 1] && C[i] > (O[i - 1] + C[i - 1]) / 2 && C[i] < O[i - 1]);
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class BullH : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // bullish harami: a white body inside the black body before it
            double[] O = DP.OPEN, C = DP.CLOSE;
            // Containment is strict on both ends. Example: prior O=10, C=6, then O=7, C=9, flags;
            // O=6 fails, because it ties the prior close.
            return Series.flags(DP, "BullH", 1, i => C[i - 1] < O[i - 1] && C[i] > O[i] && O[i] > C[i - 1] && C[i] < O[i - 1]);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class BearE : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // bearish engulfing: a black body covering the white body before it
            double[] O = DP.OPEN, C = DP.CLOSE;
            // This mirrors BullE with inclusive edges. Example: a prior bar with O=8, C=10, then
            // O=10.5, C=7.5, flags; O=10, C=8 also flags.
            return Series.flags(DP, "BearE", 1, i => C[i - 1] > O[i - 1] && C[i] < O[i] && O[i] >= C[i - 1] && C[i] <= O[i - 1]);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class BearH : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // bearish harami: a black body inside the white body before it
            double[] O = DP.OPEN, C = DP.CLOSE;
            // This mirrors BullH with strict containment. Example: prior O=6, C=10, then O=9, C=7,
            // flags; O=10 fails, because it ties the prior close.
            return Series.flags(DP, "BearH", 1, i => C[i - 1] > O[i - 1] && C[i] < O[i] && O[i] < C[i - 1] && C[i] > O[i - 1]);
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class TBC : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // three black crows: three black bars, each opening within the body before it and closing lower
            double[] O = DP.OPEN, C = DP.CLOSE;
            // Each black bar's close must be strictly lower than the one before, while its open
            // lies inside the previous body, inclusive at both ends. Example: (O, C) of (30, 27),
            // (28, 25), (26, 22) flags on the third bar; an open of 31 on the second bar fails.
            return Series.flags(DP, "TBC", 2, i => C[i - 2] < O[i - 2] && C[i - 1] < O[i - 1] && C[i] < O[i] && C[i - 1] < C[i - 2] && C[i] < C[i - 1]
                && O[i - 1] <= O[i - 2] && O[i - 1] >= C[i - 2] && O[i] <= O[i - 1] && O[i] >= C[i - 1]);
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class RTM : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class FTM : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DDoji : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // dragonfly doji: open and close at the high (within a tenth of the range), a long lower shadow
            double[] O = DP.OPEN, H = DP.HIGH, L = DP.LOW, C = DP.CLOSE;
            // The H > L test is needed because on a zero-range bar both tenth-of-range tests
            // become 0 <= 0 and would pass. Since the body and the upper shadow are each at most a
            // tenth of the range, the lower shadow is at least eight tenths of it. Example: H=10,
            // L=0 gives a limit of 1; O=9.5, C=9.8 gives a body of 0.3 and an upper shadow of 0.2,
            // so it flags.
            return Series.flags(DP, "DDoji", 0, i => H[i] > L[i] && Math.Abs(C[i] - O[i]) <= (H[i] - L[i]) / 10 && H[i] - Math.Max(O[i], C[i]) <= (H[i] - L[i]) / 10);
        }

        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class GDoji : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // gravestone doji: open and close at the low (within a tenth of the range), a long upper shadow
            double[] O = DP.OPEN, H = DP.HIGH, L = DP.LOW, C = DP.CLOSE;
            // This mirrors DDoji: the body and the lower shadow are each at most a tenth of the
            // range, so the upper shadow covers at least eight tenths. H > L excludes zero-range
            // bars. Example: H=10, L=0, O=0.2, C=0.5 flags.
            return Series.flags(DP, "GDoji", 0, i => H[i] > L[i] && Math.Abs(C[i] - O[i]) <= (H[i] - L[i]) / 10 && Math.Min(O[i], C[i]) - L[i] <= (H[i] - L[i]) / 10);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class Hammer : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // hammer after a black bar: a lower shadow at least twice the body, an upper shadow no longer than the body
            double[] O = DP.OPEN, H = DP.HIGH, L = DP.LOW, C = DP.CLOSE;
            // Only the prior bar's colour is tested; the current bar may be white or black. A zero
            // body forces the upper shadow to 0, so any bar closing and opening at its high with H
            // > L qualifies. Example: O=10, C=10.5, H=10.5, L=9 gives a body of 0.5, a lower
            // shadow of 1 and an upper shadow of 0, so it flags.
            return Series.flags(DP, "Hammer", 1, i => C[i - 1] < O[i - 1] && Math.Min(O[i], C[i]) - L[i] >= 2 * Math.Abs(C[i] - O[i])
                && H[i] - Math.Max(O[i], C[i]) <= Math.Abs(C[i] - O[i]) && H[i] > L[i]);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
    public class MDS : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // morning doji star: a black bar, a doji below its body, then a white bar closing above the middle of the first body
            double[] O = DP.OPEN, H = DP.HIGH, L = DP.LOW, C = DP.CLOSE;
            // The middle bar's doji test has no H > L guard, so a zero-range middle bar with O = C
            // passes it. The whole middle body must lie strictly under the first close. Example:
            // (20, 16), then a doji O=15, C=15.1, H=15.5, L=14.5 (body 0.1, limit 0.1), then
            // O=15.5, C=18.5, which is above the midpoint 18, flags.
            return Series.flags(DP, "MDS", 2, i => C[i - 2] < O[i - 2] && Math.Abs(C[i - 1] - O[i - 1]) <= (H[i - 1] - L[i - 1]) / 10
                && Math.Max(O[i - 1], C[i - 1]) < C[i - 2] && C[i] > O[i] && C[i] > (O[i - 2] + C[i - 2]) / 2);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class TWS : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // three white soldiers: three white bars, each opening within the body before it and closing higher
            double[] O = DP.OPEN, C = DP.CLOSE;
            // This mirrors TBC for white bars: closes rise strictly, and each open lies inside the
            // previous body, inclusive. Example: (O, C) of (20, 23), (22, 25), (24, 28) flags on
            // the third bar.
            return Series.flags(DP, "TWS", 2, i => C[i - 2] > O[i - 2] && C[i - 1] > O[i - 1] && C[i] > O[i] && C[i - 1] > C[i - 2] && C[i] > C[i - 1]
                && O[i - 1] >= O[i - 2] && O[i - 1] <= C[i - 2] && O[i] >= O[i - 1] && O[i] <= C[i - 1]);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }

    public class DCC : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            // dark cloud cover: after a white bar, a black bar opening above its high and closing below the middle of its body
            double[] O = DP.OPEN, H = DP.HIGH, C = DP.CLOSE;
            // The black bar must open strictly above the prior high and close strictly between the
            // prior open and the prior body's midpoint. Example: prior O=10, C=14, H=14.5 gives a
            // midpoint of 12. Then O=15, C=11 flags; C=10 fails, because it ties the prior open.
            return Series.flags(DP, "DCC", 1, i => C[i - 1] > O[i - 1] && C[i] < O[i] && O[i] > H[i - 1] && C[i] < (O[i - 1] + C[i - 1]) / 2 && C[i] > O[i - 1]);
        }
        public override string LongName
        {
            get { return null; }
        }

        public override string Description
        {
            get { return (null); }
        }
    }
}
