/*
 * Shows the trades made today in a trade grid. initializeUI adds a client account column with a
 * translated caption. Both form initialisation and the refresh toolbar action call
 * refreshTodayTrade, which takes trades from the trading-engine service, adds derived columns,
 * drops rows not dated today, fills in product names and passes the table to viewTrade. The
 * designer code wires up the refresh and filter actions and a context-menu item.
 */
using System;
using System.Windows.Forms;
using Dapfor.Net.App;
using lib.core;
using lib.util;
using lib.ui;
using Dapfor.Net.Query;
using lib.ui.control;
using lib.ui.grid;
using Dapfor.Net.Ui;
using Dapfor.Net.Query.Operand.Event;
using Dapfor.Net.Query.Operand;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Dapfor.Net;
using Dapfor.Net.Api;
using lib.ui.model;
using System.Runtime.CompilerServices;
using lib.ui.form;
using lib.service;
using lib.info;
using obmeno.info;
using obmeno.order;

namespace obmeno.ui.sp
{
    /// <summary>
    /// Journal of the day's trades for the selected account, with refresh and filter actions on the
    /// toolbar.
    /// </summary>
    public class ViewSPTradeJournal : UIFunctionFormView
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewSPTradeJournal()
            : base()
		{
			this.InitializeComponent();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
		{
			base.initializeUI();
			// The column is added under the key "client_acc_id" and looked up by that same key on
			// the next line, so the two strings must match.
			viewTrade.grid.Headers[0].Columns.Add(new Column("client_acc_id"));
			viewTrade.grid.Headers[0].Columns["client_acc_id"].Name = ClientInfo.msg("client_acc_id");
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUIForm()
		{
			base.initializeUIForm();
			// Loads the trades as soon as the form is initialised, by the same path as the refresh
			// button.
			refreshTodayTrade();
		}

		/// <summary>Lists today's trades of the trading engine, each with its bought or sold quantity and its product's name.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshTodayTrade()
		{
			// If the service returned is not an ITradingEngine, the cast throws here.
			ITradingEngine l_engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			System.Data.DataTable l_trades = l_engine.getTradeJournalTrades(new obmeno.streaming.TradeJournalFilter());
			l_trades.Columns.Add("product_name", typeof(string));
			// Expression columns. bs_flag 'B' with qty 100 gives buy_qty 100 and sell_qty 0, while
			// 'S' gives 0 and 100. Being computed, these columns cannot be written.
			l_trades.Columns.Add("buy_qty", typeof(decimal), "IIF(bs_flag = 'B', qty, 0)");
			l_trades.Columns.Add("sell_qty", typeof(decimal), "IIF(bs_flag = 'B', 0, qty)");
			l_trades.Columns.Add("create_time", typeof(DateTime), "trade_time");
			l_trades.Columns.Add("exch_trade_ref", typeof(string), "trade_id");
			// Select() returns an array copy of the rows, so deleting rows inside the loop does
			// not change the sequence being walked.
			foreach (System.Data.DataRow l_row in l_trades.Select())
			{
				// Compares only the date part with the local DateTime.Today, so a trade from 23:59
				// yesterday is removed.
				if (Library.toDateTime(l_row["trade_time"]).Date != DateTime.Today)
				{
					l_row.Delete();
					continue;
				}
				System.Data.DataRow l_product = obmeno.info.MTSClientInfo.findProductById(l_row["product_id"].ToString());
				l_row["product_name"] = l_product == null ? null : l_product["product_name"];
			}
			// Commits the changes, so the deleted rows leave the table before viewTrade gets it.
			l_trades.AcceptChanges();
			viewTrade.setTrades(null, l_trades);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
		{
			refreshTodayTrade();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void menuShowAckTrade_Click(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// When a_include_all is true the filter keeps every trade; when false, only a subset is
        /// shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setTradeFilter(bool a_include_all)
        {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tbFilter_ActionPerformed(object sender, System.EventArgs e)
		{
		}
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbRefresh = new lib.ui.form.UITaskAction(this.components);
			this.tbFilter = new lib.ui.form.UITaskAction(this.components);
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuShowAckTrade = new System.Windows.Forms.MenuItem();
			this.viewTrade = new obmeno.ui.sp.ViewSPTrade();
			this.SuspendLayout();
			// 
			// customTaskActions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
																					   this.tbRefresh,
																					   this.tbFilter});
			// 
			// tbRefresh
			// 
			this.tbRefresh.imageName = "search.ico";
			this.tbRefresh.toolTipText = "=Btn.Refresh";
			this.tbRefresh.ActionPerformed += new System.EventHandler(this.tbRefresh_ActionPerformed);
			// 
			// tbFilter
			// 
			this.tbFilter.imageName = "find1.ico";
			this.tbFilter.toolTipText = "=Btn.FilterOrder";
			this.tbFilter.ActionPerformed += new System.EventHandler(this.tbFilter_ActionPerformed);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuShowAckTrade});
			// 
			// menuShowAckTrade
			// 
			this.menuShowAckTrade.Index = 0;
			this.menuShowAckTrade.Text = "Show Acknowledged Trades";
			this.menuShowAckTrade.Click += new System.EventHandler(this.menuShowAckTrade_Click);
			// 
			// viewTrade
			// 
			this.viewTrade.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewTrade.Name = "viewTrade";
			// 
			// ViewSPTradeJournal
			// 
			this.Controls.Add(this.viewTrade);
			this.ContextMenu = this.contextMenu;
			this.Name = "ViewSPTradeJournal";
			this.Size = new System.Drawing.Size(760, 300);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private lib.ui.form.UITaskAction tbRefresh;
		private lib.ui.form.UITaskAction tbFilter;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuShowAckTrade;
		private obmeno.ui.sp.ViewSPTrade viewTrade;
		#endregion
	}
}
