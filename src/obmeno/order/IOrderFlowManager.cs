namespace obmeno.order
{
	/// <summary>
	/// The order flow manager of the server (MTSServiceNames.OrderFlowManager): performs the actions of the order flow (queued, executed, cancelled, rejected, amendment confirmed ...) on the orders and finds the orders of the user.
	/// </summary>
	public interface IOrderFlowManager
	{
		/// <summary>Performs the action on its order; an action that the order status does not allow throws InvalidOrderActionException.</summary>
		void performOrderAction(OrderAction a_action);

		/// <summary>As performOrderAction, and answers the order as it stands after the action.</summary>
		DSOrders performOrderActionAndReturnOrder(OrderAction a_action);

		/// <summary>The order with the exchange order number; a further column and value narrow the match when given.</summary>
		DSOrders findOrderByExchangeNoAndOtherFieldValue(string a_exch_order_no, string a_column, string a_value);

		DSOrders getUserOrderById(string a_order_id);

		DSOrders getUserOrderByNo(string a_order_no);

		void removeTradingLineCache();
	}
}
