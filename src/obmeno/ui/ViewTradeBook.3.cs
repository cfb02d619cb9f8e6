/*
 * Base trade-book view that hosts a ViewTrades control and reacts to its connection events. On
 * disconnect it disables every task action except tbExit, shows a reconnect action and retitles
 * the form. On reconnect it re-enables the actions, hides that action and reloads through
 * refreshBook. Each received trade is cancelled unless isJournalOrder accepts its first row.
 * Subclasses override refreshBook and isJournalOrder to supply their own loading and filtering.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.info;
using lib.ui.form;
using lib.service;
using lib.util;
using lib.ufunc;

using obmeno.order;
using obmeno.streaming;
using obmeno.info;

using lib.ui.function;
using lib.ui.control;
using lib.ui.appform;
using lib.streaming;

using obmeno.ui.function;
using System.ComponentModel;

namespace obmeno.ui {
	public class ViewTradeBook : UIFunctionFormView {
		private System.ComponentModel.IContainer components;
		protected ViewTrades viewTrade;
		private UITaskAction taskReconnect;

		public ViewTradeBook () {
			InitializeComponent();
			init();
		}
		private void init() {
		}

		#region Override
		public override void initializeUI() {
			base.initializeUI();
		}
		#endregion

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.taskReconnect = new lib.ui.form.UITaskAction(this.components);
            this.viewTrade = new obmeno.ui.ViewTrades(this.components);
            this.SuspendLayout();
            // 
            // customTaskActions
            // 
            this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.taskReconnect});
            // 
            // taskReconnect
            // 
            this.taskReconnect.imageName = "connect1.ico";
            this.taskReconnect.text = "=Btn.Connect";
            this.taskReconnect.toolTipText = "=Btn.Connect";
            this.taskReconnect.visible = false;
            this.taskReconnect.ActionPerformed += new System.EventHandler(this.taskReconnect_ActionPerformed);
            // 
            // viewTrade
            // 
            this.viewTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTrade.Name = "viewTrade";
            this.viewTrade.Size = new System.Drawing.Size(656, 272);
            this.viewTrade.TabIndex = 1;
            this.viewTrade.Tag = "";
            this.viewTrade.TradeReceived += new obmeno.ui.ViewTrades.TradeEventHandler(this.viewTrade_TradeReceived);
            this.viewTrade.Reconnecting += new lib.streaming.BroadcastReceiverEventHandler(this.viewTrade_Reconnecting);
            this.viewTrade.Disconnected += new lib.streaming.BroadcastReceiverEventHandler(this.viewTrade_Disconnected);
            this.viewTrade.Reconnected += new lib.streaming.BroadcastReceiverEventHandler(this.viewTrade_Reconnected);
            // 
            // ViewTradeBook
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.viewTrade});
            this.Name = "ViewTradeBook";
            this.Size = new System.Drawing.Size(656, 272);
            this.ResumeLayout(false);

		}

		#region UI Utility
		private void debugOut(object a_msg, params object[] a_param) {
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// Leaves tbExit as the only enabled action, apart from taskReconnect, and then brings the
		/// main form to the front with a reconnect message.
		/// </summary>
		private void handleDisconnected(BroadcastReceiverEventArgs e) {
			debugOut("socket disconnected");
			
			foreach (UITaskAction action in this.allTaskActions()) {
				if (action == tbExit)
					continue;
				action.enabled = false;
			}

			// Enabled after the loop, so the user can still reconnect whatever the loop switched
			// off.
			this.taskReconnect.enabled = true;
			this.taskReconnect.visible = true;
			this.FindForm().Text = ClientInfo.msg("ViewOrderBook.Reconnect");

			UIMainForm.activeMainForm.WindowState = FormWindowState.Maximized;
			UIMainForm.activeMainForm.Activate();
			ClientLib.showMessage(this, ClientInfo.msg("Msg.ReconnectAllOrderJournal"));

		}
		#endregion

		private void viewTrade_Disconnected(object sender, BroadcastReceiverEventArgs e) {
			handleDisconnected(e);
		}

		/// <summary>
		/// Restores the caption saved in this.Text and reloads the book, because its contents may
		/// be stale after the outage.
		/// </summary>
		private void viewTrade_Reconnected(object sender, BroadcastReceiverEventArgs e) {
			foreach (UITaskAction action in this.allTaskActions()) {
				action.enabled = true;
			}
			this.taskReconnect.visible = false;
			this.FindForm().Text = this.Text;
			refreshBook();
		}
		private void viewTrade_Reconnecting(object sender, BroadcastReceiverEventArgs e) {
			this.FindForm().Text = ClientInfo.msg("ViewOrderBook.Reconnecting");
		}
		/// <summary>
		/// Empty here. Subclasses supply the reload used after reconnecting and after settings
		/// change.
		/// </summary>
		protected virtual void refreshBook() {
		}
		/// <summary>
		/// Returning false means that, unless overridden, viewTrade_TradeReceived cancels every
		/// incoming trade.
		/// </summary>
		protected virtual bool isJournalOrder(DataRow a_row) {
			return false;
		}

		public override void setMiscSettings(string a_setting) {
			this.viewTrade.grid.populateColumnSettings(a_setting);
			refreshBook();
		}

		public override string getMiscSettings() {
			return this.viewTrade.grid.getColumnSettings();
		}

		private void taskReconnect_ActionPerformed(object sender, System.EventArgs e) {
			debugOut("user reconnect");
			
			viewTrade.reconnectSocketConnector();
		}

		/// <summary>
		/// Only the first row of the incoming table is tested. Cancel is set when that row is not a
		/// journal order.
		/// </summary>
		private void viewTrade_TradeReceived(object sender, ViewTrades.TradeEventArgs e) {
			e.Cancel = ! isJournalOrder(e.trade.Rows[0]);
		}
    }
}
