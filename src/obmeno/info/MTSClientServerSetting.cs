using lib.info;
using lib.util;

namespace obmeno.info
{
    /// <summary>
    /// The server side of the common client settings: quote ports and key, and the pages of the real-time quote sites.
    /// </summary>
    public class MTSClientServerSetting
    {
        public string PriceQuoteLoginTokenKey = ClientInfo.getSetting("PriceQuoteLoginTokenKey");
        public int PortQuoteDistribution = Library.toInt(ClientInfo.getSetting("PortQuoteDistribution"));
        public int PortMarketDepthQuote = Library.toInt(ClientInfo.getSetting("PortMarketDepthQuote"));
        public string TradingHourRealTimePQ = ClientInfo.getSetting("TradingHourRealTimePQ");
        /// <summary>The quote page on the web host (after MTSHostSetting.urlWeb) that frames a quote site.</summary>
        public string UrlRTQuotes = ClientInfo.getSetting("UrlRTQuotes");
        public string UrlRTQuotesAAStock = ClientInfo.getSetting("UrlRTQuotesAAStock");
        public string UrlRTQuotesFinet = ClientInfo.getSetting("UrlRTQuotesFinet");
        public string UrlRTQuotesFinet_800_600 = ClientInfo.getSetting("UrlRTQuotesFinet_800_600");
        public string UrlRTQuotesQuotePower = ClientInfo.getSetting("UrlRTQuotesQuotePower");
    }
}
