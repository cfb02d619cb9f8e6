/*
 * Declares further FormulaBase subclasses grouped as market indicators, in the same shape as the
 * other formula files: public double fields as tunable parameters, a Run override that takes the
 * IDataProvider and returns a FormulaPackage, and LongName and Description overrides.
 */
using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;
using System.Drawing.Design;
using System.ComponentModel;


namespace FML
{
    /// <summary>
    /// 6.市场指标
    /// </summary>
    public class ABI : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName => null;

        public override string Description => null;
    }



    public class ADL : FormulaBase
    {
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName => null;

        public override string Description => null;
    }



    public class ADR : FormulaBase
    {
        /// <summary>
        /// N is the window parameter, starting at 30 here and in BT.
        /// </summary>
        public double N = 30;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string Description => null;
        public override string LongName => null;
    }



    public class BT : FormulaBase
    {
        public double N = 30;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }
}
