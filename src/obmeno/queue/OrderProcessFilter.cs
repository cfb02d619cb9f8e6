using System;
using lib.queue;
using lib.streaming;
using obmeno.order;

namespace obmeno.queue
{
	/// <summary>
	/// Chooses, for the dealer user, the new orders of an order queue ("&lt;exchange&gt;-ORDER") that wait to be
	/// processed: queue messages holding an order that is still queuing and carries no change request.
	/// </summary>
	[Serializable]
	public class OrderProcessFilter : StreamingFilter
	{
		/// <summary>The dealer that takes the orders.</summary>
		public string userCode;

		public OrderProcessFilter(string a_user_code)
		{
			userCode = a_user_code;
		}

		public override bool filter(StreamingMessage a_message)
		{
			QueueMessage l_message = a_message as QueueMessage;
			DSOrders l_orders = l_message == null ? null : l_message.data as DSOrders;
			if (l_orders == null || l_orders.orders.Count == 0)
			{
				return false;
			}
			DSOrders.ordersRow l_order = l_orders.orders[0];
			return l_order.Iscr_action_codeNull() && !l_order.Isorder_statusNull() && l_order.order_status == OrderStatus.Queuing;
		}
	}
}
