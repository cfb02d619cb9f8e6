using obmeno.order;

namespace obmeno.control
{
	/// <summary>
	/// The price spread checker of the screens: the spread tables as the client reads them
	/// (PriceSpreadChecker), with no current price of its own.
	/// </summary>
	public class ClientPriceSpreadChecker : PriceSpreadChecker
	{
		public ClientPriceSpreadChecker()
			: base()
		{
		}
	}
}
