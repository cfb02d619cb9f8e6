/*
 * Computes an N-bar RSI of closes and returns the raw values rather than flags. Bars before
 * StartOffset read 50, and bars from StartOffset to StartOffset+N-1 read 0. Later bars hold the
 * average gain as a share of average gain plus average loss, scaled to 0 to 100. The first value
 * at StartOffset+N comes from summed moves, and each later bar blends in its move with weight 1/N.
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

namespace FML.Trading
{
    public class RSI : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public RSI()
{
    XmlDocument Doc = new XmlDocument();
    Doc.LoadXml(@"<Parameters>
        <Parameter Name = ""N"" Type=""int"" Caption=""参数N"" DecimalPlace=""0"" Maximum=""100"" Minimum=""1""/>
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
            // For Start=0 and N=14 this covers bars 1 to 14; a close equal to its predecessor adds
            // 0 to DX.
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
            // Example: SP 4 and DX 4 give 50. If neither sum grew, 0/0 stores NaN.
            RSI[Start + (int)N] = SP / (SP + DX) * 100;
            double Y1=SP/N,Y2=DX/N;
            for (int i = Start + (int)N + 1; i < DP.EndOffset; i++)
            {
                LC = DP.CLOSE[i - 1];
                if (DP.CLOSE[i] > LC)
                {
                    // With N=14, Y1 0.5 and a gain of 1.2 give (6.5+1.2)/14 = 0.55, while Y2
                    // decays by 13/14.
                    Y1 = (Y1 * (N - 1) + DP.CLOSE[i] - LC) / N;
                            Y2= Y2/N*(N - 1);
                    }
                else
                {
                    Y1=Y1/ N * (N - 1); ;
                            // With N=14, Y2 0.3 and a loss of 0.9 give (3.9+0.9)/14 ≈ 0.34, while
                            // Y1 decays by 13/14.
                            Y2=(Y2 * (N - 1) + LC - DP.CLOSE[i]) / N;
                }
                RSI[i] = Y1 / (Y1 + Y2) * 100;
                    }
            // Bars from EndOffset to DP.Count-1 keep the default 0.
            return new FormulaPackage("RSI", RSI);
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
