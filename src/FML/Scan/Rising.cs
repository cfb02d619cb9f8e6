/*
 * Returns, for each bar from StartOffset (at least bar 1) up to EndOffset, the ratio of its low to
 * the previous low; for example, 10.5 over 10 gives 1.05. Bar 0 and bars outside that range stay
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
    public class Rising : obmeno.ui.chart.FormulaBase
    {
        public Rising()
        {
            this.NotToUse = true;
        }
        public override FormulaPackage Run(IDataProvider DP)
        {
            // int.Parse throws when BarType[0] is not an integer string.
            int barType = int.Parse(BarType[0]);
            double[] ret = new double[DP.Count];
            for (int i = System.Math.Max(DP.StartOffset, 1); i < DP.EndOffset; i++)
            {
                // Reads LOW[i-1], so the loop starts at index 1 or later; a zero previous low yields
                // infinity or NaN.
                ret[i] = DP.LOW[i] / DP.LOW[i - 1];
            }
            return new FormulaPackage("LOW", ret);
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
