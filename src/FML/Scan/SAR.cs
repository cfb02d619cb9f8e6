/*
 * Computes a parabolic stop-and-reverse series from highs and lows. The first N bars from
 * StartOffset seed it. When the window's first close is at or above its last, TREND 1 starts at
 * the window's lowest low with EP at its highest high; otherwise TREND 0 starts at the highest
 * high with EP at the lowest low. Each later bar moves SAR toward EP by AFT, reverses when the
 * bar's low or high crosses it, and otherwise clamps it against the two previous bars. The step
 * 0.02 and cap 0.2 are locals in Run.
 */
using System;
using obmeno.ui.chart;
using obmeno.ui.chart.GDIPlus;
using obmeno.ui.chart.DataProvider;
using obmeno.ui;
using System.Xml;
using obmeno.ui.chart.DataProvider.StockDat;
using lib.common;
using System.Windows.Forms;
using obmeno.common;

namespace FML.Scan
{
    public class SAR : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public double STEP;
        public double MAXP;
        public SAR()
{
    this.NotToUse = true;
    XmlDocument Doc = new XmlDocument();
    Doc.LoadXml(@"<Parameters>
    <Parameter Name = ""N"" Type=""int"" Caption=""N"" DecimalPlace=""0""/>
    <Parameter Name = ""STEP"" Type=""double"" Caption=""递增值"" DecimalPlace=""2""/>
    <Parameter Name = ""MAXP"" Type=""double"" Caption=""最大值"" DecimalPlace=""2""/>
</Parameters>");
    this.ParametersXMLDoc = Doc;
    this.ExplainScreen = ExplainScreenEnum.MainBar;
}

        public override FormulaPackage Run(IDataProvider DP)
        {
            // int.Parse throws if BarType[0] is not an integer string.
            int barType = int.Parse(BarType[0]);
            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            // N-1 serves as an offset from StartOffset for both the seed and the loop.
            int N1 = (int)this.N;
            double[] SAR = new double[DP.Count];
            double AFT, AF0, EP, HIGH0, HIGH1, LOW0, LOW1, SAR0, SAR1, TREND;
            double STEP = 0.02;
            double MAXP = 0.2;
            // After the decrement, Start+N1 is the last bar of the N-bar seed window; for example,
            // N=4 and Start=10 give bars 10 to 13.
            N1 -= 1;
            var THIGH = DP.HIGH.Max(Start,Start + N1);
            var TLOW = DP.LOW.Min(Start,Start + N1);
            if (DP.CLOSE[Start] >=DP.CLOSE[Start + N1])
            {
                SAR[Start + N1] = TLOW;
                TREND = 1;
                EP = THIGH;
            }
            else
            {
                SAR[Start + N1] = THIGH;
                TREND = 0;
                EP = TLOW;
            }
            AFT = STEP;
            // Each pass reads bars i-1 and i-2, so StartOffset+N1+1 must be at least 2.
            for (int i = DP.StartOffset + N1 + 1; i < DP.EndOffset; i++)
            {
                SAR0 = SAR[i - 1];
                // SAR moves the fraction AFT of the gap toward EP: SAR0 10, EP 12 and AFT 0.02
                // give 10.04.
                SAR1 = SAR0 + AFT * (EP - SAR0);
                HIGH0 = DP.HIGH[i-1];
                HIGH1 = DP.HIGH[i-2];
                LOW0 = DP.LOW[i-1];
                LOW1 = DP.LOW[i-2];
                // A TREND-1 value above this bar's low, or a TREND-0 value below its high,
                // triggers a reversal.
                if ((TREND == 1 && (SAR1 > DP.LOW[i])) || (TREND == 0 && (SAR1 < DP.HIGH[i])))
                {
                    SAR[i] = EP;//反向
                    TREND = (TREND+1) % 2;
                    // On reversal AFT goes back to STEP, and EP restarts at this bar's low (new
                    // TREND 0) or high (new TREND 1).
                    AFT = STEP; EP = TREND == 0 ? DP.LOW[i] : DP.HIGH[i];
                }
                else
                {
                    if (TREND == 1)
                    {
                        double m;
                        if (LOW1>LOW0)
                        {
                            m = LOW0;
                        }
                        else
                        {
                            m = LOW1;
                        }
                        // In TREND 1, SAR is capped at the lower of the two previous lows.
                        SAR[i] = SAR1 > m ? m : SAR1 ;
                        if (HIGH0>EP)
                        {
                            EP = HIGH0;
                            // AFT grows by STEP on each new extreme, up to MAXP: 0.18 becomes 0.2
                            // and then stays there.
                            AF0 = (AFT + STEP) >= MAXP ? MAXP : (AFT + STEP);
                            AFT = AF0;
                        }
                    }
                    else
                    {
                        double m;
                        if (HIGH1 < HIGH0)
                        {
                            m = HIGH0;
                        }
                        else
                        {
                            m = HIGH1;
                        }
                        // In TREND 0, SAR is kept at or above the higher of the two previous
                        // highs.
                        SAR[i] = ((SAR1 < m) ? m : SAR1);
                        if (LOW0 < EP)
                        {
                            EP = LOW0;
                            AF0 = (AFT + STEP) >= MAXP ? MAXP : (AFT + STEP);
                            AFT = AF0;
                        }
                    }
                }
            }
            return new FormulaPackage("SAR", SAR);
        }

        public override string LongName
        {
            get
            {
                return "";
            }
        }

        public override string Description
        {
            get
            {
                return "";
            }
        }
    }
}
