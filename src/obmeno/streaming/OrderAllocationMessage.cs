using System;

using lib.streaming;
using obmeno.order;

namespace obmeno.streaming
{
	/// <summary>
	/// The orders whose allocation the server changed; the order journals merge them into their tables.
	/// </summary>
	[Serializable]
	public class OrderAllocationMessage : StreamingMessage
	{
		public DSOrders order;

		public OrderAllocationMessage()
		{
		}

		public OrderAllocationMessage(DSOrders a_order)
		{
			order = a_order;
		}
	}
}
