/*
 * Marks closes that sit at or just below a running average of close, within 2% of it, and returns
 * a 0/1 series. The average starts from the first close. After each compared bar it moves toward
 * that bar's close, keeping weight (N-1)/N on the old value, whichever branch runs. Only bars
 * StartOffset to EndOffset-1 can be flagged.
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
    /// Downward counterpart of AUBB. It reuses AUBB's output name.
    /// </summary>
    public class BLBB:obmeno.ui.chart.FormulaBase
    {
        public double N;
        public BLBB()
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
            // Sized to Count, so bars outside the loop range stay 0.
            double[] BLBB = new double[DP.Count];
            // Seeded from CLOSE[0] regardless of StartOffset.
            double avg = DP.CLOSE[0];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                // Bar 0 is skipped because it is the seed itself.
                if (i == 0)
                {
                    continue;
                }
                double dev = DP.CLOSE[i] - avg;
                BLBB[i] = 0;
                // A close above the average updates it with weight (N-1)/N on the old value.
                if (dev > 0)
                {
                    avg = ((avg * (N - 1) + DP.CLOSE[i] * 1) / N);
                }
                else if (dev >= -avg * 0.02)
                {
                    // Worked case: average 100 accepts closes from 98 to 100. With N=10 and close
                    // 99, the bar is flagged and the average becomes (900+99)/10 = 99.9.
                    avg = ((avg * (N - 1) + DP.CLOSE[i] * 1) / N);
                    BLBB[i] = 1;
                }
                else
                {
                    // Closes more than 2% below the average still update it but are not flagged.
                    avg = ((avg * (N - 1) + DP.CLOSE[i] * 1) / N);
                }
            }
            return new FormulaPackage("一路向上", BLBB);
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
