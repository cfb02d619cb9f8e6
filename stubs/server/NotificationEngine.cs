// Stand-in for the back end's notification engine: it sends nothing out, it records each message
// (code, language, address, the account it is about, when) in the notifications table.
using System;
using System.Data;
using lib.data;
using lib.exception;
using lib.service;

namespace obmeno.server
{
	public class NotificationEngine : INotificationEngine
	{
		public void sendNotificationMessage(NotificationMessage a_message)
		{
			if (string.IsNullOrEmpty(a_message.destination))
			{
				throw new AppException("Error.NullValue", "=destination");
			}
			DataTable l_table = ServerData.getTable("notifications");
			lock (l_table)
			{
				l_table.Rows.Add(a_message.notify_code, a_message.notify_lang, a_message.destination, a_message.data["site_id"], a_message.data["client_acc_id"], DateTime.Now);
			}
		}
	}
}
