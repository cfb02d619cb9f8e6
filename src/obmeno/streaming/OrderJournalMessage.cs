using System;

using lib.streaming;
using obmeno.order;

namespace obmeno.streaming
{
	/// <summary>
	/// An order that the server broadcasts after it changed (placed, amended, cancelled, executed);
	/// the order journals and books pass it through their OrderJournalFilter.
	/// </summary>
	[Serializable]
	public class OrderJournalMessage : StreamingMessage
	{
		public DSOrders data;

		public OrderJournalMessage()
		{
		}

		public OrderJournalMessage(DSOrders a_data)
		{
			data = a_data;
		}
	}
}
