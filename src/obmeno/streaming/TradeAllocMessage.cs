/*
 * Streaming message carrying one trade allocation record and a site id; the constructor never sets
 * actionCode, so it stays null until assigned.
 */
using System; 
using lib.streaming;
using obmeno.order;

namespace obmeno.streaming
{
    [Serializable]
    public class TradeAllocMessage : StreamingMessage
    {
        public string actionCode;
        private string _siteId;
        public CaccTradeAllocInfo info;
        
        public TradeAllocMessage(CaccTradeAllocInfo a_info, string a_site_id) 
        {
            info = a_info;
            _siteId = a_site_id;
        }

    }
}
