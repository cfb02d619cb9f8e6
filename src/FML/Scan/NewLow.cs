/*
 * Flags bars whose close equals the lowest close among the last N bars including itself. An N of
 * -1 is replaced by EndOffset, so the window then reaches back to bar 0. Bars outside
 * StartOffset..EndOffset-1 keep 0.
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
    public class NewLow : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public NewLow()
{
    XmlDocument Doc = new XmlDocument();
    Doc.LoadXml(@"<Parameters>
        <Parameter Name = ""N"" Type=""int"" Caption=""时间长短"" ReadOnly=""false"" DecimalPlace=""0""/>
</Parameters>");
    this.ParametersXMLDoc = Doc;
}

        public override FormulaPackage Run(IDataProvider DP)
        {

            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            int N = (int)this.N;
            double[] NewLow = new double[DP.Count];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                NewLow[i] = 0;
                // MaxValue as the seed ensures the first real close is lower and replaces it.
                double MIN = double.MaxValue;
                // The check runs inside the loop, but after the first replacement N holds End and
                // the test no longer matches.
                if (N == -1)
                {
                    N = End;
                }
                // Negative indices are skipped near the start; for example, N=10 at i=3 compares
                // bars 0 to 3.
                for (int j = i - N + 1; j <= i; j++)
                {
                    if (j < 0)
                    {
                        continue;
                    }
                    if (DP.CLOSE[j] < MIN)
                    {
                        MIN = DP.CLOSE[j];
                    }
                }
                // A close equal to an earlier low is still flagged.
                if (DP.CLOSE[i] == MIN)
                {
                    NewLow[i] = 1;
                }
            }
            return new FormulaPackage("新低", NewLow);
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
