namespace lib.app
{
	/// <summary>
	/// The application's default values (the buy / sell flags of an order).
	/// </summary>
	public class DefaultValue
	{
		public const string BUY_FLAG = "B";
		public const string SELL_FLAG = "S";
	}
}
