/*
 * Serializable cache-refresh message that adds no members to CacheRefreshMessage.
 */
using System;

namespace obmeno.streaming {
    [Serializable]
    public class RefreshAeCacheMessage : CacheRefreshMessage {
        
    }
}
