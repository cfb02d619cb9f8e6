/*
 * Returns, for each bar from StartOffset (at least bar 1) up to EndOffset, its close divided by
 * the previous close; for example, 10.2 over 10 gives 1.02. Bar 0 and bars outside the range stay
 * 0.
 */
using obmeno.ui.chart;
using obmeno.ui.chart.GDIPlus;
using obmeno.ui.chart.DataProvider;
using obmeno.ui;
using obmeno.ui.chart.DataProvider.StockDat;
using lib.common;
using System.Windows.Forms;
using obmeno.common;

namespace FML.Scan
{
    public class UP : obmeno.ui.chart.FormulaBase
    {
        public UP()
{
    this.NotToUse = true;
}
        public override FormulaPackage Run(IDataProvider DP)
        {
            // int.Parse throws when BarType[0] does not hold an integer.
            int barType = int.Parse(BarType[0]);
            double[] ret = new double[DP.Count];
            for (int i = System.Math.Max(DP.StartOffset, 1); i < DP.EndOffset; i++)
            {
                // Reads CLOSE[i-1], so the loop starts at index 1 or later. A zero previous close gives
                // infinity or NaN.
                ret[i] = DP.CLOSE[i] / DP.CLOSE[i - 1];
            }
            return new FormulaPackage("UP", ret);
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
