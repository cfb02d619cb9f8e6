using obmeno.order;

namespace obmeno.control
{
	/// <summary>
	/// The price spread checker of the client's screens, over the spread bands the server gives.
	/// </summary>
	public class ClientPriceSpreadChecker : PriceSpreadChecker
	{
		public ClientPriceSpreadChecker()
		{
		}
	}
}
