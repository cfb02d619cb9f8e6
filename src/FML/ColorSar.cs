/*
 * Defines a chart formula with three numeric settings, N, STEP and MAXP; every Run call returns
 * this formula paired with a newly constructed ResultList to which nothing is added.
 */
namespace FML
{
    public class ColorSar : obmeno.ui.chart.FormulaBase
    {
        public double N;
        public double STEP;
        public double MAXP;
       

        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList Result = new obmeno.ui.chart.ResultList();
            return new obmeno.ui.chart.FormulaPackage(this, Result);
        }

        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }
    }
}
