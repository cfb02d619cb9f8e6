/*
 * Serves as the base trade-book form and exposes virtual refreshBook and isJournalOrder along with
 * the misc-settings overrides that ViewTradeJournal replaces. It also declares handlers for
 * disconnect, reconnect and trade-received events. As shown, getMiscSettings returns null.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.client;
using lib.common;
using lib.common.util;
using lib.streaming;
using lib.ui;
using lib.ui.form;
using obmeno.common;

namespace obmeno.ui
{
	public class ViewTradeBook : lib.ui.form.UIFunctionFormView
	{
		public ViewTradeBook()
		{
		}

		private void init()
		{
		}

		public override void initializeUI()
		{
			base.initializeUI();
		}

		/// <summary>
		/// Only forwards to the base class; no component container is disposed at this level.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
		}

		private void debugOut(object a_msg, params object[] a_param) 
		{
			Debugger.log(GetType().Name + ".\t" + a_msg, a_param);		
		}

		private void handleDisconnected(BroadcastReceiverEventArgs e)
		{
		}

		private void viewTrade_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
		}

		private void viewTrade_Reconnected(object sender, BroadcastReceiverEventArgs e)
		{
		}

		private void viewTrade_Reconnecting(object sender, BroadcastReceiverEventArgs e)
		{
		}

		protected virtual void refreshBook()
		{
		}

		/// <summary>
		/// The default accepts every row, including null, since it returns true unconditionally.
		/// </summary>
		protected virtual bool isJournalOrder(DataRow a_row)
		{
			return true;
		}

		public override void setMiscSettings(string a_setting)
		{
		}

		public override string getMiscSettings()
		{
			return null;
		}

		private void taskReconnect_ActionPerformed(object sender, System.EventArgs e)
		{
		}

		private void viewTrade_TradeReceived(object sender, obmeno.ui.ViewTrades.TradeEventArgs e)
		{
		}
	}
}
