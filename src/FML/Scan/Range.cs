/*
 * Flags breakouts: a bar is marked when its close tops the highest close of an earlier window and
 * that window's high-to-low ratio exceeds 1 + N3/100. The window runs from bar i-(N1+N2+N3)+1 to
 * bar i-N1, so the N1-1 bars just before i are left out. Run returns null unless BarType[1] equals
 * "1".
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
    public class Range : obmeno.ui.chart.FormulaBase
    {
        public double N1;
        public double N2;
        public double N3;
        public Range()
{
    XmlDocument Doc = new XmlDocument();
    Doc.LoadXml(@"<Parameters>
<Parameter Name = ""N1"" Type=""int"" Caption=""N1"" ReadOnly=""false"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
<Parameter Name = ""N2"" Type=""int"" Caption=""N2"" ReadOnly=""false"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
<Parameter Name = ""N3"" Type=""int"" Caption=""N3"" ReadOnly=""false"" DecimalPlace=""0"" Minimum=""1"" IncValue=""1""/>
</Parameters>");
    this.ParametersXMLDoc = Doc;
}

        public override FormulaPackage Run(IDataProvider DP)
        {
            // The comparison is on the string, so a value such as "01" also returns null.
            if (!BarType[1].Equals("1"))
            {
                return null;
            }

            double[] ret = new double[DP.Count];

            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                    // With MAX at 0 and MIN at the largest double, a window made only of negative
                    // indices gives a ratio of 0 and no flag.
                    double MAX = 0, MIN = Double.MaxValue;
                    // Example: N1=3, N2=5, N3=10 at i=30 scans bars 13 to 27, which is N2+N3
                    // closes.
                    for (int j = i - (int)(N1 + N2 + N3)+1; j <= i - N1; j++)
                    {
                        if (j < 0)
                        {
                            continue;
                        }
                        if (MAX < DP.CLOSE[j])
                        {
                            MAX = DP.CLOSE[j];
                        }
                        if (DP.CLOSE[j] < MIN)
                        {
                            MIN = DP.CLOSE[j];
                        }
                    }
                    // N3 is a double, so N3/100 is not truncated: N3=5 gives 1.05, and MAX 21 with
                    // MIN 19 gives about 1.105, which passes.
                    if (MAX / MIN > (1.0 + N3 / 100) && DP.CLOSE[i] > MAX)
                    {
                                // Bars that are not breakouts keep the default 0.
                                ret[i] = 1;
                    }
    }

            return new FormulaPackage("区间盘整", ret);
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
