namespace obmeno.service
{
	/// <summary>
	/// Names an order for an amendment: by its order id (and the id of the order it came from), or
	/// the route it goes by (market, dealer, exchange, product type).
	/// </summary>
	public class OrderRef
	{
		#region fields
		public string orderId = "";
		public string orderId2 = "";
		public string marketCode = "";
		public string dealerCode = "";
		public string exchangeCode = "";
		public string productType = "";
		#endregion

		#region public method
		public static OrderRef Create(string a_order_id)
		{
			return Create(a_order_id, "");
		}

		public static OrderRef Create(string a_order_id, string a_order_id2)
		{
			OrderRef l_ref = new OrderRef();
			l_ref.orderId = a_order_id;
			l_ref.orderId2 = a_order_id2;
			return l_ref;
		}

		/// <summary>The route of an order.</summary>
		public static OrderRef rs(string a_market_code, string a_dealer_code, string a_exchange_code, string a_product_type)
		{
			OrderRef l_ref = new OrderRef();
			l_ref.marketCode = a_market_code;
			l_ref.dealerCode = a_dealer_code;
			l_ref.exchangeCode = a_exchange_code;
			l_ref.productType = a_product_type;
			return l_ref;
		}
		#endregion
	}
}
