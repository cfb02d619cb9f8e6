/*
 * Computes an N-bar RSI of closes and turns it into two complementary flag arrays: RSI is 1 where
 * the value exceeds LL, and RSILL is 1 everywhere else in StartOffset..EndOffset-1. Gains and
 * losses over bars Start+1..Start+N seed the first value at Start+N. After that, each bar updates
 * the average gain Y1 and average loss Y2 with weight 1/N. Bars before Start are padded with 50.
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
    public class RSI : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public double LL;
        public RSI()
{
    this.NotToUse = true;
    XmlDocument Doc = new XmlDocument();
    Doc.LoadXml(@"<Parameters>
        <Parameter Name = ""N"" Type=""int"" Caption=""参数N"" DecimalPlace=""0"" Maximum=""100"" Minimum=""1""/>
        <Parameter Name = ""LL"" Type=""int"" Caption=""阈值"" DecimalPlace=""0"" Maximum=""100"" Minimum=""1""/>
    </Parameters>");
    this.ParametersXMLDoc = Doc;
}

        public override FormulaPackage Run(IDataProvider DP)
        {
            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            double[] RSI = new double[DP.Count];
            for (int i = 0; i < Start; i++)
            {
                RSI[i] = 50;
            }
            double LC, SP, DX;
            SP = 0;
            DX = 0;
            // With Start=0 and N=14 this covers bars 1 to 14, each against the bar before; an
            // unchanged close goes to the else branch and adds 0.
            for (int j = Start+1; j <= Start + N; j++)
            {
                LC = DP.CLOSE[j - 1];
                if (DP.CLOSE[j] > LC)
                {
                    SP = SP + DP.CLOSE[j] - LC;
                }
                else
                {
                    DX = DX + LC - DP.CLOSE[j];
                }
            }
            // Example: gains of 6 and losses of 2 give 6/8*100 = 75; if both sums are 0 the result
            // is NaN.
            RSI[Start+ (int)N] = SP / (SP + DX) * 100;
            // Y1 and Y2 start as the per-bar averages of the seed sums.
            double Y1 = SP / N;
            double Y2 = DX / N;
            for (int i = Start+ (int)N+1; i < End; i++)
            {
                LC = DP.CLOSE[i - 1];
                if (DP.CLOSE[i] > LC)
                {
                    // Gain bar with N=14: Y1 0.5 and a gain of 1.2 give (6.5+1.2)/14 = 0.55, while
                    // Y2 shrinks by 13/14.
                    Y1 = (Y1 * (N - 1) + DP.CLOSE[i] - LC) / N;
                    Y2 = Y2 / N * (N - 1);
                }
                else
                {
                    Y1 = Y1 / N * (N - 1); ;
                    Y2 = (Y2 * (N - 1) + LC - DP.CLOSE[i]) / N;
                }
                RSI[i] = Y1 / (Y1 + Y2) * 100;
            }
            double[] retRSI = new double[End];
            double[] retRSILL = new double[End];
            // Bars from Start to Start+N-1 still hold 0, so with LL at 0 or more they go to RSILL;
            // a value exactly equal to LL also goes to RSILL.
            for (int i = Start; i < End; i++)
            {
                if (RSI[i]>LL)
                {
                    retRSI[i] = 1;
                    retRSILL[i] = 0;
                }
                else
                {
                    retRSI[i] = 0;
                    retRSILL[i] = 1;
                }
            }
            FormulaPackage FP = new FormulaPackage("RSI", retRSI);
            // The complement array is attached as a second branch named RSILL.
            FP.AddBranch("RSILL", retRSILL);
            return FP;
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
