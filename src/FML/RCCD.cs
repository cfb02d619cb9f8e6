/*
 * RCCD inherits FormulaBase and declares public doubles N, N1 and N2, and Run, LongName and
 * Description each return null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class RCCD : FormulaBase
    {
        public double N;
        public double N1;
        public double N2;
        /// <summary>
        /// Null is returned without any field or DP being read.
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
