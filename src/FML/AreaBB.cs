/*
 * Defines a chart formula with public numeric settings N and P; each Run call wraps this formula
 * and a newly constructed ResultList, with nothing added, in a FormulaPackage.
 */
namespace FML
{
    public class AreaBB : obmeno.ui.chart.FormulaBase
    {

        public double N;

        public double P;

        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList Result = new obmeno.ui.chart.ResultList();
            return new obmeno.ui.chart.FormulaPackage(this, Result);
        }

        /// <summary>
        /// Both name texts come back as empty strings, not null.
        /// </summary>
        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }

    }
}
