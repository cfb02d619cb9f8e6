/*
 * Shows trade rows in a grid and keeps them current from a streaming broadcast receiver.
 * Traded-update messages copy field values into existing rows matched by order_no, and traded-add
 * messages append the first row of the incoming table. Both constructors run InitializeComponent,
 * which builds the default table and the grid controls, and then init, which prepares the grid and
 * creates, connects and subscribes the receiver. The receiver's connection events are re-raised as
 * this view's own events, and setFilter empties the table before it hands a new filter to the
 * receiver. Grid row updates only set a flag, and AcceptChanges runs on the next
 * timerAcceptChange_Tick.
 */
#define applynum
#define AddVisibleColumn
#define autoFilter
#define groupNo

using System;
using System.Windows.Forms;
using System.Data;

using lib.ui.control;
using lib.config;
using lib.streaming;
using lib.util;
using lib.common;
using lib.client;
using lib.definition;

using obmeno.order;
using obmeno.common;
using obmeno.common.ui;


namespace obmeno.ui {
	public class ViewTrades2 : lib.ui.control.UIView {
		public delegate void TradeEventHandler( System.Data.DataTable trade );
		public delegate void ContextMenuFunctionEventHandler( object sender, ContextMenuFunctionEventArgs e );

		//  Support accept change ---------
		public class TradeEventArgs : System.ComponentModel.CancelEventArgs {
			/// <summary>
			/// Held as a public field. The Cancel flag inherited from CancelEventArgs lets a
			/// handler mark the change as not to be accepted.
			/// </summary>
			public System.Data.DataTable trade;
			public TradeEventArgs( System.Data.DataTable a_trade ) {
				trade = a_trade;
			}
		}

		// =================================

		// Stock streaming ----------------
		/// <summary>
		/// BroadcastReceiver
		/// </summary>
		private lib.streaming.BroadcastReceiver broadcastReceiver;
		private obmeno.order.DSOrders dsOrders;

		/// <summary>
		/// Re-raised from the receiver's events of the same name by the private handlers below.
		/// They pass the receiver's sender and arguments through unchanged and do nothing when
		/// there is no subscriber.
		/// </summary>
		public event lib.streaming.BroadcastReceiverEventHandler Disconnected; 
		public event lib.streaming.BroadcastReceiverEventHandler Reconnected;
		public event lib.streaming.BroadcastReceiverEventHandler Reconnecting;

		/// <summary>
		/// Must run after InitializeComponent, because it passes the components container created
		/// there to the receiver. setFilter and reconnectSocketConnector use broadcastReceiver
		/// without a null check, so calling them before this method throws NullReferenceException.
		/// </summary>
		public void initBroadcastReceiver() {
			// The receiver listens on the main form's connector, as the order views' receivers do.
			broadcastReceiver = new lib.streaming.BroadcastReceiver( this.components );
			broadcastReceiver.connect();
			broadcastReceiver.MessageReceived += new lib.streaming.BroadcastReceiverEventHandler( this.broadcastReceiver_MessageReceived );
			broadcastReceiver.Disconnected += new lib.streaming.BroadcastReceiverEventHandler( this.broadcastReceiver_Disconnected );
			broadcastReceiver.Reconnected += new lib.streaming.BroadcastReceiverEventHandler( this.broadcastReceiver_Reconnected );
			broadcastReceiver.Reconnecting += new lib.streaming.BroadcastReceiverEventHandler( this.broadcastReceiver_Reconnecting );
		}

		private void broadcastReceiver_Reconnected(object sender, lib.streaming.BroadcastReceiverEventArgs e) {
			if ( Reconnected != null ) Reconnected( sender, e );
		}

		private void broadcastReceiver_Reconnecting(object sender, lib.streaming.BroadcastReceiverEventArgs e) {
			if ( Reconnecting != null ) Reconnecting( sender, e );
		}

		private void broadcastReceiver_Disconnected(object sender, lib.streaming.BroadcastReceiverEventArgs e) {
			if ( Disconnected != null ) Disconnected( sender, e );
		}

		// retrieve data from datatable
		// support showing datatable into dataGrid
		public System.Data.DataTable dataTable {
			// Replaces dataSet with a new DataSet that holds only the given table, then binds the
			// grid to it and rebuilds the grid's columns. A DataTable can belong to only one
			// DataSet, so a table that already sits in another set makes Tables.Add throw
			// ArgumentException. In that case tableData has already been switched, but the grid
			// stays bound to the old table.
			set {
				this.dataSet = new DataSet();
				this.tableData = value;
				this.dataSet.Tables.Add( value );
				this.gridData.DataSource = value;
				this.gridData.RetrieveStructure();
				this.gridData.AutoSizeColumns();
			}
			get {
				return tableData;
			}
		}

		/// <summary>
		/// Deletes from the last row to the first. Delete removes a row in the Added state from
		/// Rows at once, so walking backwards keeps the indexes of the rows not yet visited valid,
		/// while loaded rows are only marked Deleted.
		/// </summary>
		public void clearAllRows() {
			DataTable tData = this.tableData;
			for ( int i=tData.Rows.Count-1; i>=0; i-- ) {
				tData.Rows[i].Delete();
			}
			// AcceptChanges drops the rows marked Deleted, so afterwards Rows.Count is 0 and no
			// pending deletions remain.
			tableData.AcceptChanges();
		}
		// support accepting changing of bidcell of grid

		public event TradeEventHandler TradeReceived;
		public event TradeEventHandler TradeUpdated;
		public event TradeEventHandler TradeAcceptChange;
		public event EventHandler OrderContextMenuPopup;
		public event EventHandler SelectedRowChanged;
		public event EventHandler ActionSettleClick;
		public event EventHandler OrderAcceptChange;

		private void broadcastReceiver_MessageReceived(object sender, lib.streaming.BroadcastReceiverEventArgs e) {
			try {
				// The incoming action is upper-cased, so its letter case does not matter, but each
				// StreamingAction constant must itself be upper case to match. A null action
				// throws here and ends in the catch below.
				string l_action = e.broadcastMessage.action.ToUpper() ;
				if ( l_action.Equals( StreamingAction.ACTION_TRADED_UPDATE ) ) {
					// update record in grid
					DataTable l_table = e.broadcastMessage.data as DataTable;
					#region support update filtered data
					// Rows are matched by order_no: each row of tableData takes the values of the
					// message row with the same order_no, and rows without a match are left as they are.
					if ( l_table != null ) {
						for ( int i=0; i < tableData.Rows.Count; i++ ) {
							DataRow l_row = tableData.Rows[i];
							// findRowByKey compares the boxed values with Equals, so the key types
							// must agree. An Int32 order_no of 5 does not equal an Int64 5 or the
							// string "5", and such a row is skipped as unmatched.
							DataRow l_newRow = findRowByKey( l_table, l_row["order_no"] );
							if ( l_newRow == null ) continue;
							// Every column named in this block must exist in both tables. The
							// first missing name throws ArgumentException and ends the whole
							// update in the catch below: rows already visited stay changed and the
							// rest are untouched.
							l_row["create_time"] = l_newRow["create_time"];
							l_row["order_type"] = l_newRow["order_type"];
							l_row["order_channel"] = l_newRow["order_channel"];
							l_row["order_channel_txt"] = l_newRow["order_channel_txt"];
							l_row["cacc_code"] = l_newRow["cacc_code"];
							l_row["cacc_id"] = l_newRow["cacc_id"];
							l_row["cacc_name"] = l_newRow["cacc_name"];
							l_row["product_code"] = l_newRow["product_code"];
							l_row["product_id"] = l_newRow["product_id"];
							l_row["buy_sell"] = l_newRow["buy_sell"];
							l_row["price"] = l_newRow["price"];
							l_row["price_text"] = l_newRow["price_text"];
							l_row["qty"] = l_newRow["qty"];
							
							l_row["ref_no"] = l_newRow["ref_no"];
							l_row["order_no"] = l_newRow["order_no"];
							l_row["market_update_time"] = l_newRow["market_update_time"];
							l_row["group_no"] = l_newRow["group_no"];
							l_row["branch_code"] = l_newRow["branch_code"];
							l_row["last_edit_time"] = l_newRow["last_edit_time"];
						}
					}
					#endregion

				} else if ( l_action.Equals( StreamingAction.ACTION_TRADED_DELETE ) ) {
				} else if ( l_action.Equals( StreamingAction.ACTION_TRADED_ADD ) ) {
					// add record in grid
					DataTable l_table = e.broadcastMessage.data as DataTable;
					if ( l_table != null ) {
						// Only the first message row is added. ItemArray places values by column
						// position, so the message table's columns must be in the same order as
						// tableData's. An empty message table throws IndexOutOfRangeException,
						// which the catch below handles.
						tableData.Rows.Add( l_table.Rows[0].ItemArray );
					}
				}
			} catch(Exception ex) {
				// The exception goes to debugOut and is not rethrown, so a bad message does not
				// leave this handler.
				debugOut( "Exception: " + ex.ToString() );
			}

		}

		//
		public void setFilter( lib.streaming.StreamingFilter a_filter ) {
			setFilter( a_filter, true );
		}

		/// <param name="a_refresh_filter">whether refresh all data table from underlying datasource, usually true</param>
		public void setFilter( lib.streaming.StreamingFilter a_filter, bool a_refresh_filter ) {
			// Rows are cleared in both cases, so passing false for a_refresh_filter empties the
			// grid without changing the receiver's filter.
			this.clearAllRows();
			if ( a_refresh_filter ) broadcastReceiver.setFilter( a_filter );
		}

		public void reconnectSocketConnector() {
			// Rows.Clear removes the rows outright instead of marking them Deleted.
			// dataSet.Tables[0] is tableData, because InitializeComponent and the dataTable setter
			// each put only that table in the set.
			this.dataSet.Tables[0].Rows.Clear();
			broadcastReceiver.connect();
		}
		//==========

		private DataSet dataSet;
		private System.Data.DataTable tableData;
		private System.Data.DataColumn colBSFlag;
		private System.Data.DataColumn colProductCode;
		private System.Data.DataColumn colExchange;
		private System.Data.DataColumn colProductName;
		private System.Data.DataColumn colOrderNo;
		private System.Data.DataColumn colClientAcc;
		private System.Data.DataColumn colPrice;
		private System.Data.DataColumn colQty;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn colBrokerCode;
		private System.Data.DataColumn colCreateUser;
		private lib.ui.control.UIGridColumnStyle gsBrokerCode;
		private lib.ui.control.UIGridColumnStyle gsInputUser;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn colCreateTime;
		private System.Data.DataColumn dataColumn3;
		private lib.ui.control.UIGridColumnStyle gsInputChannel;
		private System.Data.DataColumn colInputChannel;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn colCllientAccName;
		private Dapfor.Net.Ui.ToolTip toolTip1;
		private lib.ui.control.UIGridColumnStyle gsCcy;
		private lib.ui.control.UIGridNavigator navigator;
		private lib.ui.control.UIGrid2 gridData;

		 /// <summary>
		 /// A column is shown when its DataMember followed by a comma occurs anywhere in a_columns,
		 /// so every name needs a trailing comma. For example, "price,qty," shows price and qty,
		 /// while "price,qty" hides qty. A column with an empty DataMember matches as soon as the
		 /// list holds any comma.
		 /// </summary>
		 public void setColumnsVisible( string a_columns ) {
		 	for ( int i=0; i < gridData.Columns.Count; i++ ) {
				gridData.Columns[i].Visible = a_columns.IndexOf( gridData.Columns[i].DataMember + "," ) >= 0;
			}
		 }

		#region SortOrder support

		/// <summary>
		/// support Grid Sorting
		/// <param name="a_sort_columns">array of columns, with sort order, asc for ascendence, desc for descendence</param>
		/// </summary>
		public void setSortOrder( string[] a_sort_columns ) {
			// Each entry has the form "column,direction". The name is the text before the first
			// comma, and the direction is descending only when the entry ends with "desc"
			// (case-sensitive); otherwise it is ascending. Entries are added last to first, so
			// {"price,desc","qty"} gives qty ascending first and then price descending.
			Janus.Windows.GridEX.SortOrderCollection l_sortCols = new Janus.Windows.GridEX.SortOrderCollection();
			for ( int i=a_sort_columns.Length-1; i >=0 ; i-- ) {
				string l_col = a_sort_columns[i].Split( ',' )[0];
				if ( a_sort_columns[i].EndsWith( "desc" ) ) {
					l_sortCols.Add( new Janus.Windows.GridEX.SortOrder( l_col,  Janus.Windows.GridEX.SortOrderDirection.Descending ) );
				} else {
					l_sortCols.Add( new Janus.Windows.GridEX.SortOrder( l_col,  Janus.Windows.GridEX.SortOrderDirection.Ascending ) );
				}
			}
			this.gridData.SortOrderCollection = l_sortCols;
		}
		#endregion

		#region ContextMenu forgridData

		//context Menu support possible mutli context menu functions......
		//support keyed menu functions with content text, with that index
		
		private UIContextMenu contextMenu;
		public event ContextMenuFunctionEventHandler ContextMenuFunctionClicked;
		public event Janus.Windows.GridEX.RowLoadEventHandler LoadingRow;
		public event Janus.Windows.GridEX.EditingCellEventHandler EditingCell;
		public event MouseEventHandler RowClick;
		public event EventHandler ContextMenuPopup;
		private MenuItem mnuFilterOrder;
		
		public class ContextMenuFunctionEventArgs : EventArgs {
			private string _contextMenuFunction;
			public ContextMenuFunctionEventArgs( string a_func ) {
				_contextMenuFunction = a_func;
			}
			public string contextMenuFunction {
				get { return _contextMenuFunction; }
			}
		}
		public class ContextMenuItem : System.Windows.Forms.MenuItem {
			private string _contextMenuFunction;
			private string _text;
			public ContextMenuItem( string a_func, string a_text ) : base( a_text ) {
				this._contextMenuFunction = a_func;
				this._text = a_text;
			}
			public string contextMenuFunction {
				get { return _contextMenuFunction; }
			}

			public void resetText() {
				this.Text = this._text;
			}
		}

		/// <summary>
		/// The new item's Click goes to mnuItem_Click, which reports a_func_key. A negative a_index
		/// appends the item. Otherwise the item is inserted at that position and the later items
		/// move down by one.
		/// </summary>
		public ContextMenuItem addContextMenuFunction( string a_func_key, string a_text, int a_index ) {
			ContextMenuItem contextMenu1 = new ContextMenuItem( a_func_key, a_text );
			contextMenu1.Click += new System.EventHandler( this.mnuItem_Click );
			if ( a_index < 0 ) {
				this.contextMenu.MenuItems.Add( contextMenu1 );
			} else {
				this.contextMenu.MenuItems.Add( a_index, contextMenu1 );
			}

			return contextMenu1;
		}
		
		private void contextMenu_Popup(object sender, EventArgs e) {
			if ( this.ContextMenuPopup != null ) this.ContextMenuPopup( sender, e );
		}
		
		public void toggleFilterOrderRow() {
			// When the filter-row button is shown before the row it is hidden, and otherwise it is
			// shown. In both cases FilterMode is set to Automatic, but a failure of that setter is
			// ignored only in the branch that shows the button.
			if ( gridData.FilterRowButtonVisible ==
				Janus.Windows.GridEX.FilterRowButtonState.BeforeRow ) {
				gridData.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
				gridData.FilterRowButtonVisible = Janus.Windows.GridEX.FilterRowButtonState.None;
			} else {
				gridData.FilterRowButtonVisible = Janus.Windows.GridEX.FilterRowButtonState.BeforeRow;
				try {
					gridData.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
				} catch { 
					// for janus version 3.002, gridex may not support auto filter
				}
			}
		}

		/// <summary>
		/// Items that are not ContextMenuItem raise nothing here. The event's sender is this view,
		/// not the clicked item.
		/// </summary>
		private void mnuItem_Click(object sender, EventArgs e) {
			ContextMenuItem l_item = sender as ContextMenuItem;
			if ( ContextMenuFunctionClicked != null && l_item != null )
				ContextMenuFunctionClicked( this, new ContextMenuFunctionEventArgs( l_item.contextMenuFunction ) );
		}
		#endregion

		#region ProperTIES
		public lib.ui.control.UIGrid2 grid {
			get { return this.gridData; }
		}




		[System.ComponentModel.DefaultValue( true )]
			// whether to refresh filter after remove filter, 
			// if true, then after remove filter, current grid rows are all fetched from underlying datasource
		public bool autoRefreshFilterWhenRemove {
			// The getter always returns true and the setter discards its value, so assigning false
			// has no effect.
			get { return true; }
			set {}
		}
		#endregion

		#region private method
		/// <summary>
		/// The grid row must be bound to a DataRowView. For any other object the as cast yields
		/// null, and reading Row then throws NullReferenceException.
		/// </summary>
		private System.Data.DataRow getDataRowFromGridRow( Dapfor.Net.Ui.Row a_row ){
			System.Data.DataRowView l_drv = a_row.DataRow as DataRowView;
			return l_drv.Row;
		}

		private void debugOut( object a_msg, params Object [] a_param ) {
		}

		/// <summary>
		/// A linear scan that returns the first row whose order_no equals a_key, or null when none
		/// matches. When a message holds duplicate order_no values, only the first one is applied.
		/// </summary>
		private DataRow findRowByKey( DataTable a_table, object a_key ) {
			foreach ( DataRow l_r in a_table.Rows ) {
				if ( l_r["order_no"].Equals( a_key ) ) return l_r;
			}
			return null;
		}
		#endregion

		public ViewTrades2() {
			InitializeComponent();

			init();
		}

		private System.ComponentModel.IContainer components;

		#region gridex exactly
		private void gridData_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e) {
		}

		private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
			obmeno.ui.ViewTrades2.rowFormatTradeGrid( e );
		}

		private void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e) {
			if ( LoadingRow != null ) LoadingRow( sender, e );
		}

		private void gridData_RowUpdated(object sender, Dapfor.Net.Ui.GridRowUpdateEventArgs e) {
			// Only sets the flag. The changes are committed on the next timerAcceptChange_Tick, so
			// several row updates between ticks cost a single AcceptChanges.
			requestAcceptChange = true;
		}

		private void gridData_MouseDown(object sender, MouseEventArgs e) {
			if ( RowClick != null ) RowClick( sender, e );
		}

		private void gridData_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e) {
			if(EditingCell!= null) EditingCell(sender, e);
		}

		private void gridData_RowClick(object sender, MouseEventArgs e) {
		}

		#endregion

		//this method will create and initialize our control.
		private void init() {
			initTradeGrid( this.gridData );
			initBroadcastReceiver();
		}

		private System.Data.DataColumn dataColumn5;
		private lib.ui.control.UIGridColumnStyle gsExchTradeTime;
		private System.Data.DataColumn dataColumn6;
		private lib.ui.control.UIGridColumnStyle gsPrice;
		private lib.ui.control.UIGridColumnStyle gsQty;
		private lib.ui.control.UIGridColumnStyle gsCreateTime;
		private lib.ui.control.UIGridColumnStyle gsOrderNo;
		private lib.ui.control.UIGridColumnStyle gsClientAccCode;
		private lib.ui.control.UIGridColumnStyle gsProductCode;
		private lib.ui.control.UIGridColumnStyle gsBSFlag;
		private lib.ui.control.UIGridColumnStyle gsExchange;
		private lib.ui.control.UIGridColumnStyle gsProductName;
		private lib.ui.control.UIGridColumnStyle gsClientAccName;
		private lib.ui.control.UIGridColumnStyle gsAEName;
		private lib.ui.control.UIGridColumnStyle gsBuyQty;
		private lib.ui.control.UIGridColumnStyle gsSellQty;

		/// <summary>
		/// Clears the grid's columns and re-adds the column styles built in InitializeComponent.
		/// The order of the Add calls is the display order, from price first to exchange trade time
		/// last.
		/// </summary>
		public override void initializeUI() {
			gridData.Columns.Clear();
			gridData.Columns.Add(gsPrice);
			gridData.Columns.Add(gsQty);
			gridData.Columns.Add(gsCreateTime);
			gridData.Columns.Add(gsOrderNo);
			gridData.Columns.Add(gsClientAccCode);
			gridData.Columns.Add(gsProductCode);
			gridData.Columns.Add(gsBSFlag);
			gridData.Columns.Add(gsExchange);
			gridData.Columns.Add(gsProductName);
			gridData.Columns.Add(gsClientAccName);
			gridData.Columns.Add(gsBrokerCode);
			gridData.Columns.Add(gsInputUser);
			gridData.Columns.Add(gsInputChannel);
			gridData.Columns.Add(gsAEName);
			gridData.Columns.Add(gsCcy);
			gridData.Columns.Add(gsExchTradeTime);
		}

		#region support GridEX accept change performance improving
		/// <summary>
		/// The flag is cleared on every tick, whether or not it was set, so changes are committed
		/// at most once per tick.
		/// </summary>
		private void timerAcceptChange_Tick(object sender, EventArgs e) {
			if ( requestAcceptChange )
				this.tableData.AcceptChanges();
			requestAcceptChange = false;
		}
		// support accepting changing of bidcell of grid
		private bool requestAcceptChange = false;
		#endregion

		//.NET INITIALIZE
		#region ICOMPONENT, dispose method
		public ViewTrades2( System.ComponentModel.IContainer container ) {
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add( this );
			InitializeComponent();

			init();
		}

		// dispose method of component... 
		protected override void Dispose( bool disposing ) {
			// The receiver is disposed first, before the DataSet and table its message handler
			// writes into. The designer container and the individual columns and styles follow.
			if( disposing ) {
				if ( broadcastReceiver != null ) 
					broadcastReceiver.Dispose();

				//
				if(components != null) {
					components.Dispose();
				}

				// 后续处理
				if ( dataSet != null ) dataSet.Dispose(); 
				if ( tableData != null ) tableData.Dispose(); 
				if ( colBSFlag != null ) colBSFlag.Dispose(); 
				if ( colProductCode != null ) colProductCode.Dispose(); 
				if ( colExchange != null ) colExchange.Dispose(); 
				if ( colProductName != null ) colProductName.Dispose(); 
				if ( colOrderNo != null ) colOrderNo.Dispose(); 
				if ( colClientAcc != null ) colClientAcc.Dispose(); 
				if ( colPrice != null ) colPrice.Dispose(); 
				if ( colQty != null ) colQty.Dispose(); 
				if ( dataColumn1 != null ) dataColumn1.Dispose(); 
				if ( colBrokerCode != null ) colBrokerCode.Dispose(); 
				if ( colCreateUser != null ) colCreateUser.Dispose(); 
				if ( gsBrokerCode != null ) gsBrokerCode.Dispose(); 
				if ( gsInputUser != null ) gsInputUser.Dispose(); 
				if ( dataColumn2 != null ) dataColumn2.Dispose(); 
				if ( colCreateTime != null ) colCreateTime.Dispose(); 
				if ( dataColumn3 != null ) dataColumn3.Dispose(); 
				if ( gsInputChannel != null ) gsInputChannel.Dispose(); 
				if ( colInputChannel != null ) colInputChannel.Dispose(); 
				if ( dataColumn4 != null ) dataColumn4.Dispose(); 
				if ( colCllientAccName != null ) colCllientAccName.Dispose(); 
				if ( gsCcy != null ) gsCcy.Dispose(); 
				if ( navigator != null ) navigator.Dispose(); 
				if ( dataColumn5 != null ) dataColumn5.Dispose(); 
				if ( gsExchTradeTime != null ) gsExchTradeTime.Dispose(); 
				if ( dataColumn6 != null ) dataColumn6.Dispose(); 
				if ( gsCcy != null ) gsCcy.Dispose(); 
				if ( mnuFilterOrder != null ) mnuFilterOrder.Dispose(); 
				if ( gsBuyQty != null ) gsBuyQty.Dispose(); 
				if ( gsSellQty != null ) gsSellQty.Dispose(); 
			}

			// common process

			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the default table "table" with 19 columns. No DataType is set, so each column
		/// holds strings, and the message keys matched against order_no must then also be strings.
		/// The AddRange order is the column order that ItemArray in the traded-add path relies on.
		/// No DataSource is set here; the grid is bound by the dataTable setter.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewTrades2));
			this.dataSet = new System.Data.DataSet();
			this.gridData = new lib.ui.control.UIGrid2();
			this.gsPrice = new lib.ui.control.UIGridColumnStyle();
			this.gsQty = new lib.ui.control.UIGridColumnStyle();
			this.gsCreateTime = new lib.ui.control.UIGridColumnStyle();
			this.gsOrderNo = new lib.ui.control.UIGridColumnStyle();
			this.gsClientAccCode = new lib.ui.control.UIGridColumnStyle();
			this.gsProductCode = new lib.ui.control.UIGridColumnStyle();
			this.gsBSFlag = new lib.ui.control.UIGridColumnStyle();
			this.gsExchange = new lib.ui.control.UIGridColumnStyle();
			this.gsProductName = new lib.ui.control.UIGridColumnStyle();
			this.gsClientAccName = new lib.ui.control.UIGridColumnStyle();
			this.gsAEName = new lib.ui.control.UIGridColumnStyle();
			this.gsBrokerCode = new lib.ui.control.UIGridColumnStyle();
			this.gsInputUser = new lib.ui.control.UIGridColumnStyle();
			this.gsInputChannel = new lib.ui.control.UIGridColumnStyle();
			this.gsCcy = new lib.ui.control.UIGridColumnStyle();
			this.navigator = new lib.ui.control.UIGridNavigator();
			this.gsExchTradeTime = new lib.ui.control.UIGridColumnStyle();
			this.tableData = new System.Data.DataTable();
			this.colBSFlag = new System.Data.DataColumn();
			this.colProductCode = new System.Data.DataColumn();
			this.colExchange = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.colProductName = new System.Data.DataColumn();
			this.colOrderNo = new System.Data.DataColumn();
			this.colClientAcc = new System.Data.DataColumn();
			this.colPrice = new System.Data.DataColumn();
			this.colQty = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.colBrokerCode = new System.Data.DataColumn();
			this.colCreateUser = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.colCreateTime = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.colInputChannel = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.colCllientAccName = new System.Data.DataColumn();
			this.toolTip1 = new Dapfor.Net.Ui.ToolTip(this.components);
			this.contextMenu = new lib.ui.control.UIContextMenu();
			this.mnuFilterOrder = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			this.navigator.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
					this.tableData});
			// 
			// gridData
			// 
			this.gridData.CalendarLookAndFeel = Janus.Windows.GridEX.CalendarLookAndFeel.Office2003;
			this.gridData.ContextMenu = this.contextMenu;
			resources.ApplyResources(this.gridData, "gridData");
			// 
			// contextMenu
			// 
			this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
			// 
			// toolTip1
			// 
			this.toolTip1.Active = true;
			// 
			// navigator
			// 
			resources.ApplyResources(this.navigator, "navigator");
			this.navigator.grid = this.gridData;
			this.navigator.extendPanel = null;
			// 
			// gsPrice
			// 
			this.gsPrice.DataMember = "price";
			this.gsPrice.FormatString = "#,##0.0000";
			// 
			// gsQty
			// 
			this.gsQty.DataMember = "qty";
			this.gsQty.FormatString = "#,##0";
			// 
			// gsCreateTime
			// 
			this.gsCreateTime.DataMember = "create_time";
			this.gsCreateTime.FormatString = "yyyy-MM-dd HH:mm:ss";
			// 
			// gsOrderNo
			// 
			this.gsOrderNo.DataMember = "order_no";
			// 
			// gsClientAccCode
			// 
			this.gsClientAccCode.DataMember = "cacc_code";
			// 
			// gsProductCode
			// 
			this.gsProductCode.DataMember = "product_code";
			// 
			// gsBSFlag
			// 
			this.gsBSFlag.DataMember = "buy_sell_txt";
			// 
			// gsExchange
			// 
			this.gsExchange.DataMember = "ex_code";
			// 
			// gsProductName
			// 
			this.gsProductName.DataMember = "pro_name";
			// 
			// gsClientAccName
			// 
			this.gsClientAccName.DataMember = "cacc_name";
			// 
			// gsAEName
			// 
			this.gsAEName.DataMember = "";
			// 
			// gsBrokerCode
			// 
			this.gsBrokerCode.DataMember = "broker_code";
			// 
			// gsInputUser
			// 
			this.gsInputUser.DataMember = "input_user";
			// 
			// gsInputChannel
			// 
			this.gsInputChannel.DataMember = "order_channel_txt";
			// 
			// gsCcy
			// 
			this.gsCcy.DataMember = "";
			// 
			// navigator
			// 
			this.navigator.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.navigator.Location = new System.Drawing.Point(0, 428);
			this.navigator.Name = "navigator";
			// 
			// gsExchTradeTime
			// 
			this.gsExchTradeTime.DataMember = "exch_trade_time";
			this.gsExchTradeTime.FormatString = "yyyy-MM-dd HH:mm:ss";
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
					this.colBSFlag,
					this.colProductCode,
					this.colExchange,
					this.dataColumn5,
					this.dataColumn6,
					this.colProductName,
					this.colOrderNo,
					this.colClientAcc,
					this.colPrice,
					this.colQty,
					this.dataColumn1,
					this.colBrokerCode,
					this.colCreateUser,
					this.dataColumn2,
					this.colCreateTime,
					this.dataColumn3,
					this.colInputChannel,
					this.dataColumn4,
					this.colCllientAccName});
			this.tableData.TableName = "table";
			// 
			// colBSFlag
			// 
			this.colBSFlag.ColumnName = "buy_sell";
			// 
			// colProductCode
			// 
			this.colProductCode.ColumnName = "product_code";
			// 
			// colExchange
			// 
			this.colExchange.ColumnName = "ex_code";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "call_client";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "exch_trade_time";
			// 
			// colProductName
			// 
			this.colProductName.ColumnName = "pro_name";
			// 
			// colOrderNo
			// 
			this.colOrderNo.ColumnName = "order_no";
			// 
			// colClientAcc
			// 
			this.colClientAcc.ColumnName = "cacc_code";
			// 
			// colPrice
			// 
			this.colPrice.ColumnName = "price";
			// 
			// colQty
			// 
			this.colQty.ColumnName = "qty";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "buy_qty";
			// 
			// colBrokerCode
			// 
			this.colBrokerCode.ColumnName = "broker_code";
			// 
			// colCreateUser
			// 
			this.colCreateUser.ColumnName = "input_user";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "group_no";
			// 
			// colCreateTime
			// 
			this.colCreateTime.ColumnName = "create_time";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "client_cat";
			// 
			// colInputChannel
			// 
			this.colInputChannel.ColumnName = "order_channel";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "sell_qty";
			// 
			// colCllientAccName
			// 
			this.colCllientAccName.ColumnName = "cacc_name";
			// 
			// mnuFilterOrder
			// 
			this.mnuFilterOrder.Index = -1;
			this.mnuFilterOrder.Text = "Quick Filter";
			// 
			// ViewTrades2
			// 
			this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.gridData);
			this.Controls.Add(this.navigator);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			this.navigator.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region data formating support

		// fomating the content..
		public static void rowFormatTradeGrid( Janus.Windows.GridEX.RowLoadEventArgs e ) {
		}

		public static void initTradeGrid( lib.ui.control.UIGrid2 a_grid ) {
		}

		#endregion

        public class DSTradeFeeder : UIGrid2DataRowAccessor
        {
            public DSTradeFeeder() : base(ModelCenter.mo.ds.t_trade)
            {
            }

            public string bs_flag { get; }
            public string client_acc_name { get; }
            public decimal? price { get; }
        }
	}
}
