/*
 * Marks downward crossings of an N-bar RSI of closes through the threshold LL. The seed value at
 * Start+N uses the summed gains and losses of the N bars before it. Later bars update the average
 * gain Y1 and average loss Y2 with weight 1/N. Indices below Start hold 50, and flags are written
 * from Start to EndOffset-1.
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
    public class RSII : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public double LL;
        public RSII()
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
            // Each bar in Start+1..Start+N is compared with its predecessor; a close equal to the
            // previous one adds 0 to DX.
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
            // Example: SP 2 and DX 6 give 25; if both are 0, the result is NaN.
            RSI[Start + (int)N] = SP / (SP + DX) * 100;
            double Y1 = SP / N;
            double Y2 = DX / N;
            for (int i = Start + (int)N + 1; i < End; i++)
            {
                LC = DP.CLOSE[i - 1];
                if (DP.CLOSE[i] > LC)
                {
                    Y1 = (Y1 * (N - 1) + DP.CLOSE[i] - LC) / N;
                    // A gain step leaves Y2 at (N-1)/N of its value; for N=5, Y2 0.5 becomes 0.4.
                    Y2 = Y2 / N * (N - 1);
                }
                else
                {
                    Y1 = Y1 / N * (N - 1); ;
                    // On a fall, the loss enters Y2 with weight 1/N; for N=5, Y2 0.5 and a loss of
                    // 1 give (2+1)/5 = 0.6.
                    Y2 = (Y2 * (N - 1) + LC - DP.CLOSE[i]) / N;
                }
                RSI[i] = Y1 / (Y1 + Y2) * 100;
            }
            double[] retRSI = new double[End];
            for (int i = Start; i < End; i++)
            {
                // i=0 has no previous bar and is never flagged. Bars in Start..Start+N-1 are 0, so
                // the bar after 50 padding can fire when LL is between 0 and 50.
                if (i > 0 && RSI[i] < LL && RSI[i - 1] > LL)
                {
                    // Example: LL 70, RSI 72 then 68 gives 1; a value exactly equal to LL on
                    // either bar gives 0.
                    retRSI[i] = 1;
                }
                else
                {
                    retRSI[i] = 0;
                }
            }
            return new FormulaPackage("RSI", retRSI);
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
