namespace obmeno.control
{
	/// <summary>
	/// Shows the status of an order (order_status, obmeno.order.OrderStatus) as its text from the system lookup (code group ORDER_STATUS).
	/// </summary>
	public class LabelOrderStatus : LabelSysLookup
	{
		protected override string lookupCondition
		{
			get { return "ORDER_STATUS"; }
		}
	}
}
