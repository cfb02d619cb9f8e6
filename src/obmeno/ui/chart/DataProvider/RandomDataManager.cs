/*
 * Declares a cache-based data manager with five constructor overloads, which take an
 * ExchangeIntraday or an intraday flag with an optional MaxCount limit, plus a GetData override.
 */
namespace obmeno.ui.chart.DataProvider
{
    public class RandomDataManager : CacheDataManagerBase
    {
        private int MaxCount;

        public RandomDataManager()
        {
            
        }

        public RandomDataManager(ExchangeIntraday ei)
        {
            
        }

        public RandomDataManager(bool Intraday)
        {
            
        }

        public RandomDataManager(ExchangeIntraday ei, int MaxCount)
        {
            
        }

        public RandomDataManager(bool Intraday, int MaxCount)
        {
            
        }

        public override IDataProvider GetData(string Code, int Count)
        {
            return null;
        }
    }
}
