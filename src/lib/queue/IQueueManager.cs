using lib.streaming;

namespace lib.queue
{
	/// <summary>
	/// A queue manager of the server (e.g. MTSServiceNames.OrderQueueManager): keeps named queues of messages and
	/// hands each message to one distributor (QueueDistributor) that is ready for the queue and whose filter passes
	/// it, sending it as a QueueMessage on the streaming socket.
	/// </summary>
	public interface IQueueManager
	{
		/// <summary>Names the queue that the distributor takes its messages from, and the filter they must pass.</summary>
		void setDistributionFilter(string a_distributor_id, string a_queue_name, StreamingFilter a_filter);

		/// <summary>Ready: the next message of the distributor's queue that its filter passes is handed to it (one
		/// message per call). Not ready: the distributor takes no more messages.</summary>
		void setReady(string a_distributor_id, bool a_ready);
	}
}
