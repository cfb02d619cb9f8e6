/*
 * Supplies a streaming message type for refreshing the cacc limit cache, and a filter for it. The
 * filter casts each message to RefreshCacheCaccLimitMessage and logs its sender. It returns true
 * early when the sender id is "CommandQueueManager"; otherwise it logs client_acc_id against the
 * message's own value and still returns true.
 */
using System;
using lib.common;
using lib.csp;
using lib.streaming;
using lib.util;
using Level = lib.common.Level;

namespace obmeno.streaming
{
    [Serializable]
    public class RefreshCacheCaccLimitMessage : CacheRefreshMessage
    {
    }
           

    [Serializable]
    public class CacheRefreshCaccLimitFilter : StreamingFilter
    {
        public String client_acc_id;

        public CacheRefreshCaccLimitFilter()
        {
            debugOut("\n--------------------------------------- CacheRefreshCaccLimitFilter ---------------------------------------\n");
        }
        private void debugOut(object a_msg, params object[] a_param) {
            Console.WriteLine("[mts.streaming.CacheRefreshCaccLimitFilter] "+a_msg, a_param);
        }

		public override bool filter(StreamingMessage a_obj)
		{
		    // The cast throws InvalidCastException for any other StreamingMessage type, before any
		    // check runs.
		    debugOut("-----------RefreshCacheCaccLimitMessage a_obj----------{0}------------",((RefreshCacheCaccLimitMessage) a_obj).getSenderModuleId());

		    if (((RefreshCacheCaccLimitMessage) a_obj).getSenderModuleId().id == "CommandQueueManager")
                return true;
		    
            debugOut("-----------RefreshCacheCaccLimitMessage a_obj----------{0}---{1}---------",client_acc_id,((RefreshCacheCaccLimitMessage) a_obj).client_acc_id);
            
            return true;
		}
    }
}
