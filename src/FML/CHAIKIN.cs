/*
 * CHAIKIN extends FormulaBase with public doubles LONG and SHORT, and its three overrides return
 * null and keep no state between calls.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class CHAIKIN : FormulaBase
    {
        public double LONG;
        public double SHORT;
        /// <summary>
        /// Returns null without reading LONG, SHORT or DP, so setting them first changes nothing
        /// here.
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
