/*
 * Defines a chart formula with one string setting, INDI; each Run call returns a FormulaPackage
 * pairing this formula with a newly constructed ResultList, left without entries.
 */
namespace FML
{
    public class TradingIcon : obmeno.ui.chart.FormulaBase
    {
        public string INDI;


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
