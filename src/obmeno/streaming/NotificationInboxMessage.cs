/*
 * Serializable streaming message pairing a notification type with the DataTable reference it was
 * given.
 */
using lib.streaming;
using System;
using System.Data;

namespace obmeno.streaming {
    [Serializable]
    public class NotificationInboxMessage : lib.streaming.StreamingMessage {
        public string notify_type;
        public DataTable data;

        public NotificationInboxMessage(
            string a_notify_type,
            DataTable a_data
        ) {
            notify_type = a_notify_type;
            data = a_data;
        }
    }
}
