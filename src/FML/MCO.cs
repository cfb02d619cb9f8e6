/*
 * MCO subclasses FormulaBase with public doubles N1 and N2, and none of its overrides produces a
 * value other than null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class MCO : FormulaBase
    {
        public double N1;
        public double N2;
        /// <summary>
        /// Null comes back immediately, whether or not DP holds data.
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
