/*
 * Defines a chart formula with one string setting, INDI, and two numeric settings, N and M; each
 * Run call pairs this formula with a newly constructed ResultList, nothing added.
 */
namespace FML
{
    public class REF : obmeno.ui.chart.FormulaBase
    {
        public string INDI;
        public double N;

        public double M;
        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList Result = new obmeno.ui.chart.ResultList();
            return new obmeno.ui.chart.FormulaPackage(this, Result);
        }

        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }
    }
}
