namespace FML
{
    public class EMA : obmeno.ui.chart.FormulaBase
    {
        public double N;

        /// <summary>
        /// The N bar exponential average of the closes (weight 2 / (N + 1)), one line.
        /// </summary>
        public override obmeno.ui.chart.FormulaPackage Run(obmeno.ui.chart.DataProvider.IDataProvider DP)
        {
            obmeno.ui.chart.ResultList Result = new obmeno.ui.chart.ResultList();
            Result.Add(Series.package(DP, new string[] { "EMA" }, Series.EMA(DP.CLOSE, N))[0]);
            return new obmeno.ui.chart.FormulaPackage(this, Result);
        }

        /// <summary>
        /// LongName and Description both return empty strings, never null.
        /// </summary>
        public override string LongName { get { return ""; } }
        public override string Description { get { return ""; } }
    }
}
