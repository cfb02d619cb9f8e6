/*
 * Marks bars where a MACD histogram turns positive after a bar at or below zero. Bars below LONG
 * build DIF as an exponential average of closes with the SHORT length. Index LONG takes an average
 * of those earlier entries. From LONG+1 on, DIF continues as an exponential average with the LONG
 * length. DEA follows DIF from StartOffset with length M, the histogram is twice DIF minus DEA,
 * and flags begin at LONG+1; all arrays have length EndOffset.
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
    public class MACDU : obmeno.ui.chart.FormulaBase
    {
        public double LONG;
        public double SHORT;
        public double M;

        public MACDU()
{
    this.NotToUse = true;
    XmlDocument Doc = new XmlDocument();
    Doc.LoadXml(@"<Parameters>
<Parameter Name = ""LONG"" Type=""int"" Caption=""长周期"" DecimalPlace=""0""/>
<Parameter Name = ""SHORT"" Type=""int"" Caption=""短周期"" DecimalPlace=""0""/>
<Parameter Name = ""M"" Type=""int"" Caption=""M"" DecimalPlace=""0""/>
</Parameters>");
    this.ParametersXMLDoc = Doc;
}

        public override FormulaPackage Run(IDataProvider DP)
        {

            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            int SHORT = (int)this.SHORT;
            int LONG = (int)this.LONG;
            int M = (int)this.M;
            double[] MACDU = new double[End];
            double[] DIF = new double[End];
            double[] DEA = new double[End];
            double[] MACD = new double[End];
            // Seeded from CLOSE[0]; the warm-up loop reads DIF[i-1], so it starts at bar 1 or later.
            DIF[0] = DP.CLOSE[0];
            for (int i = System.Math.Max(Start, 1); i < End; i++)
            {
                // Leaves the warm-up at the first bar that reaches LONG; index LONG is assigned
                // below.
                if (LONG>i)
                {
                    // With SHORT=5, previous 20 and close 26 give (52+80)/6 = 22.
                    DIF[i] = (2 * DP.CLOSE[i] + DIF[i-1] * (SHORT - 1)) / (SHORT + 1);
                }
                else
                {
                    break;
                }
            }
            double mean_short = 0;
            // Sums DIF[0..LONG-1], which is LONG values, and divides by LONG below.
            for (int j = LONG - 1; j >= 0; j--)
            {
                mean_short = mean_short + DIF[j];
            }
            double divid_short;
            // Guards against LONG of 0, which would otherwise divide by zero; the value falls back
            // to 0.
            if (LONG > 0)
            {
                divid_short = mean_short / LONG;
            }
            else
            {
                divid_short = 0;
            }
            // LONG must be below End, the array length, for this write to fit.
            DIF[LONG] = divid_short;
            for (int i = LONG + 1; i < End; i++)
            {
                // With LONG=10, previous 20 and close 31 give (62+180)/11 = 22.
                DIF[i] = (2 * DP.CLOSE[i] + DIF[i - 1] * (LONG - 1)) / (LONG + 1);
            }
            // DEA begins equal to DIF at Start, which makes the histogram 0 on that bar.
            DEA[Start] = DIF[Start];
            for (int i = Start+1; i < End; i++)
            {
                // DEA blends the current DIF with the previous DEA.
                DEA[i]  = (2 * DIF[i] + DEA[i - 1] * (M - 1)) / (M + 1);
            }
            for (int i = Start; i < End; i++)
            {
                MACD[i]  = 2 * (DIF[i] - DEA[i]);
            }
            // i starts at LONG+1, so MACD[i-1] stays in range.
            for (int i = LONG+1; i < End; i++)
            {
                // These writes run every iteration and also touch the bar before Start, when there is one.
                MACDU[Start] = 0;
                MACDU[System.Math.Max(Start - 1, 0)] = 0;
                // A previous value of exactly 0 still counts; for example, 0 followed by 0.2 gives
                // 1.
                if (MACD[i] > 0 && MACD[i - 1] <= 0)
                {
                    MACDU[i] = 1;
                }
                else
                {
                    MACDU[i] = 0;
                }
            }
            return new FormulaPackage("MACD", MACDU);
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
