/*
 * Declares operations keyed by an OG code: start with a startup option, stop, look up info, and
 * send a CCOGMessage per OG and market. It also covers trader login and logout, price feed and
 * trade recovery requests, and exchange order cancellation. Per-market status schedulers take two
 * pairs of session start and end strings.
 */
namespace obmeno.veltevel.ccog {
    using bsmart.common;
	using System.Data;
	using lib.data;
	using mts.data;
	using obmeno.veltevel.ams;
	using obmeno.veltevel.common;

	public interface ICCOGController {
        void startOG(string a_og_code, CCOGStartupOption a_option);
        void stopOG(string a_og_code);
        string getCrossDeviceOrderCancelOG(string a_og_code);

		DataTable findOGInfo(string a_og_code);

        string getDefaultMarket(string a_og);

		/* CCOG call CBROKER related function */
		void sendCCOGMessage(string a_og_code, string a_market, CCOGMessage a_msg);
        /// <summary>
        /// Blocking form of sendCCOGMessage that returns the reply as an AMSMessage.
        /// </summary>
        AMSMessage sendSyncCCOGMessage(string a_og_code, string a_market, CCOGMessage a_msg);
		void traderLogin(string a_og_code, string a_trader, string a_pwd);
		void traderLogout(string a_og_code, string a_trader);
		void requestPriceFeed(string a_og_code);
		void requestTradeRecovery(string a_og_code, bool a_full_recovery);
		void changeCCOGInfo(string a_og_code, ParameterRow a_data);

		/* CCOG reply CCLIENT related function */
        void cancelExchangeOrder(string a_exch_order_id);
    	AMSMessage crossDeviceCancelOrder(DataTable a_order);
        void startMarketStatusScheduler(string a_market, string a_session1_start, string a_session1_end, string a_session2_start, string a_session2_end);
        void stopMarketStatusScheduler(string a_market);

        void forceStartTradeSession();
        void forceStopTradeSession();
    }
}
