/*
 * RawData overrides FormulaBase members and adds a public string DATANAME, and Run and both name
 * properties return null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class RawData : FormulaBase
    {
        public string DATANAME;
        /// <summary>
        /// DATANAME and DP are not read, and the result is always null.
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
