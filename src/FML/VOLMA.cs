/*
 * VOLMA derives from FormulaBase with a single public double M1, and all three of its overrides
 * return null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class VOLMA:FormulaBase
    {
        public double M1;
        /// <summary>
        /// M1 and DP are never read, and the result is null each time.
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
