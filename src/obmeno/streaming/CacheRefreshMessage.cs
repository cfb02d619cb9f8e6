using System;

using lib.streaming;

namespace obmeno.streaming
{
    /// <summary>
    /// Tells the clients of a site that a server cache (cacheType, e.g. "SPAN") was refreshed.
    /// </summary>
    [Serializable]
    public class CacheRefreshMessage : StreamingMessage
    {
        public string site_id;
        public string cacheType;
        public string client_acc_id;
        public object data;

        public CacheRefreshMessage()
            : base()
        {
        }

        public CacheRefreshMessage(string a_site, string a_cacheType, object a_data)
            : base()
        {
            site_id = a_site;
            cacheType = a_cacheType;
            data = a_data;
        }
    }
}
