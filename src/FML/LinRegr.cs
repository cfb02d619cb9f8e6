/*
 * LinRegr subclasses FormulaBase with public doubles N and P, and Run, LongName and Description
 * return null in every case.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class LinRegr : FormulaBase
    {
        public double N;
        public double P;
        /// <summary>
        /// DP is not read, and neither N nor P affects the null result.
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
