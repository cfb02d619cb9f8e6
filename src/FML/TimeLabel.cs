/*
 * Defines a chart formula with numeric settings D and T and string settings TEXT and STYLE; every
 * Run call wraps this formula and a newly constructed ResultList, nothing added.
 */
namespace FML
{
    public class TimeLabel : obmeno.ui.chart.FormulaBase
    {
        public double D;
        public double T;
        public string TEXT;
        public string STYLE;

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
