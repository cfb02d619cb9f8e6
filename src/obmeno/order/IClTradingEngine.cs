using System.Data;

namespace obmeno.order
{
	/// <summary>
	/// The trading engine of the client orders (MTSServiceNames.ClientOrderTradingEngine): the orders that clients send in, which the dealers accept and acknowledge.
	/// </summary>
	public interface IClTradingEngine
	{
		DataTable getClOrderById(string a_cacc_order_id);

		void acceptClOrder(string a_cacc_order_id);

		void acknowledgeClOrder(string a_cacc_order_id);
	}
}
