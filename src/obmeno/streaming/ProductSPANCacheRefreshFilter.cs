using System;

using lib.streaming;

namespace obmeno.streaming
{
    /// <summary>
    /// Takes the SPAN cache refresh messages of the logged-on site.
    /// </summary>
    [Serializable]
    public class ProductSPANCacheRefreshFilter : StreamingFilter
    {
        public ProductSPANCacheRefreshFilter()
            : base()
        {
        }

        public override bool filter(StreamingMessage a_obj)
        {
            CacheRefreshMessage l_msg = a_obj as CacheRefreshMessage;
            return l_msg != null && l_msg.cacheType == "SPAN"
                && (lib.info.AppInfo.CurrentSecuritySession == null || l_msg.site_id == lib.info.AppInfo.CurrentSecuritySession.site_id);
        }
    }
}
