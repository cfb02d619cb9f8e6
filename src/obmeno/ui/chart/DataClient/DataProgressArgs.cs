/*
 * Holds one progress report, a symbol plus a current count and its maximum, as public fields the
 * constructor fills in.
 */
namespace obmeno.ui.chart.DataClient
{
    public class DataProgressArgs
    {

        public int CurrentValue;
        public int MaxValue;
        public string Symbol;

        public DataProgressArgs(string Symbol,int CurrentValue, int MaxValue)
        {
            this.CurrentValue = CurrentValue;
            this.MaxValue = MaxValue;
            this.Symbol = Symbol;
        }
    }
}
