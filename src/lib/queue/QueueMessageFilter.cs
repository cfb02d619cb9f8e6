using System;
using lib.streaming;

namespace lib.queue
{
	/// <summary>
	/// Passes the queue messages handed to one distributor.
	/// </summary>
	[Serializable]
	public class QueueMessageFilter : StreamingFilter
	{
		private string m_distributorId;

		public QueueMessageFilter(string a_distributor_id)
		{
			m_distributorId = a_distributor_id;
		}

		public override bool filter(StreamingMessage a_message)
		{
			QueueMessage l_message = a_message as QueueMessage;
			return l_message != null && l_message.distributorId == m_distributorId;
		}
	}
}
