/*
 * Flags bars whose close equals the highest close among the last N bars, the bar itself included.
 * An N of -1 widens the window to EndOffset bars, which reaches back to bar 0 for every bar in
 * range. Bars outside StartOffset..EndOffset-1 stay 0.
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
    public class NewHigh : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public NewHigh()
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
            int N =(int)this.N;
            if (N == -1)
            {
                N = End;
            }
            double[] NewHigh = new double[DP.Count];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
            {
                NewHigh[i] = 0;
                // MinValue as the seed ensures the first real close replaces it.
                double MAX = double.MinValue;
                // Negative indices are skipped, so early bars compare against fewer closes; for
                // example, N=5 at i=2 looks at bars 0 to 2.
                for (int j = i - N + 1; j <= i; j++)
                {
                    if (j < 0)
                    {
                        continue;
                    }
                    if (DP.CLOSE[j] > MAX)
                    {
                        MAX = DP.CLOSE[j];
                    }
                }
                // Ties count: a close equal to an earlier maximum is still flagged.
                if (DP.CLOSE[i] == MAX)
                {
                    NewHigh[i] = 1;
                }
            }
            return new FormulaPackage("新高", NewHigh);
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
