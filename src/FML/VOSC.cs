/*
 * VOSC derives from FormulaBase with public doubles SHORT and LONG, and Run, LongName and
 * Description all return null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class VOSC:FormulaBase
    {
        public double SHORT;
        public double LONG;
        /// <summary>
        /// Returns null whatever SHORT and LONG hold, even if SHORT exceeds LONG.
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
