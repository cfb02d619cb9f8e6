namespace obmeno.ui.sp
{
	/// <summary>
	/// The columns of an order row (obmeno.order.DSOrders, table orders) under the names the SP
	/// order screens use.
	/// </summary>
	public class ordersTable
	{
		public const string ORDER_ID = "order_id";
		/// <summary>The order this one was split from or replaces; such an order keeps its price and quantity.</summary>
		public const string ORDER_ID2 = "org_order_id";
		public const string ORDER_STATUS = "order_status";
		/// <summary>The quantity after the last amendment.</summary>
		public const string AMEND_QTY = "qty";
		public const string EXEC_QTY = "exec_qty";
		public const string BS_FLAG = "bs_flag";
		public const string DEALER_CODE = "ae_code";
		public const string EXCHANGE_CODE = "exchange_code";
		public const string MARKET_CODE = "exchange_code";
		public const string PRODUCT_CODE = "product_code";
		public const string PRODUCT_TYPE = "order_class";
		public const string HOLD_RELEASE_COND = "hold_release_condition";
		/// <summary>The day the order was booked.</summary>
		public const string BO_DATE = "active_date";
		public const string DELETE_STATUS = "cr_amend_status";
		/// <summary>The good-till date.</summary>
		public const string GXD_DATE = "order_expiry_date";
		public const string ORDER_SUB_TYPE = "OrderSubType";
		public const string ORDER_TYPE = "order_type";
		public const string ORDER_VALIDITY = "order_validity";
		public const string VALIDITY_TYPE = "OrderValidType";
	}
}
