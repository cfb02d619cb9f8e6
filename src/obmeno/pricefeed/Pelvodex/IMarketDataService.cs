/*
 * Declares one lookup that returns MarketData for an exchange and code.
 */
using obmeno.pricefeed.Pelvodex;

namespace obmeno.pricefeed.Pelvodex
{
    public interface IMarketDataService
    {
        MarketData getMarketData(string a_exchange, string a_code);
    }
}
