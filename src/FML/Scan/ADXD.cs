/*
 * Scans bars from StartOffset (at least bar 1) up to EndOffset and returns a 0/1 array that is 1
 * where the smoothed value ADX drops below N after sitting at or above N on the bar before. Each
 * bar's high, low and the previous close give MTR, the directional values PLUS_DI and MINUS_DI,
 * and then DX. ADX folds DX in with a divisor that never goes below N-1. All working values live
 * in local arrays, so each Run starts from zeros.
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
    public class ADXD : obmeno.ui.chart.FormulaBase
    {
        /// <summary>
        /// Crossing level for ADX and the floor for its divisor; Run truncates it to int.
        /// </summary>
        public double N;
        public double M;

        public ADXD()
{
    this.NotToUse = true;
    this.ParametersXMLDoc = new XmlDocument();
    this.ParametersXMLDoc.LoadXml(@"<Parameters>
        <Parameter Name = ""N"" Type=""int"" Caption=""N"" DecimalPlace=""0""/>
        <Parameter Name = ""M"" Type=""int"" Caption=""M"" DecimalPlace=""0""/>
</Parameters>");
}

        public override FormulaPackage Run(IDataProvider DP)
        {
            int Start = System.Math.Max(DP.StartOffset, 1);
            int End = DP.EndOffset;
            int N = (int)this.N;
            int M = (int)this.M;
            // Sized to End; reads Start-1, so Start is bar 1 or later.
            double[] ADXD = new double[End];
            double[] DX = new double[End];
            double[] ADX = new double[End];
            double HD, LD, MTR;
            HD = DP.HIGH[Start] - DP.HIGH[Start - 1];
            LD = DP.LOW[Start] - DP.LOW[Start - 1];
            // MTR comes from EX.MAX over the bar's high-low span and the distances of its high and
            // its low from the previous close.
            MTR = EX.MAX(DP.HIGH[Start] - DP.LOW[Start], Math.Abs(DP.HIGH[Start] - DP.CLOSE[Start - 1]), Math.Abs(DP.LOW[Start] - DP.CLOSE[Start - 1]));
            // A zero MTR becomes 1, so the divisions below stay finite.
            MTR = MTR == 0 ? 1 : MTR;
            // At most one side can be nonzero, because each needs its move to be positive and
            // larger than the other's.
            double PLUS_DI = HD > 0 && HD > LD ? HD * 100 / MTR : 0;
            double MINUS_DI = LD > 0 && LD > HD ? LD * 100 / MTR : 0;
            double SUM = Math.Abs(PLUS_DI + MINUS_DI);
            SUM = SUM == 0 ? 0.00001 : SUM;
            // DX is therefore 100 when one side moved and 0 when neither did.
            DX[Start] = Math.Abs(PLUS_DI - MINUS_DI) / SUM * 100;
            double ADX_NMINUS1 = DP.OPEN[Start];
            double u_NMINUS1 = DP.OPEN[Start];
            for (int i = Start + 1; i < End; i++)
            {
                HD = DP.HIGH[i] - DP.HIGH[i - 1];
                // Inside the loop LD is the previous low minus the current low, so a falling low
                // gives a positive LD.
                LD = DP.LOW[i - 1] - DP.LOW[i];
                MTR = EX.MAX(DP.HIGH[i] - DP.LOW[i], Math.Abs(DP.HIGH[i] - DP.CLOSE[i - 1]), Math.Abs(DP.LOW[i] - DP.CLOSE[i - 1]));
                MTR = MTR == 0 ? 1 : MTR;
                PLUS_DI = HD > 0 && HD > LD ? HD * 100 / MTR : 0;
                MINUS_DI = LD > 0 && LD > HD ? LD * 100 / MTR : 0;
                SUM = Math.Abs(PLUS_DI + MINUS_DI);
                SUM = SUM == 0 ? 0.00001 : SUM;
                DX[i] = Math.Abs(PLUS_DI - MINUS_DI) / SUM * 100;

                // Divisor example: with N=14 and ADX[i-1]=5, the divisor is 13.
                ADX_NMINUS1 = ADX[i - 1] > N - 1 ? ADX[i - 1] : N - 1;
                u_NMINUS1 = u_NMINUS1 >= M ? u_NMINUS1 : M;
                // With divisor 13, ADX[i-1]=5 and DX[i]=100, the result is (12*5+100)/13 ≈ 12.31.
                ADX[i] = ((ADX_NMINUS1 - 1) * ADX[i - 1] + DX[i]) / ADX_NMINUS1;
                // ADX[Start] keeps its default 0 and is the previous value for bar Start+1.
                if (ADX[i] < N && ADX[i - 1] >= N)
                {
                    ADXD[i] = 1;
                }
            }

            return new FormulaPackage("ADX", ADXD);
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
