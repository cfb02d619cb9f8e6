using System.Collections;

namespace lib.streaming.message
{
	/// <summary>The messages a socket reader took in one read, first in first out.</summary>
	public class MessageQueue
	{
		private readonly Queue m_items = new Queue();

		public int Count
		{
			get { lock (m_items) { return m_items.Count; } }
		}

		public void enqueue(object a_item)
		{
			lock (m_items)
			{
				m_items.Enqueue(a_item);
			}
		}

		/// <summary>The oldest message, taken out of the queue.</summary>
		public object dequeue()
		{
			lock (m_items)
			{
				return m_items.Dequeue();
			}
		}
	}
}
