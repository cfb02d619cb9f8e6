using System;

namespace obmeno.order
{
	/// <summary>
	/// An action (OrderActionCode) that the order flow manager performs on an order: the order is the
	/// first row of actionOrder.orders, its executions (for Exec) the rows of actionOrder.executed_trades.
	/// </summary>
	[Serializable]
	public class OrderAction
	{
		public string actionCode;
		public DSOrders actionOrder = new DSOrders();

		/// <summary>The action order holds one empty order row, which the caller fills.</summary>
		public OrderAction()
		{
			actionOrder.orders.AddordersRow(actionOrder.orders.NewordersRow());
		}
	}
}
