/*
 * Flags bars where the N1-bar simple moving average of closes is above the N2-bar average while
 * the close is below the N2-bar average. Both averages are plain sums over their windows, and the
 * bar's own close stands in until the window fits. The arrays have length EndOffset and are
 * indexed by absolute bar.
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
    public class MCD : obmeno.ui.chart.FormulaBase
    {
        public double N1;
        public double N2;
        public MCD()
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
            // Bars outside StartOffset..EndOffset-1 keep the default 0.
            double[] MCD = new double[End];
            double[] MA1 = new double[End];
            double[] MA2 = new double[End];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                // An index below N1 would start the window before bar 0, so the close is used as
                // the average; the N2 block does the same.
                if (i < N1)
                {
                    MA1[i] = DP.CLOSE[i];
                }
                else
                {
                    double sum = 0;
                    // Adds N1 closes ending at i; for example, N1=5 at i=7 covers bars 3 to 7.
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

                // Example: MA1 10.5, MA2 10.2 and close 10.0 give 1. A close equal to MA2, or
                // equal averages, gives 0.
                if (MA1[i] > MA2[i] && DP.CLOSE[i] < MA2[i])
                {
                    MCD[i] = 1;
                }
                else
                {
                    MCD[i] = 0;
                }
            }

            return new FormulaPackage("穿越均线（向下）", MCD);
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
