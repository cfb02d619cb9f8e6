namespace obmeno.veltevel.bss
{
	using System.Data;
	using lib.data;
	using obmeno.veltevel.ams;

	/// <summary>
	/// Controls the BSS exchange gateways, each addressed by its OG code, and the traders signed on
	/// to them.
	/// </summary>
	public interface IBSSController
	{
		void startOG(string a_og_code, BSSStartupOption a_option);
		void stopOG(string a_og_code);
		DataTable findOGInfo(string a_og_code);
		string getDefaultMarket(string a_og_code);

		void sendBSSMessage(string a_og_code, string a_market, BSSMessage a_msg);
		/// <summary>
		/// Unlike sendBSSMessage, waits for and returns the gateway's reply.
		/// </summary>
		AMSMessage sendSyncBSSMessage(string a_og_code, string a_market, BSSMessage a_msg);

		void traderLogin(string a_og_code, string a_trader, string a_pwd);
		void traderLogout(string a_og_code, string a_trader);
		void requestPriceFeed(string a_og_code);
		void requestTradeRecovery(string a_og_code, bool a_full_recovery);
		void changeBSSInfo(string a_og_code, ParameterRow a_data);
	}
}
