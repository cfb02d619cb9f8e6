/*
 * Defines a chart formula with no settings; each Run call wraps this formula and a newly
 * constructed ResultList in a FormulaPackage, with nothing added to it.
 */
namespace FML
{
    public class PriorHLC : obmeno.ui.chart.FormulaBase
    {

        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList Result = new obmeno.ui.chart.ResultList();
            return new obmeno.ui.chart.FormulaPackage(this, Result);
        }
        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }

    }
}
