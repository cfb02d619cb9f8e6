using lib.service;
using obmeno.info;
using obmeno.order;

namespace obmeno.dde.clients
{
	/// <summary>The link through which an order screen approves orders that wait for approval.</summary>
	public class AXClient
	{
		private static readonly AXClient s_instance = new AXClient();

		public static AXClient getInstance()
		{
			return s_instance;
		}

		/// <summary>Approves order a_order_id at the trading engine.</summary>
		public void approveOrder(string a_order_id)
		{
			OrderApprovalInfo l_info = new OrderApprovalInfo();
			l_info.order_id = a_order_id;
			((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).approveOrder(l_info);
		}
	}
}
