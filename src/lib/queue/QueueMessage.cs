using System;
using lib.streaming;

namespace lib.queue
{
	/// <summary>
	/// A message of a queue of the queue manager, handed to the one distributor that took it.
	/// </summary>
	[Serializable]
	public class QueueMessage : StreamingMessage
	{
		public string queueName;
		/// <summary>The distributor the message is handed to (null while it waits in the queue).</summary>
		public string distributorId;
		public object data;

		public QueueMessage()
		{
		}

		public QueueMessage(string a_queue_name, object a_data)
		{
			queueName = a_queue_name;
			data = a_data;
		}
	}
}
