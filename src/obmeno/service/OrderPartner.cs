using System.Windows.Forms;
using lib.service;
using lib.util;
using obmeno.info;
using obmeno.order;

namespace obmeno.service
{
	/// <summary>
	/// Sends the SP order screens' order changes to the trading engine.
	/// </summary>
	public class OrderPartner
	{
		public static readonly OrderPartner inst = new OrderPartner();

		#region public method
		/// <summary>
		/// Amends order a_order to a_price, its quantity changed by a_qty_change (added to what it
		/// holds); an engine refusal is shown to the user over a_owner.
		/// </summary>
		public OrderReturnInfo sendOrderUpdate(IWin32Window a_owner, OrderRef a_order, OrderRef a_route, decimal a_price, decimal a_qty_change)
		{
			ITradingEngine l_engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			try
			{
				DSOrders l_orders = l_engine.getOrderById(a_order.orderId);
				OrderUpdateInfo l_info = new OrderUpdateInfo(MTSClientInfo.getStationOrderInputChannel());
				l_info.order_id = a_order.orderId;
				l_info.price = a_price;
				l_info.qty = l_orders.orders[0].qty + a_qty_change;
				return l_engine.updateOrder(l_info);
			}
			catch (System.Exception ex)
			{
				ClientLib.errHandle(a_owner, ex);
				return null;
			}
		}
		#endregion
	}
}
