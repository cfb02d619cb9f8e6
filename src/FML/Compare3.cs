/*
 * Defines a chart formula with one string setting, STOCKCODE; every Run call wraps this formula
 * and a newly constructed ResultList, left without entries, in a FormulaPackage.
 */
namespace FML
{
    public class Compare3 : obmeno.ui.chart.FormulaBase
    {
        public string STOCKCODE;

        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList Result = new obmeno.ui.chart.ResultList();
            return new obmeno.ui.chart.FormulaPackage(this, Result);
        }

        /// <summary>
        /// Name and description are both empty strings.
        /// </summary>
        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }
        
    }
}
