using lib.info;
using lib.util;

namespace obmeno.info
{
    /// <summary>
    /// Settings common to all clients: the server's ports and keys, and the web host.
    /// </summary>
    public class MTSCommonClientSetting
    {
        public MTSServerSetting ServerSetting = new MTSServerSetting();
        public MTSHostSetting HostInfo = new MTSHostSetting();

        public class MTSServerSetting
        {
            public string PriceQuoteLoginTokenKey = ClientInfo.getSetting("PriceQuoteLoginTokenKey");
            public int PortQuoteDistribution = Library.toInt(ClientInfo.getSetting("PortQuoteDistribution"));
            public int PortMarketDepthQuote = Library.toInt(ClientInfo.getSetting("PortMarketDepthQuote"));
            public string TradingHourRealTimePQ = ClientInfo.getSetting("TradingHourRealTimePQ");
        }

        public class MTSHostSetting
        {
            public string urlWeb = ClientInfo.getSetting("UrlWeb");
        }
    }
}
