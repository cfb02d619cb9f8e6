/*
 * PVO inherits FormulaBase with three public doubles, N1, N2 and N3, and overrides Run, LongName
 * and Description to return null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class PVO:FormulaBase
    {
        public double N1;
        public double N2;
        public double N3;
        /// <summary>
        /// The three fields and DP are ignored, and every call yields null.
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
