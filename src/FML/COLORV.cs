/*
 * COLORV derives from FormulaBase with no fields of its own, and Run, LongName and Description
 * each return null.
 */
using obmeno.ui.chart;
using System.Reflection.Emit;

namespace FML
{
    public class COLORV : FormulaBase
    {
        
        /// <summary>
        /// With no parameters and DP unread, every call returns null.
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
