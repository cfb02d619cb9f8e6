/*
 * Builds MACD from two exponential averages of closes and marks sign changes of its histogram: 1
 * when it turns from positive to negative, 2 when it turns from negative to positive, and 0
 * otherwise. The averages run from bar 0 up to EndOffset, so their values at StartOffset include
 * the earlier history. Flags are written only from StartOffset on. The three lists grow by one
 * entry per bar, so list index and bar index stay equal.
 */
using System;
using System.Collections.Generic;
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
    public class MACD : obmeno.ui.chart.FormulaBase
    {
        public double LONG;
        public double SHORT;
        public double M;

        public MACD()
{
    this.NotToUse = true;
    XmlDocument Doc = new XmlDocument();
    Doc.LoadXml(@"<Parameters>
<Parameter Name = ""LONG"" Type=""int"" Caption=""长周期"" DecimalPlace=""0""/>
<Parameter Name = ""SHORT"" Type=""int"" Caption=""短周期"" DecimalPlace=""0""/>
<Parameter Name = ""M"" Type=""int"" Caption=""M"" DecimalPlace=""0""/>
</Parameters>");
    this.ParametersXMLDoc = Doc;
}

        public override FormulaPackage Run(IDataProvider DP)
        {
            // SHORT feeds N1 and LONG feeds N2. Below, DIFF is short-EMA minus long-EMA.
            int N1 = (int)SHORT;
            int N2 = (int)LONG;
            int N3 = (int)M;
            List<double> L_DIFF = new List<double>();
            List<double> L_DEA = new List<double>();
            List<double> L_MACD = new List<double>();
            double[] MACD = new double[DP.Count];
            double N1last, N2last;
            // Both branches read CLOSE[0], since with StartOffset 0 the first branch reads bar 0
            // too.
            if (DP.StartOffset == 0)
            {
                N1last = DP.CLOSE[DP.StartOffset];
                N2last = DP.CLOSE[DP.StartOffset];
            }
            else
            {
                // The EMAs are warmed up from the first bar so the lists stay indexed by bar.
                N1last = DP.CLOSE[0];
                N2last = DP.CLOSE[0];
            }

            //生成DIFF(MACD)和DEA
            for (int i = 0; i < DP.EndOffset; i++)
            {
                // Exponential step with weight 2/(N1+1): N1=12, previous 10 and close 13 give
                // (26+110)/13 ≈ 10.46.
                N1last = (DP.CLOSE[i] * 2.0 + N1last * (N1 - 1)) / (N1 + 1);
                N2last = (DP.CLOSE[i] * 2.0 + N2last * (N2 - 1)) / (N2 + 1);
                L_DIFF.Add(N1last - N2last);
                // The lists are indexed by absolute bar i, which lines up because the loop
                // starts at bar 0.
                if (i == 0)
                {
                    L_DEA.Add(L_DIFF[i]);
                }
                else
                {
                    // Smooths DIFF with weight 2/(N3+1); bar 0 copies DIFF, so its histogram is 0.
                    L_DEA.Add((L_DIFF[i] * 2.0 + L_DEA[i - 1] * (N3 - 1)) / (N3 + 1));
                }
                L_MACD.Add(2 * (L_DIFF[i] - L_DEA[i]));
                MACD[i] = 0;
                // i > 0 protects the read of L_MACD[i-1]. Both tests are strict, so a histogram of
                // exactly 0 on either bar sets no flag.
                if (i > 0 && i >= DP.StartOffset)
                {
                    if (L_MACD[i] < 0 && L_MACD[i - 1] > 0)
                    {
                        MACD[i] = 1;
                    }
                    else if (L_MACD[i] > 0 && L_MACD[i - 1] < 0)
                    {
                        MACD[i] = 2;
                    }
                }
            }

            return new FormulaPackage("MACD", MACD);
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
