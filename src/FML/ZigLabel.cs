/*
 * ZigLabel derives from FormulaBase with a public double N, and Run, LongName and Description each
 * return null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
   public class ZigLabel : FormulaBase
    {
        public double N;
        /// <summary>
        /// Returns null at once, and neither DP nor N is read.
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
