/*
 * Marks with 1 each bar whose close matches a cent-rounded price derived from the previous close,
 * and with 0 otherwise. The scan runs only for start times, end times and BarType entries that
 * pass the gate at the top of Run. For each bar it also builds A from BIGU and the previous close,
 * and on one branch retries the helper C up to 20 times. Bars before StartOffset+1 stay 0.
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
    /// Flags bars whose close is 90% of the previous close, rounded to cents.
    /// </summary>
    public class GU : obmeno.ui.chart.FormulaBase
    {
        /// <summary>
        /// Exponent for BIGU = 10^P; the XML minimum is 1.
        /// </summary>
        public double P;
        public GU()
         {
             XmlDocument Doc = new XmlDocument();
             Doc.LoadXml(@"<Parameters>
        <Parameter Name = ""P"" Type=""int"" Caption=""P"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
</Parameters>");
             this.ParametersXMLDoc = Doc;
         }

        public override FormulaPackage Run(IDataProvider DP)
        {
            // int.Parse raises an exception if BarType[0] is not an integer string.
            int barType = int.Parse(BarType[0]);
            // Runs only when yyyyMMddHHmmss from index 12 is "00", i.e. the seconds are
            // zero, and the bar type is >= 10, or 1, or 4 with the end time ending 1500. Otherwise
            // it returns null.
            if (!(DP.StartDateTime.ToString("yyyyMMddHHmmss").Substring(12) == "00" && (barType >= 10 ||
                (barType == 4 && DP.EndDateTime.ToString("yyyyMMddHHmmss").Substring(10) == "1500") || barType == 1)))
            {
                // Leaving early returns null rather than an empty package.
                return null;
            }
            double[] GU = new double[DP.Count];
            // With P=1, BIGU is 10, which makes A either 20 (previous close under 51) or 12.
            double BIGU = Math.Pow(10, P);
            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            // Begins one past StartOffset because bar i reads CLOSE[i-1].
            for (int i = DP.StartOffset+1; i < DP.EndOffset; i++)
            {
                double A;
                if (DP.CLOSE[i-1]<51)
                {
                    A = 2 * BIGU;
                }
                else
                {
                    A = 1.2 * BIGU;
                }
                double B = A + 1;
                // With A at 20 or 12, B is 21 or 13, so this branch is taken; only a B below 11
                // reaches the retry loop.
                if (B >= 11)
                {
                    A = B;
                }
                else
                {
                    A = B;
                    B = C(DP.CLOSE[i - 1], A);
                    int D = 0;
                    // Each retry adds 0.2 to A and calls C again; on the 20th retry B becomes 1
                    // and the loop exits.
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
                // Compares against 90% of the previous close rounded to cents.
                if (DP.CLOSE[i] == Math.Round(0.9 * DP.CLOSE[i - 1], 2))
                {
                    // Exact double comparison: a previous close of 10.00 gives 9.00, and only a
                    // stored close of exactly 9.00 is flagged.
                    GU[i] = 1;
                }
                else
                {
                    GU[i] = 0;
                }
            }


            return new FormulaPackage("GU", GU);
        }
        /// <summary>
        /// Rounds bb to cents and computes T[3] as the distance from bb to the cent just beyond
        /// that rounded value. For example, bb 12.05 rounds to 12.05, T[2] is 12.06 and T[3] is
        /// about 0.01. When T[3] exceeds 0.0001 it returns 0; otherwise it returns aa*1.1/bb
        /// rounded to cents.
        /// </summary>
        private double C(double aa, double bb)
        {
            double[] T=new double[4];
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
                return Math.Round(aa * 100 * 1.1 / bb, 0) / 100;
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
