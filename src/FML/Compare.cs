/*
 * Defines a chart formula with one string setting, STOCKCODE; each Run call pairs this formula
 * with a newly constructed ResultList in a FormulaPackage, adding nothing.
 */
namespace FML
{
    public class Compare : obmeno.ui.chart.FormulaBase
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
