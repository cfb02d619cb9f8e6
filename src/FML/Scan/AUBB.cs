/*
 * Tracks a running average of closes and flags bars whose close lies on or above that average by
 * at most 2% of it. Before bar N the average is a halving blend that starts from CLOSE[0]. From
 * bar N on, each close first gets its flag test against the old average and then enters the
 * average with weight 1/N.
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
    public class AUBB : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public AUBB()
{
    this.NotToUse = true;
    XmlDocument Doc = new XmlDocument();
    Doc.LoadXml(@"<Parameters>
                        <Parameter Name = ""N"" Type=""int"" Caption=""参数N"" ReadOnly=""false"" DecimalPlace=""0""/>
                   </Parameters>");
    this.ParametersXMLDoc = Doc;
}

        public override FormulaPackage Run(IDataProvider DP)
        {
            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            int N = (int)this.N;
            double[] AUBB = new double[DP.Count];
            // Seeding with bar 0's close means a first pass over bar 0 blends it with itself and
            // leaves it unchanged.
            double avg = DP.CLOSE[0];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                // i<N tests the absolute bar index, so when StartOffset is N or more the warm-up
                // is skipped and the average starts straight from CLOSE[0].
                if (i<N)
                {
                    // Warm-up example: average 10 and close 12 give 11. No flag is set on these
                    // bars.
                    avg = (avg + DP.CLOSE[i])/2;
                    continue;
                }
                // dev is measured before this bar's close joins the average.
                double dev = DP.CLOSE[i] - avg;
                AUBB[i] = 0;
                if (dev < 0)
                {
                    // A close below the average uses weight (N-1)/N on the old average,
                    // like the other branches.
                    avg = ((avg * (N - 1) + DP.CLOSE[i])/ N);
                }
                else if (dev <= avg * 0.02)
                {
                    // Flag band example: an average of 50 accepts closes from 50 up to 51; with
                    // N=10 a close of 51 then moves the average to 50.1.
                    avg = ((avg * (N - 1) + DP.CLOSE[i])/ N);
                    AUBB[i] = 1;
                }
                else
                {
                    avg = (avg * (N - 1) + DP.CLOSE[i] )/ N;
                }
            }

            return new FormulaPackage("一路向上", AUBB);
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
