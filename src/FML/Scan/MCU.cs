/*
 * Flags bars where the N1-bar simple moving average of closes is below the N2-bar average while
 * the close is above the N2-bar average. Each average sums its window from scratch per bar, and
 * bars with too little history use their own close instead. Arrays have length EndOffset and
 * follow absolute bar numbering.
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
    public class MCU : obmeno.ui.chart.FormulaBase
    {
        public double N1;
        public double N2;
        public MCU()
{
    this.NotToUse = true;
    XmlDocument Doc = new XmlDocument();
    Doc.LoadXml(@"<Parameters>
        <Parameter Name = ""N1"" Type=""int"" Caption=""N1"" ReadOnly=""false"" DecimalPlace=""0""/>
        <Parameter Name = ""N2"" Type=""int"" Caption=""N2"" ReadOnly=""false"" DecimalPlace=""0""/>
    </Parameters>");
    this.ParametersXMLDoc = Doc;
}

        public override FormulaPackage Run(IDataProvider DP)
        {
            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            int N1 = (int)this.N1;
            int N2 = (int)this.N2;
            // Unvisited bars, before StartOffset, keep 0.
            double[] MCU = new double[End];
            double[] MA1 = new double[End];
            double[] MA2 = new double[End];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                // A window that would begin before bar 0 is replaced by the bar's own close; MA2
                // follows the same rule.
                if (i < N1)
                {
                    MA1[i] = DP.CLOSE[i];
                }
                else
                {
                    double sum = 0;
                    // Sums the N1 closes up to and including i; for example, N1=4 at i=6 covers
                    // bars 3 to 6.
                    for (int j = i - N1+1; j <= i; j++)
                    {
                        sum = sum + DP.CLOSE[j];
                    }
                    MA1[i] = sum / N1;
                }
                if (i < N2)
                {
                    MA2[i] = DP.CLOSE[i];
                }
                else
                {
                    double sum = 0;
                    for (int j = i - N2+1; j <= i; j++)
                    {
                        sum = sum + DP.CLOSE[j];
                    }
                    MA2[i] = sum / N2;
                }

                // Example: MA1 9.8, MA2 10.0 and close 10.3 give 1. A close equal to MA2 gives 0,
                // because both tests are strict.
                if (MA1[i] < MA2[i] && DP.CLOSE[i] > MA2[i])
                {
                    MCU[i] = 1;
                }
                else
                {
                    MCU[i] = 0;
                }
            }

            return new FormulaPackage("穿越均线（向上）", MCU);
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
