using lib.info;

namespace obmeno.service
{
	/// <summary>The client's order screen settings (system settings).</summary>
	public class ClientParams
	{
		/// <summary>The price of an order may be typed (setting SetPriceOnClick, Y by default).</summary>
		public static bool SET_PRICE_ON_CLICK
		{
			get { return ClientInfo.getSetting("SetPriceOnClick") != "N"; }
		}
	}
}
