namespace obmeno.order
{
	/// <summary>
	/// The classes of an order (column order_class).
	/// </summary>
	public class OrderClass
	{
		public const string Normal = "N";
		public const string ExecutedOrder = "E";
		public const string ExchangeTrade = "X";
	}
}
