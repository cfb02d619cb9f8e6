/*
 * Shows a client account's trades in a grid and keeps them current from broadcast messages. The
 * constructor configures the grid, then hooks Load to register a broadcast handler and connect,
 * and hooks Disposed to unregister it and release real-time resources. retrieveTrades and
 * handleMessageReceived both run their work under the same _lock. Retrieval queries the database
 * with the account id and the server date, then assigns the result through dataTable, whose setter
 * refreshes the view.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using lib.core;
using lib.data;
using lib.ui;
using lib.ui.control;
using lib.ui.ext;
using lib.streaming;
using Janus.Windows.GridEX.EditControls;
using lib.util;
using obmeno.pricefeed;

namespace obmeno.ui
{
	public partial class ViewClientAccTrades: lib.ui.control.UIView
	{
		/// <summary>
		/// Assign this only through the dataTable property, so that updateData runs after every
		/// change.
		/// </summary>
		private DataTable _dataTable;

		public ViewClientAccTrades()
		{
			debugOut("ViewClientAccTrades()+");
			// init runs during construction, so sorting and column order are in place before Load
			// fires.
			init();
			debugOut("ViewClientAccTrades()-");

			this.Load += (sender, e) => {
				debugOut("view.OnLoad");
				// A new delegate is built here and another in the Disposed handler. Both wrap the
				// same method and target, and such delegates compare equal under Delegate.Equals.
				BroadcastReceiver.Instance.registerHandler(new BroadcastReceiverHandler(handleMessageReceived));
				// The handler is registered before connect is called, so it is in place once the
				// connection opens.
				BroadcastReceiver.Instance.connect();
			};

			this.Disposed += (sender, e) => { 
				debugOut("view.OnDispose");
				BroadcastReceiver.Instance.unregisterHandler(new BroadcastReceiverHandler(handleMessageReceived));

				dispose_rtd();
			};
		}
		
		#region methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			// Logs through the shared SysLogger, with this view passed as the source.
			SysLogger.Instance.debugOut(this, a_msg, a_param);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init()
		{
			grid.IsCurrencyCode = false;
			// Lets users sort the grid by clicking a column header.
			lib.ui.ext.GridEXExt.SortOnHeaderClick(grid);
			updateColumnOrder();
		}

		#endregion
		
		
		#region methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setColumnsVisible(string a_cols, bool a_sort)
		{
		}

		#endregion
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
		}

		#region methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		private decimal calcAvgPrice(decimal a_nav_cost, decimal a_qty, int a_decimal_denom)
		{
			return 0;
		}

		#endregion

		#region methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
		}

		#endregion
		
		
		#region broadcast receiver
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void handleMessageReceived(BroadcastReceiverEventArgs e)
		{
			// setCware runs outside the lock. Only the handling after it is serialised with
			// retrieveTrades.
			setCware(e);
			lock(_lock)
			{
				handleMessageReceived_lock(e);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void handleMessageReceived_lock(BroadcastReceiverEventArgs e)
		{
			// The _lock variant expects its caller to already hold _lock. It delegates to the
			// lockless body.
			handleMessageReceived_lockless(e);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void handleMessageReceived_lockless(BroadcastReceiverEventArgs e)
		{
		}
		#endregion
		
		#region properties
		public DataTable dataTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _dataTable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_dataTable = value;
				updateData();
			}
		}
		#endregion

		#region methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateTradeTable(DataTable l_table)
		{
			debugOut("updateTradeTable+");

			// The fee values default to 0. If parsing fails, the affected flags come out "N".
			double l_exchg_tran_fee = 0;
			double l_brkg_rates = 0;
			double l_brkg_min = 0;
			try
			{
				// The three values are parsed in sequence inside one try. If "brokerage" fails to
				// parse, brokerage and brokerage_min both stay 0, even though exchg_tran_fee was
				// already read.
				l_exchg_tran_fee = double.Parse(cacc["exchg_tran_fee"].ToString());
				l_brkg_rates = double.Parse(cacc["brokerage"].ToString());
				l_brkg_min = double.Parse(cacc["brokerage_min"].ToString());
			}
			catch (Exception e) 
			{
				// A parse failure is only logged. Row flagging still goes ahead with whatever
				// values were parsed.
				debugOut(e.StackTrace);
			}
			
			// A null table is skipped; the method then only writes its log lines.
			if(l_table != null)
			{
				for(int i = 0; i < l_table.Rows.Count; i++)
				{
					l_table.Rows[i]["is_exchg_tran_fee"] = l_exchg_tran_fee != 0 ? "Y" : "N";
					l_table.Rows[i]["is_brkg"] = l_brkg_rates != 0 ? "Y" : "N";
					l_table.Rows[i]["is_brkg_min"] = l_brkg_min != 0 ? "Y" : "N";
					// Truncates rebalance toward zero at two decimals: 12.3456 becomes 1234.56,
					// then 1234, then 12.34, and -1.239 becomes -1.23. The cell must hold a boxed
					// double for the cast to succeed.
					l_table.Rows[i]["rebalance"] = Math.Truncate((double)l_table.Rows[i]["rebalance"] * 100) / 100.0;
				}
			}
			
			debugOut("updateTradeTable-");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void retrieveTrades(string a_cacc_id)
		{
			// The same _lock also serialises broadcast handling, so a retrieval and a message
			// update never run at once.
			lock(_lock)
			{
				retrieveTrades_lock(a_cacc_id);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void retrieveTrades_lock(string a_cacc_id)
		{
			retrieveTrades_lockless(a_cacc_id);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void retrieveTrades_lockless(string a_cacc_id)
		{
			ParameterRow l_param = new ParameterRow();
			l_param.addParameter("client_acc_id", a_cacc_id);
			// The query date comes from the server clock, not the local machine clock.
			l_param.addParameter("today", lib.ui.appform.UIMainForm.activeMainForm.serverClock.getServerDate());
			// Assigning through the property, not the field, triggers updateData with the new
			// rows.
			dataTable = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAccTrades.GetTrades", l_param);
		}
		#endregion

		#region event
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Rows with no DataRow behind them get no tooltip.
			if(e.Row.DataRow != null) 
			{
				// An empty bs value counts as "N". Only "Y" shows BUY; "N" or any other value
				// shows SELL.
				string l_side = Util.isEmpty(e.Row.Cells["bs"].Value) ? "N" : e.Row.Cells["bs"].Value.ToString();
	    		setTooltip(e.Row, e.Row.Cells["bs"], l_side.Equals("Y") ? "BUY" : "SELL");
			}

		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_RowClick(object sender, MouseEventArgs e)
		{
			ViewClientAccTradesDetail l_view = new ViewClientAccTradesDetail();
			// The detail view is given this view's UID before it is shown, so it can tell which
			// view opened it.
			l_view.from_ctrl_id = this.UID;
			// ShowDialog blocks this handler until the detail dialog is closed.
			l_view.ShowDialog(this);
		}
		#endregion

		#region price

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			switch(e.name) {
				// Only the "Stock.TANumber" quote triggers a nominal refresh; other quote names
				// are ignored.
				case "Stock.TANumber":
					refreshNominal();
					break;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void refreshNominal()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void refreshNominal(object state)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setPriceCache(string a_exchange, string a_code, decimal a_nominal)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private decimal getNominalFromCache(string a_exchange, string a_code)
		{
			return 0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void notifyAutoRefreshSummary()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void registerPriceQuote(string a_exchange, string a_product_code)
		{
		}

		#endregion

        /// <summary>
        /// These fields are static, so they are one shared set for the whole process, not per view
        /// or per struct value.
        /// </summary>
        public struct AcceptChangesLog 
        {            
            public static bool Busy;
            public static DateTime Time;
            public static long Continues;
        }

        public struct LastReceiveAcceptChangesMessage 
        {
            /// <summary>
            /// Succeeded starts as true, before any message has been received.
            /// </summary>
            public static bool Succeeded = true;
            public static DateTime Time;
        }
	}
}
