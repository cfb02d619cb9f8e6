/*
 * Labels each bar against bands around an N-bar simple moving average of closes: 1 above the upper
 * band, -1 below the lower band and 0 between. The band half-width is P times a root-mean-square
 * deviation. That deviation takes the N closes before the bar, measured from the current bar's
 * average. Every array is sized to DP.Count and rebuilt on each Run.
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
    public class BOLL : obmeno.ui.chart.FormulaBase
    {
        /// <summary>
        /// Window length in bars; the XML default is 61.
        /// </summary>
        public double N;
        /// <summary>
        /// Band width multiplier applied to the deviation; the XML default is 2.
        /// </summary>
        public double P;

        public BOLL()
           {
               this.NotToUse = true;
               XmlDocument Doc = new XmlDocument();
               Doc.LoadXml(@"<Parameters>
                    <Parameter Name = ""N"" Type=""int"" Caption=""Periods"" ShowCaption=""N日线"" DefaultValue=""61"" ReadOnly=""false"" DecimalPlace=""0""/>
                    <Parameter Name = ""P"" Type=""int"" Caption=""BOLLWidth"" DefaultValue=""2"" ReadOnly=""false"" DecimalPlace=""0""/>
                   </Parameters>");
               this.ParametersXMLDoc = Doc;
           }

              public override FormulaPackage Run(IDataProvider DP)
        {

            int Start = DP.StartOffset;
            int End = DP.EndOffset;
            int N = (int)this.N;
            int P = (int)this.P;
            double MB = 0; ;
            double[] Data = new double[DP.Count];
            double[] UP = new double[DP.Count];
            double[] DOWN = new double[DP.Count];
            double[] MA = new double[DP.Count];
            for (int i = DP.StartOffset; i < DP.EndOffset; i++)
                {

                    // Before index N a full window is not available, so the bar's own close stands
                    // in for the average.
                    if (i <N)
                    {
                        MA[i] = DP.CLOSE[i];
                    }
                    else
                    {
                        double sum = 0;
                        // Sums N closes ending at i; for example, N=3 at i=5 adds closes 3, 4 and
                        // 5.
                        for (int j = i - N + 1; j <= i; j++)
                        {
                            sum = sum + DP.CLOSE[j];
                        }
                        MA[i] = sum / N;

                    }
                    // The variance accumulator starts at 0 and sums the squared deviations.
                    MB = 0;
                    // This window runs from i-N to i-1 and skips negative indices near the start
                    // of the data.
                    for (int j = i - N; j < i; j++)
                    {
                        if (j < 0)
                        {
                            continue;
                        }
                        MB = MB + (DP.CLOSE[j] - MA[i]) * (DP.CLOSE[j] - MA[i]);
                    }
                    // Always divides by N; for example, at i=1 with N=3 only one squared term is
                    // summed but it is still divided by 3.
                    MB = Math.Sqrt(MB / (N));
                    // Example: MA 10, MB 0.5 and P 2 give bands of 11 and 9.
                    UP[i] = MA[i] + P * MB;
                    DOWN[i] = MA[i] - P * MB;
                    // Closes exactly on a band count as inside and give 0.
                    if (DP.CLOSE[i] > UP[i])
                    {
                        Data[i] = 1;
                    }
                    else if (DP.CLOSE[i] < DOWN[i])
                    {
                        Data[i] = -1;
                    }
                    else
                    {
                        Data[i] = 0;
                    }
                }
            return new FormulaPackage("区间盘整", Data);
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
