/*
 * Compares an N1-bar and an N2-bar simple moving average of closes on each bar and returns 1 where
 * the first is above the second, -1 where it is below and 0 when they are equal. Averages are
 * recomputed from full window sums for each bar, and the bar's own close stands in until a window
 * fits. Output and working arrays are sized to EndOffset.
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
    public class SVG : obmeno.ui.chart.FormulaBase
    {
        public double N1;
        public double N2;
        public SVG()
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
            double[] SVG = new double[End];
            double[] MA1 = new double[End];
            double[] MA2 = new double[End];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                // With fewer than N1 earlier bars available, the close itself serves as MA1; the
                // N2 block does the same.
                if (i < N1)
                {
                    MA1[i] = DP.CLOSE[i];
                }
                else
                {
                    double sum = 0;
                    // Adds the N1 closes up to bar i; for example, N1=3 at i=4 covers bars 2 to 4.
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

                // Example: MA1 10.4 and MA2 10.1 give 1. Before either window fits, both values
                // are the close and the result is 0.
                if (MA1[i] > MA2[i])
                {
                    SVG[i] = 1;
                }
                else if (MA1[i] < MA2[i])
                {
                    SVG[i] = -1;
                }
                else
                {
                    SVG[i] = 0;
                }
            }

            return new FormulaPackage("SVG", SVG);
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
