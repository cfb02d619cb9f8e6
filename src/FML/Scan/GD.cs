/*
 * Scans bar streams that pass a gate on the first BarType entry and the start and end timestamps;
 * a failed gate makes Run return null. For each bar after StartOffset it compares the close with
 * the previous close, setting 1 or 0. Before that test it derives A from BIGD and the previous
 * close, and on one path retries the helper C while raising A.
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
    /// <summary>
    /// Flags bars whose close is 110% of the previous close, rounded to cents.
    /// </summary>
    public class GD : obmeno.ui.chart.FormulaBase
    {
        /// <summary>
        /// Exponent for BIGD = 10^P; the XML sets a minimum of 1.
        /// </summary>
        public double P;
        public GD()
        {
            XmlDocument Doc = new XmlDocument();
            Doc.LoadXml(@"<Parameters>
        <Parameter Name = ""P"" Type=""int"" Caption=""P"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
</Parameters>");
            this.ParametersXMLDoc = Doc;
        }

        public override FormulaPackage Run(IDataProvider DP)
        {
            // int.Parse throws when BarType[0] is not an integer string.
            int barType = int.Parse(BarType[0]);
            // Substring(12) is the seconds of the start time. Substring(10) of the end time is its
            // minutes and seconds, so "1500" means minute 15, second 00.
            if (!(DP.StartDateTime.ToString("yyyyMMddHHmmss").Substring(12) == "00" && (barType >= 10 ||
                (barType == 4 && DP.EndDateTime.ToString("yyyyMMddHHmmss").Substring(10) == "1500") || barType == 1)))
            {
                return null;
            }
            double[] GD = new double[DP.Count];
            // With P=1, BIGD is 10, so A is 20 when the previous close is under 51 and 12
            // otherwise.
            double BIGD = Math.Pow(10, P);
            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            // Starts one bar past StartOffset because each bar reads the previous close; bars that
            // are not visited stay 0.
            for (int i = DP.StartOffset+1; i < DP.EndOffset; i++)
            {
                double A;
                if (DP.CLOSE[i-1]<51)
                {
                    A = 2 * BIGD;
                }
                else
                {
                    A = 1.2 * BIGD;
                }
                double B = A + 1;
                // The P=1 values give B as 21 or 13, which takes this branch; a B below 11 goes to
                // the retry path instead.
                if (B >= 11)
                {
                    A = B;
                }
                else
                {
                    A = B;
                    B = C(DP.CLOSE[i - 1], A);
                    int D = 0;
                    // Repeats while C returns 0, adding 0.2 to A on each pass; the 20th retry
                    // forces B to 1 and leaves the loop.
                    while (B == 0)
                    {
                        D++;
                        A = A + 0.2;
                        B = C(DP.CLOSE[i - 1], A);
                        if (D == 20)
                        {
                            B = 1;
                            break;
                        }
                    }
                }
                // Compares against 110% of the previous close rounded to cents.
                if (DP.CLOSE[i] == Math.Round(1.1 * DP.CLOSE[i - 1], 2))
                {
                    // This is exact double equality: a previous close of 10.00 rounds to 11.00,
                    // and only a stored close of exactly 11.00 matches.
                    GD[i] = 1;
                }
                else
                {
                    GD[i] = 0;
                }
            }


            return new FormulaPackage("GD", GD);
        }
        /// <summary>
        /// Rounds bb to two decimals, then measures in T[3] the distance from bb to the cent one
        /// step past that rounding. Example: bb 13.2 rounds to 13.2, T[2] is 13.21 and T[3] is
        /// about 0.01. If T[3] exceeds 0.0001 it returns 0; otherwise it returns aa*0.9/bb rounded
        /// to cents.
        /// </summary>
        private double C(double aa, double bb)
        {
            double[] T = new double[4];
            T[0] = bb;
            T[1] = Math.Round(bb, 2);
            if (T[1] > bb)
            {
                T[2] = T[1] - 0.01;
                T[3] = T[0] - T[2];
            }
            else
            {
                T[2] = T[1] + 0.01;
                T[3] = T[2] - T[0];
            }
            if (T[3] > 0.0001)
            {
                return 0;
            }
            else
            {
                return Math.Round(aa * 100 * 0.9 / bb, 0) / 100;
            }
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
