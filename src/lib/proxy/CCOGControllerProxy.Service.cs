using System.Data;
using lib.data;
using obmeno.veltevel.ams;
using obmeno.veltevel.ccog;

namespace lib.proxy
{
	/// <summary>
	/// The other half of the order gateway controller's server stub: the inner stub that the
	/// handlers call forwards to the controller (host) of the stub that made it.
	/// </summary>
	public partial class CCOGControllerProxy
	{
		/// <summary>The server's order gateway controller that the stub serves.</summary>
		public ICCOGController host;

		private CCOGControllerProxy m_outer;

		public void setCCOGControllerProxy_setService(CCOGControllerProxy a_outer)
		{
			m_outer = a_outer;
		}

		#region gateway
		public void startOG(string a_og_code, CCOGStartupOption a_option)
		{
			m_outer.host.startOG(a_og_code, a_option);
		}

		public void stopOG(string a_og_code)
		{
			m_outer.host.stopOG(a_og_code);
		}

		public string getCrossDeviceOrderCancelOG(string a_og_code)
		{
			return m_outer.host.getCrossDeviceOrderCancelOG(a_og_code);
		}

		public DataTable findOGInfo(string a_og_code)
		{
			return m_outer.host.findOGInfo(a_og_code);
		}

		public string getDefaultMarket(string a_og)
		{
			return m_outer.host.getDefaultMarket(a_og);
		}

		public void changeCCOGInfo(string a_og_code, ParameterRow a_data)
		{
			m_outer.host.changeCCOGInfo(a_og_code, a_data);
		}
		#endregion

		#region messages
		public void sendCCOGMessage(string a_og_code, string a_market, CCOGMessage a_msg)
		{
			m_outer.host.sendCCOGMessage(a_og_code, a_market, a_msg);
		}

		public AMSMessage sendSyncCCOGMessage(string a_og_code, string a_market, CCOGMessage a_msg)
		{
			return m_outer.host.sendSyncCCOGMessage(a_og_code, a_market, a_msg);
		}

		public void traderLogin(string a_og_code, string a_trader, string a_pwd)
		{
			m_outer.host.traderLogin(a_og_code, a_trader, a_pwd);
		}

		public void traderLogout(string a_og_code, string a_trader)
		{
			m_outer.host.traderLogout(a_og_code, a_trader);
		}

		public void requestPriceFeed(string a_og_code)
		{
			m_outer.host.requestPriceFeed(a_og_code);
		}

		public void requestTradeRecovery(string a_og_code, bool a_full_recovery)
		{
			m_outer.host.requestTradeRecovery(a_og_code, a_full_recovery);
		}

		public void cancelExchangeOrder(string a_exch_order_id)
		{
			m_outer.host.cancelExchangeOrder(a_exch_order_id);
		}

		public AMSMessage crossDeviceCancelOrder(DataTable a_order)
		{
			return m_outer.host.crossDeviceCancelOrder(a_order);
		}
		#endregion

		#region market status
		public void startMarketStatusScheduler(string a_market, string a_session1_start, string a_session1_end, string a_session2_start, string a_session2_end)
		{
			m_outer.host.startMarketStatusScheduler(a_market, a_session1_start, a_session1_end, a_session2_start, a_session2_end);
		}

		public void stopMarketStatusScheduler(string a_market)
		{
			m_outer.host.stopMarketStatusScheduler(a_market);
		}

		public void forceStartTradeSession()
		{
			m_outer.host.forceStartTradeSession();
		}

		public void forceStopTradeSession()
		{
			m_outer.host.forceStopTradeSession();
		}
		#endregion
	}
}
