namespace lib.camp
{
	/// <summary>The side of an order, by name.</summary>
	public class OrderSide
	{
		public static readonly OrderSide BUY = new OrderSide("BUY");
		public static readonly OrderSide SELL = new OrderSide("SELL");

		public readonly string name;

		private OrderSide(string a_name)
		{
			name = a_name;
		}
	}
}
