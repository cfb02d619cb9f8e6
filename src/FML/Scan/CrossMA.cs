/*
 * Computes three simple moving averages of closes with lengths N1, N2 and N3 and marks each bar
 * where they are strictly ordered, either MA1 > MA2 > MA3 or MA1 < MA2 < MA3. Each average is
 * recomputed from scratch for every bar by summing its window, so the cost grows with the window
 * lengths. The constructor does not set NotToUse, and the fields N1 to N3 match the XML parameter
 * names.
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
    public class CrossMA : obmeno.ui.chart.FormulaBase
    {
        public double N1;
        public double N2;
        public double N3;
        public CrossMA()
{
    this.ParametersXMLDoc = new XmlDocument();
    this.ParametersXMLDoc.LoadXml(@"<Parameters>
        <Parameter Name = ""N1"" Type=""int"" Caption=""N1"" DecimalPlace=""0""/>
        <Parameter Name = ""N2"" Type=""int"" Caption=""N2"" DecimalPlace=""0""/>
        <Parameter Name = ""N3"" Type=""int"" Caption=""N3"" DecimalPlace=""0""/>
</Parameters>");
}

        public override FormulaPackage Run(IDataProvider DP)
        {
            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            int N1 = (int)this.N1;
            int N2 = (int)this.N2;
            int N3 = (int)this.N3;
            // All four arrays are sized to DP.Count and indexed by absolute bar, so bars outside
            // StartOffset..EndOffset-1 stay 0.
            double[] CrossMA = new double[DP.Count];
            double[] MA1 = new double[DP.Count];
            double[] MA2 = new double[DP.Count];
            double[] MA3 = new double[DP.Count];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                // Below index N1 the window would reach before bar 0, so the close itself stands
                // in; the N2 and N3 blocks follow the same rule.
                if (i < N1)
                {
                    MA1[i] = DP.CLOSE[i];
                }
                else
                {
                    double sum = 0;
                    // Covers N1 closes ending at i; for example, N1=5 at i=9 sums bars 5 to 9.
                    for (int j = i - N1 + 1; j <= i; j++)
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
                    for (int j = i - N2 + 1; j <= i; j++)
                    {
                        sum = sum + DP.CLOSE[j];
                    }
                    MA2[i] = sum / N2;
                }
                if (i < N3)
                {
                    MA3[i] = DP.CLOSE[i];
                }
                else
                {
                    double sum = 0;
                    for (int j = i - N3 + 1; j <= i; j++)
                    {
                        sum = sum + DP.CLOSE[j];
                    }
                    MA3[i] = sum / N3;
                }

                // && binds tighter than ||, so this tests two complete orderings. For example, 12
                // > 11 > 10 gives 1, while 12, 10, 11 gives 0. A tie between neighbouring averages
                // fails both orderings.
                if (MA1[i] > MA2[i] && MA2[i] > MA3[i] || MA1[i] < MA2[i] && MA2[i] < MA3[i])
                {
                    CrossMA[i] = 1;
                }
                else
                {
                    CrossMA[i] = 0;
                }
            }

            return new FormulaPackage("CrossMA", CrossMA);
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
