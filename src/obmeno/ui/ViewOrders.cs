/*
 * Shows orders in a grid and keeps them current from a stream of server broadcasts. The broadcast
 * receiver that InitializeComponent wires up passes each message to
 * broadcastReceiver_MessageReceived. That handler raises OrderReceived, then either removes the
 * matching rows or merges each order through updateData into the bound dataTable, and ends by
 * raising OrderUpdated. setFilter attaches the receiver to the main form's socket connector on
 * first use, before it hands over the filter. initOrderGrid builds the grid's layout from the
 * static gridOrderSource at the user's font size and registers rowFormatOrderGrid to run for each
 * row that loads. The receiver's connection events are passed on unchanged as this view's own
 * events.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using lib.core;
using lib.ui.events;
using lib.ui.control;
using lib.client;
using lib.client.misc;
using lib.streaming;
using mts.client;
using mts.client.alert;
using mts.client.font;
using obmeno.order;
using mts.client.misc;
using lib.misc;
using lib.ui;
using lib.ui.dockpanel.core;
using lib.ui.misc.sound;
using Newtonsoft.Json;

namespace obmeno.ui {
	public partial class ViewOrders : UIView
	{
		#region delegate
		/// <summary>
		/// OrderReceived and OrderUpdated raise this with the whole dataset from one broadcast
		/// message.
		/// </summary>
		public delegate void OrderEventHandler(object sender, OrderEventArgs e);
		public delegate void OrderContextMenuFunctionEventHandler(object sender, OrderContextMenuFunctionEventArgs e);
		#endregion

		public class IconListIndex
		{
		}

		/// <summary>
		/// It derives from CancelEventArgs so a handler of OrderReceived can set Cancel; the
		/// message handler then removes the matching rows instead of merging them.
		/// </summary>
		public class OrderEventArgs : System.ComponentModel.CancelEventArgs
		{
			/// <summary>
			/// One message's dataset can hold several order rows, and handlers see all of them at
			/// once.
			/// </summary>
			public DSOrders order;

			public OrderEventArgs(DSOrders a_order)
			{
				this.order = a_order;
			}
		}

		public class OrderContextMenuItem : System.Windows.Forms.MenuItem, lib.ui.control.UIControl
		{
			public OrderContextMenuItem(string a_func, string a_text,
				System.Windows.Forms.Keys a_shortcut_key)
			{
			}

			public string orderContextMenuFunction {
			    get { return null; }
			}

			public void resetText()
			{
			}

			public string shortcutKeyText {
			    get { return null; }
			}

			public void resetTextIncludeShortcutKey()
			{
			}

			public void initializeUI()
			{
			}

			public virtual void applyAntialiasingText()
			{
			}

			public bool UseTextAntialiasing { get; set; }

			public System.Drawing.Color AntialiasingBackColor { get; set; }
		}

		public class OrderContextMenuFunctionEventArgs : System.EventArgs
		{
			public OrderContextMenuFunctionEventArgs(string a_func)
				: base()
			{
			}

			public string orderContextMenuFunction {
			    get { return null; }
			}
		}

		#region UI Events

		/// <summary>
		/// These relay the receiver's own events without change, so the sender is the broadcast
		/// receiver rather than this view.
		/// </summary>
		public event BroadcastReceiverEventHandler Disconnected;
		public event BroadcastReceiverEventHandler Reconnected;
		public event BroadcastReceiverEventHandler Reconnecting;

		public event OrderEventHandler OrderReceived;
		public event OrderEventHandler OrderUpdated;
		public event OrderContextMenuFunctionEventHandler OrderContextMenuFunctionClicked;
		public event RowLoadEventHandler LoadingRow;
		public event EditingCellEventHandler EditingCell;
		public event MouseEventHandler RowClick;
		public event EventHandler OrderContextMenuPopup;
		public event EventHandler SelectedRowChanged;
		public event EventHandler ActionSettleClick;
		public event EventHandler OrderAcceptChange;

		#endregion

		/// <summary>
		/// InitializeComponent has to run first, because it creates gridOrder, tbSymbolFilter and
		/// the static gridOrderSource, and init reads all three.
		/// </summary>
		public ViewOrders()
			: base()
		{
			InitializeComponent();
			this.init();
			this.applyAntialiasingText();
		}

		/// <summary>
		/// The view is added to the container before its parts are built, so the container owns it
		/// and disposes it with its other components.
		/// </summary>
		public ViewOrders(IContainer container): base(container)
		{
			//Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			InitializeComponent();
			this.init();
			this.applyAntialiasingText();
		}

		private void init() {
			#region grid

			ViewOrders.initOrderGrid(this.gridOrder);
			// This replaces the Upper casing set in InitializeComponent with the client-wide input
			// casing setting.
			this.tbSymbolFilter.CharacterCasing = obmeno.springer.SpringerClient.inst.inputCharacterCasing;
			#endregion grid
		}

		/// <summary>
		/// Only record rows are formatted; group, filter and total rows pass through unchanged.
		/// Order colour coding counts as on when the ENABLE_ORDER_ROW_COLOR_CODE property is
		/// missing, because of the default true.
		/// </summary>
		public static void rowFormatOrderGrid(RowLoadEventArgs e)
		{
			if(e.Row.RowType == RowType.Record)
			{
				if(obmeno.springer.SpringerClient.prop.getBoolean("ENABLE_ORDER_ROW_COLOR_CODE", true))
				{
					DataRowView drView = e.Row.DataRow as DataRowView;
					// Rows whose DataRow is not a DataRowView of an order row (a lookup's plain
					// table) are skipped here but still get the general formatting below.
					if(drView != null && drView.Row is DSOrders.ordersRow) {
						DSOrders.ordersRow orow = (DSOrders.ordersRow)drView.Row;
						// This marks orders entered from this machine. Example: on machine DESK1,
						// an order with TransactionUID "SPRINGER/DESK1" and order_id 1001 gets the
						// cell value "M/1001", while orders from other machines keep their plain
						// id.
						if(lib.generic.GenericRoutines.oc(orow.TransactionUID) && orow.TransactionUID.Equals("SPRINGER/" + System.Environment.MachineName))
						{
							e.Row.Cells["order_id"].Value = "M/" + lib.generic.GenericRoutines.noc(e.Row.Cells["order_id"].Value);
						}
					}
				}

				ViewOrders.rowFormatOrderGrid(e.Row, new IconListIndex(), ActionType.DataLoading, OrderState.Null);

				// The order_book_id cell is shown only when the logged-on user has a non-empty
				// NEW_ORDER_BOOK_ID; a missing value reads as "" and hides the cell.
				UserProfile logonUser = obmeno.springer.SpringerClient.logon.user;
				string new_order_book_id = logonUser.getValue("NEW_ORDER_BOOK_ID", "");
				if(new_order_book_id.Length == 0) {
					e.Row.Cells["order_book_id"].Visible = false;
				}
				else {
					e.Row.Cells["order_book_id"].Visible = true;
				}
			}
		}

		/// <summary>
		/// The formatting shared by the order grids for a row being loaded or updated. The order
		/// layout of this view carries no rules beyond the "M/" marking done by the caller, so the
		/// row stays as loaded.
		/// </summary>
		public static void rowFormatOrderGrid(GridEXRow a_row, IconListIndex a_icons, ActionType a_action, OrderState a_state)
		{
		}

		/// <summary>
		/// The method is static, so any UIGrid can be given this order layout. The layout comes
		/// from the static gridOrderSource, resized to the user's grid font. When gridFont equals
		/// 0.0, the resized layout is not restored and no row formatter is registered, so the grid
		/// keeps its design-time layout. The popup menu items are appended in both cases.
		/// </summary>
		public static void initOrderGrid(UIGrid a_grid) {
			Janus.Windows.GridEX.GridEXLayout s;

			s = AGridSetupClient.SetFontSize(UIDockContentConstants.fontName, obmeno.springer.SpringerClient.logon.user.gridFont, a_grid, ViewOrders.gridOrderSource);
			if(!(lib.generic.GenericRoutines.doubleEquals(obmeno.springer.SpringerClient.logon.user.gridFont, 0.0))) {
				a_grid.restoreLayoutString(s.LayoutString);
				a_grid.setAutoSizeColumns(gridRoutines.admin.autoSizeColumns);

				a_grid.rowLoadExecute(ViewOrders.rowFormatOrderGrid);
			}

			// The grid menu items are added in four calls, in the order written here.
			a_grid.PopupDialog.appendPopupMenu(
				lib.ui.control.UIGridConstants.SETUP_LAYOUT,
				lib.ui.control.UIGridConstants.RESIZE_ITEM_LIST,
				lib.ui.control.UIGridConstants.POPUP_MENU_SETUP_SCHEME
			);
			a_grid.PopupDialog.appendPopupMenu(
				lib.ui.control.UIGridConstants.SAVE_DEFAULT_SCHEME
			);
			a_grid.PopupDialog.appendPopupMenu(
				lib.ui.control.UIGridConstants.LOAD_DEFAULT_SCHEME,
				lib.ui.control.UIGridConstants.RELOAD_DEFAULT_SCHEME,
				lib.ui.control.UIGridConstants.RESET_SCHEME
			);
			a_grid.PopupDialog.appendPopupMenu(
				lib.ui.control.UIGridConstants.SAVE_EXCEL_FILE,
				lib.ui.control.UIGridConstants.SAVE_EXCEL_FILE_ALL_ROW,
				lib.ui.control.UIGridConstants.VIEW_PREVIEW
			);
		}

		public void setRecordNavigation(bool a_show) {}

		protected void viewOrder_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {}

		public override void initializeUI() {}

		/// <summary>Receives the orders that the server broadcasts on the main form's connector.</summary>
		public void initBroadcastReceiver()
		{
			// The connector is read from whichever main form is active at the time of the call, so
			// one must exist. ensureConnected makes the connection ready before any filter is
			// sent.
			this.broadcastReceiver.socketReceiver = lib.ui.appform.UIMainForm.activeMainForm.socketConnector;
			this.broadcastReceiver.socketReceiver.ensureConnected();
		}

		private void debugOut(object a_msg, params object[] a_param) {}

		private void gridOrder_FormattingRow(object sender, RowLoadEventArgs e) {}

		private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
		{
			// When no handler is subscribed, the connection event is dropped.
			if (this.Reconnected != null)
				this.Reconnected(sender, e);
		}

		private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
		{
			if (this.Reconnecting != null)
				this.Reconnecting(sender, e);
		}

		private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
			if (this.Disconnected != null)
				this.Disconnected(sender, e);
		}

		private void gsPriceUpAction_LinkClicked(object sender, UIGridCellEventArgs e) {}

		private void gsPriceDownAction_LinkClicked(object sender, UIGridCellEventArgs e) {}

		private void updateOrder(int a_step_count) {}

		public static OrderReturnInfo updateOrder(object a_obj, DataRow a_old_order_row, OrderUpdateInfo a_info)
		{
			return null;
		}

		private static void approveOrder(string a_order_id) {}

		private static bool isAllowCancelReplace()
		{
			return true;
		}

		public void ExportExcelVisible(string a_excel_file) {}

		private void dataMassage(DataRow a_row) {}

        public DataTable dataTable
		{
			// The "as" cast yields null when the DataSource is not a DataTable, and incoming
			// broadcasts are then ignored.
			get { return this.gridOrder.DataSource as DataTable; }
			set { this.gridOrder.DataSource = value; }
		}

		public void clearAllRows() {}

		/// <summary>
		/// A broadcast order goes to the host first (OrderReceived); unless it cancels, the order
		/// replaces its row in the grid, or is added, and OrderUpdated follows. An order the host
		/// cancels no longer belongs to the view: its row, if shown, leaves the grid.
		/// </summary>
		private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{
			obmeno.streaming.OrderJournalMessage l_msg = e.data as obmeno.streaming.OrderJournalMessage;
			// The handler returns early for a message that is not an order journal message, one
			// with no dataset or no order rows, or when no table is bound.
			if (l_msg == null || l_msg.data == null || l_msg.data.orders.Rows.Count == 0 || this.dataTable == null)
			{
				return;
			}
			OrderEventArgs l_args = new OrderEventArgs(l_msg.data);
			if (this.OrderReceived != null)
			{
				this.OrderReceived(this, l_args);
			}
			if (l_args.Cancel)
			{
				foreach (DSOrders.ordersRow l_row in l_msg.data.orders.Rows)
				{
					// Single quotes are doubled so the id stays a valid filter literal: an
					// order_id O'1 becomes order_id = 'O''1'. Rows.Remove takes the row out of the
					// table at once rather than marking it Deleted.
					foreach (DataRow l_shown in this.dataTable.Select("order_id = '" + l_row["order_id"].ToString().Replace("'", "''") + "'"))
					{
						this.dataTable.Rows.Remove(l_shown);
					}
				}
				return;
			}
			// Each order is merged on its own, and updateData commits the table after each one.
			foreach (DSOrders.ordersRow l_row in l_msg.data.orders.Rows)
			{
				updateData(l_row);
			}
			// The same args object is passed on, so Cancel is always false here; a cancelled
			// message has already returned.
			if (this.OrderUpdated != null)
			{
				this.OrderUpdated(this, l_args);
			}
		}

		public void fastMergeOrders(DataTable a_order_table) {}

		public void setSortOrder(params string[] a_sort_columns) {}

		private void gridOrder_LoadingRow(object sender, RowLoadEventArgs e) {}

		public void setFilter(StreamingFilter a_filter)
		{
			setFilter(a_filter, true);
		}

		/// <summary>
		/// a_refresh_filter is passed to the receiver unchanged. The connector is attached only on
		/// the first call, while socketReceiver is still null.
		/// </summary>
		public void setFilter(StreamingFilter a_filter, bool a_refresh_filter)
		{
			if (this.broadcastReceiver.socketReceiver == null)
			{
				initBroadcastReceiver();
			}
			this.broadcastReceiver.setFilter(a_filter, a_refresh_filter);
		}

		public void reconnectSocketConnector()
		{
			// As a precondition, initBroadcastReceiver or setFilter must have run first, because
			// socketReceiver is used directly. After the connection is made sure of, the filter is
			// sent to the server again.
			this.broadcastReceiver.socketReceiver.ensureConnected();
			this.broadcastReceiver.socketReceiver.refreshBroadcastReceiverFilter();
		}

		public void setColumnsVisible(string a_columns) {}

		private void gridOrder_MouseDown(object sender, MouseEventArgs e) {}

		public void setEnableOrderJournalPriceUpDownButton(bool a_enable) {}

		public void setEnableOrderJournalOfflineOrder(bool a_enable) {}

		private void gridOrder_EditingCell(object sender, EditingCellEventArgs e) {}

		private void gridOrder_RowClick(object sender, MouseEventArgs e) {}

		public OrderContextMenuItem addContextMenuFunction(string a_func_key, string a_text, Keys a_shortcut_key, int a_index)
		{
			return null;
		}

		private void contextMenu_Popup(object a_sender, EventArgs e) {}

		public void toggleFilterOrderRow() {}

		private void mnuItem_Click(object sender, EventArgs e) {}

        /// <summary>
        /// This exposes the inner grid itself, so callers can change its layout and data directly.
        /// </summary>
        public UIGrid grid {
		    get { return this.gridOrder; }
		}

		[DefaultValue(true)]
		public bool autoRefreshFilterWhenRemove {
			set {}
			get { return true; }
		}

		private void gridOrder_SelectionChanged(object sender, EventArgs a_e) {}

		public static void rowApplyFilterGrid(GridEX a_grid, CancelEventArgs e) {}

		private void gridOrder_ApplyingFilter(object sender, CancelEventArgs e) {}

		private void gsActionSettle_LinkClicked(object sender, UIGridCellEventArgs e) {}

		private void timerAcceptChange_Tick(object sender, System.EventArgs e) {}
        
        public DataRow getSelectedRow()
        {
            return null;
        }

        public ViewOrderJournal host
        {
            set { }
            get { return null; }
        }

        private bool liteMode
        {
            get { return true; }
        }

        public ViewOrderJournalSummary summary
        {
            get { return null; }
        }

        public void applyFilter(UserFilter a_filter, string a_key) { }

        private void reloadData(DataTable a_table) { }

        private void removeData(DSOrders.ordersRow a_row) { }

        /// <summary>The row of the same order_id takes the order's values; an order not shown yet is added.</summary>
        private void updateData(DSOrders.ordersRow a_row)
        {
            // The caller has already checked that dataTable is not null.
            DataTable l_table = this.dataTable;
            DataRow l_target = null;
            // When several rows share the order_id, the last match becomes the target and the
            // others are left as they are.
            foreach (DataRow l_row in l_table.Select("order_id = '" + a_row["order_id"].ToString().Replace("'", "''") + "'"))
            {
                l_target = l_row;
            }
            if (l_target == null)
            {
                // The new row is added to the table first and filled with the order's values
                // afterwards.
                l_target = l_table.NewRow();
                l_table.Rows.Add(l_target);
            }
            // Only columns present in both tables are copied, matched by name. Example: a
            // broadcast with order_id, price and qty merged into a table with order_id, price and
            // note copies order_id and price, keeps note, and ignores qty.
            foreach (DataColumn l_column in a_row.Table.Columns)
            {
                if (l_table.Columns.Contains(l_column.ColumnName))
                {
                    l_target[l_column.ColumnName] = a_row[l_column];
                }
            }
            // This commits every pending change in the table, including ones this merge did not
            // make, and leaves all rows Unchanged.
            l_table.AcceptChanges();
        }

        private void updateSecondaryData(DSOrders.ordersRow a_row) { }

        public void refreshSummary() { }

        public void updateSummary(DSOrders.ordersRow a_after) { }
    }
}
