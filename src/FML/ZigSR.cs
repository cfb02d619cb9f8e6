/*
 * ZigSR derives from obmeno.ui.chart.FormulaBase, written fully qualified, with a public double N,
 * and all three of its overrides return null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class ZigSR :obmeno.ui.chart.FormulaBase
    {
        public double N;
        /// <summary>
        /// Returns null for any provider, without reading N.
        /// </summary>
        public override obmeno.ui.chart.FormulaPackage Run(DataProvider.IDataProvider DP)
        {
            return null;
        }
        public override string LongName
        {
            get
            {
                return null;
            }
        }

        public override string Description
        {
            get
            {
                return null;
            }
        }
    }
}
