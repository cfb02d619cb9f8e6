using System;
using lib.info;
using lib.util;

namespace obmeno.info
{
    /// <summary>
    /// The client's trading information: feature switches, common settings and the caches read from the server.
    /// </summary>
    public class MTSClientInfo
    {
        public static MTSSystemFeature CurrentFeature = new MTSSystemFeature();
        public static MTSCommonClientSetting CurrentCommonClientSetting = new MTSCommonClientSetting();

        /// <summary>The lite client runs with fewer screens; set by the setting LiteVersion.</summary>
        public static bool isLiteVersion
        {
            get { return Library.toString(ClientInfo.getSetting("LiteVersion")).ToLower() == "true"; }
        }

        private static System.Collections.Hashtable s_productSPANInfoCache = new System.Collections.Hashtable();

        public static void resetProductSPANInfoCache()
        {
            lock (s_productSPANInfoCache)
            {
                s_productSPANInfoCache.Clear();
            }
        }
    }
}
