using System;
using lib.queue;
using lib.streaming;
using obmeno.order;

namespace obmeno.queue
{
	/// <summary>
	/// Chooses, for the dealer user, the change requests of a change request queue ("&lt;exchange&gt;-CR"): queue
	/// messages holding an order with a change request (cr_action_code, e.g. Update or Cancel) to confirm or reject.
	/// </summary>
	[Serializable]
	public class OrderProcessCRFilter : StreamingFilter
	{
		/// <summary>The dealer that takes the change requests.</summary>
		public string userCode;

		public OrderProcessCRFilter(string a_user_code)
		{
			userCode = a_user_code;
		}

		public override bool filter(StreamingMessage a_message)
		{
			QueueMessage l_message = a_message as QueueMessage;
			DSOrders l_orders = l_message == null ? null : l_message.data as DSOrders;
			return l_orders != null && l_orders.orders.Count > 0 && !l_orders.orders[0].Iscr_action_codeNull();
		}
	}
}
