/*
 * PR inherits FormulaBase, adding a public string STOCKCODE and a public double N, and Run,
 * LongName and Description all return null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class PR : FormulaBase
    {
        public string STOCKCODE;
        public double N;
        /// <summary>
        /// STOCKCODE may be null or empty without effect, since Run returns null without reading it
        /// or DP.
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
