/*
 * Defines a chart formula with no settings; each Run call returns this formula paired with a newly
 * constructed ResultList inside a FormulaPackage, adding nothing to it.
 */
namespace FML
{
    public class MAIN : obmeno.ui.chart.FormulaBase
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
