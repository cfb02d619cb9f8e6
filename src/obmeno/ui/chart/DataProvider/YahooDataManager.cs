/*
 * Extends the Yahoo CSV manager with static helpers, keyed by a code and a parameter string, for
 * realtime downloads. It adds a static stock-name lookup that returns a string array and overrides
 * GetData and SetStrings.
 */
namespace obmeno.ui.chart.DataProvider
{
    public class YahooDataManager : YahooCSVDataManager
    {
        public static string DownloadRealtimeFromYahoo(string Code, string Param)
        {
            return null;
        }

        public override IDataProvider GetData(string Code, int Count)
        {
            return null;
        }

        public static string[] GetStockName(string Code)
        {
            return null;
        }

        public override void SetStrings(CommonDataProvider cdp, string Code)
        {
            
        }

        public static string TryDownloadRealtimeFromYahoo(string Code, string Param)
        {
            return null;
        }
    }
}
