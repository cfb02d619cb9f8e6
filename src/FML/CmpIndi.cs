/*
 * Defines a chart formula with two string settings, STOCKCODE and INDI; Run wraps this formula and
 * a ResultList built with the argument 1 in a FormulaPackage, adding nothing.
 */
namespace FML
{
    public class CmpIndi : obmeno.ui.chart.FormulaBase
    {
        public string STOCKCODE;
        public string INDI;


        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList result = new obmeno.ui.chart.ResultList(1);
            return new obmeno.ui.chart.FormulaPackage(this, result);
        }

        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }
        
    }
}
