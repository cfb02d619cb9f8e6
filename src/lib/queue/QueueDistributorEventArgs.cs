using System;

namespace lib.queue
{
	/// <summary>
	/// The queue message that a distributor took.
	/// </summary>
	public class QueueDistributorEventArgs : EventArgs
	{
		public QueueMessage message;

		public QueueDistributorEventArgs(QueueMessage a_message)
		{
			message = a_message;
		}
	}
}
