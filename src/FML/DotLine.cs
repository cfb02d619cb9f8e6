/*
 * Defines a chart formula with one numeric setting, N; each Run call pairs this formula with a
 * newly constructed ResultList in a FormulaPackage and adds nothing to the list.
 */
namespace FML
{
    public class DotLine : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList Result = new obmeno.ui.chart.ResultList();
            return new obmeno.ui.chart.FormulaPackage(this, Result);
        }

        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }
    }
}
