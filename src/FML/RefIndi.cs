/*
 * Defines a chart formula with a string setting, INDI, and a numeric setting, N; every Run call
 * wraps this formula and a newly constructed ResultList, nothing added.
 */
namespace FML
{
    public class RefIndi : obmeno.ui.chart.FormulaBase
    {
        public string INDI;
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
