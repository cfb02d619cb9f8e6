using System;
using System.Collections;
using System.Data;
using lib.streaming;

namespace obmeno.ui
{
	/// <summary>
	/// The portfolio page of the client position screen (class named by the ClientPorfolioPage /
	/// ClientPorfolioPageFO feature settings), one for each product type group.
	/// </summary>
	public interface IViewClientPortfolio
	{
		/// <summary>
		/// The position screen that shows the page.
		/// </summary>
		void setParent(ViewClientPositionBase a_view);

		/// <summary>
		/// Retrieves and shows the portfolio of the account row (null clears the page). Returns the
		/// tables retrieved with it by relation name ("cacc_os_orders", "cacc_os_cl_orders" ...).
		/// </summary>
		Hashtable retrievePortfolio(DataRow a_cacc_row);

		void setOutstandingOrders(DataTable a_table, bool a_refresh_summary = true);

		void setClOrders(DataTable a_table);

		/// <summary>
		/// A broadcast message for the account shown (portfolio, order or trade change).
		/// </summary>
		void handleMessageReceived(BroadcastReceiverEventArgs e);

		string getMiscSettings();

		void setMiscSettings(string a_setting);
	}
}
