using obmeno.ui.chart;
using obmeno.ui.chart.DataProvider;
using System.Drawing.Design;
using System.ComponentModel;


namespace FML
{
    /// <summary>
    /// 4.价量叠加指标
    /// </summary>
    public class BBIBOLL : FormulaBase
    {
        /// <summary>
        /// BBIBOLL takes a period N and a multiplier P, with defaults of 11 and 2.
        /// </summary>
        public double N = 11;
        public double P = 2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }
    public class BB : FormulaBase
    {
        /// <summary>
        /// BB takes a period N and a multiplier P, with defaults of 26 and 2.
        /// </summary>
        public double N = 26;
        public double P = 2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName => null;

        public override string Description => null;
    }
    public class CDP : FormulaBase
    {
        /// <summary>
        /// CDP declares no parameters.
        /// </summary>
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class ENV : FormulaBase
    {
        /// <summary>
        /// Period parameter for ENV. The default is 14.
        /// </summary>
        public double N = 14;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName => null;

        public override string Description => null;
    }

    public class MIKE : FormulaBase
    {
        /// <summary>
        /// Period parameter for MIKE. The default is 14.
        /// </summary>
        public double N = 14;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }

    public class SR : FormulaBase
    {
        /// <summary>
        /// SR declares no parameters.
        /// </summary>
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName => null;

        public override string Description => null;
    }
    /// <summary> 
    ///  5.窄幅通道指标
    /// </summary>
    public class BBWidth : FormulaBase
    {
        /// <summary>
        /// BBWidth takes a period and a multiplier, with defaults of 20 and 2. BB uses different
        /// defaults, so changing one class does not change the other.
        /// </summary>
        public double N = 20;
        public double P = 2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }
        public override string LongName => null;

        public override string Description => null;
    }

    public class Keltner : FormulaBase
    {

        /// <summary>
        /// Keltner names its parameters LENGTH and FACTOR instead of N and P, with defaults of 20
        /// and 2.
        /// </summary>
        public double LENGTH = 20;
        public double FACTOR = 2;
        public override FormulaPackage Run(IDataProvider DP)
        {
            return null;
        }

        public override string LongName => null;

        public override string Description => null;
    }
}
