/*
 * Defines a chart formula with one public numeric setting, N1; each Run call pairs this formula
 * with a newly constructed ResultList, adding nothing to it, in a FormulaPackage.
 */
namespace FML
{
    public class AreaRSI : obmeno.ui.chart.FormulaBase
    {


        public double N1;

        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList Result = new obmeno.ui.chart.ResultList();
            return new obmeno.ui.chart.FormulaPackage(this, Result);
        }
        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }

    }
}
