/*
 * Compares an N1-bar and an N2-bar simple moving average of closes on each bar and returns 1 where
 * the first is below the second, -1 where it is above and 0 on a tie. Each average sums its window
 * afresh per bar, and bars whose window would start before bar 0 use their own close. Arrays have
 * length EndOffset, and bars before StartOffset stay 0.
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
    public class SVD : obmeno.ui.chart.FormulaBase
    {
        public double N1;
        public double N2;
        public SVD()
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
            double[] SVD = new double[End];
            double[] MA1 = new double[End];
            double[] MA2 = new double[End];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                // An index below N1 has too little history, so the close itself is used; MA2
                // follows the same rule with N2.
                if (i < N1)
                {
                    MA1[i] = DP.CLOSE[i];
                }
                else
                {
                    double sum = 0;
                    // Sums N1 closes ending at i; for example, N1=5 at i=9 covers bars 5 to 9.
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

                // Example: MA1 9.5 and MA2 10 give 1, while MA1 10.5 gives -1; before both windows
                // fit, both averages equal the close, so the result is 0.
                if (MA1[i] < MA2[i])
                {
                    SVD[i] = 1;
                }
                else if (MA1[i] > MA2[i])
                {
                    SVD[i] = -1;
                }
                else
                {
                    SVD[i] = 0;
                }
            }

            return new FormulaPackage("SVD", SVD);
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
