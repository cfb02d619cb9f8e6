/*
 * Defines a chart formula with one string setting, STOCKCODE; each Run call returns this formula
 * with a newly constructed ResultList, nothing added, inside a FormulaPackage.
 */
namespace FML
{
    public class Compare2 : obmeno.ui.chart.FormulaBase
    {
        public string STOCKCODE;

        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList result = new obmeno.ui.chart.ResultList();
            return new obmeno.ui.chart.FormulaPackage(this, result);
        }
        /// <summary>
        /// Name and description are both empty strings.
        /// </summary>
        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }
        
    }
}
