/*
 * Declares the code half of a Windows Forms user control whose designer half docks a single grid,
 * gridOrder, to fill the view and attaches six of its events to handlers here. Construction runs
 * InitializeComponent before init, so any setup in init can rely on the grid and its handlers
 * already being in place. The class exposes events for the broadcast receiver's connection state,
 * for received and updated orders, for grid row loading and cell editing, and for context menu
 * function clicks. Static helpers take a grid or row argument and need no view instance. Nested
 * types supply the context menu item and the argument classes these events carry.
 */
namespace obmeno.ui {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Janus.Windows.GridEX;
	using lib.common;
	using lib.ui;
	using lib.ui.control;
	using lib.ui.events;
	using lib.client;
	using lib.streaming;
	using obmeno.common;
	using obmeno.order;
	
	public partial class ViewOrders3 : UIView {
		/// <summary>
		/// OrderReceived and OrderUpdated use this delegate; its OrderEventArgs derives from
		/// CancelEventArgs, so each handler receives a Cancel flag it can set.
		/// </summary>
		public delegate void OrderEventHandler(object sender, OrderEventArgs e);
		public event BroadcastReceiverEventHandler Disconnected;
		public event BroadcastReceiverEventHandler Reconnected;
		public event BroadcastReceiverEventHandler Reconnecting;
		public event OrderEventHandler OrderReceived;
		public event OrderEventHandler OrderUpdated;
		/// <summary>
		/// LoadingRow, EditingCell and RowClick share their delegate types with the gridOrder
		/// events of the same names, which the designer attaches to the private gridOrder_
		/// handlers, so the view can pass those grid events on to its own subscribers.
		/// </summary>
		public event RowLoadEventHandler LoadingRow;
		public event EditingCellEventHandler EditingCell;
		public event MouseEventHandler RowClick;
		
		/// <see cref="OrderContextMenuFunctionEventArgs"/>
		public delegate void OrderContextMenuFunctionEventHandler(object sender, OrderContextMenuFunctionEventArgs e);
		public event OrderContextMenuFunctionEventHandler OrderContextMenuFunctionClicked;
		public event EventHandler OrderContextMenuPopup;
		public event EventHandler SelectedRowChanged;
		public event EventHandler ActionSettleClick;
		public event EventHandler OrderAcceptChange;
		
		/// <summary>
		/// Both constructors reach this, since the parameterless one chains to the container
		/// constructor, and it always runs after InitializeComponent.
		/// </summary>
		private void init() {
		}
		
		/// <summary>
		/// Static, so it works on whatever row arguments it is given rather than on this view's
		/// grid.
		/// </summary>
		public static void rowFormatOrderGrid(RowLoadEventArgs e) {
		}
		
		public static void initOrderGrid(UIGrid a_grid) {
		}
		
		protected void viewOrder_KeyDown(object sender, KeyEventArgs e) {
		}
		
		public override void initializeUI() {
		}
		
		public void initBroadcastReceiver() {
		}
		
		#region etc
		
		private void debugOut(object a_msg, params object[] a_param) {
		}
		
		/// <summary>
		/// Attached by the designer to gridOrder.FormattingRow, like the other five gridOrder_
		/// handlers it wires up.
		/// </summary>
		private void gridOrder_FormattingRow(object sender, RowLoadEventArgs e) {
		}
		
		private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e) {
		}
		
		private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e) {
		}
		
		private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e) {
		}
		
		private void gsPriceUpAction_LinkClicked(object sender, UIGridCellEventArgs e) {
		}
		
		private void gsPriceDownAction_LinkClicked(object sender, UIGridCellEventArgs e) {
		}
		
		private void updateOrder(int a_step_count) {
		}
		
		/// <summary>
		/// A static public overload, separate from the private instance updateOrder(int); the
		/// argument list selects which one is called.
		/// </summary>
		public static obmeno.order.OrderReturnInfo updateOrder(object a_obj, DataRow a_old_order_row, obmeno.order.OrderUpdateInfo a_info) {
			return null;
		}
		
		private static void approveOrder(string a_order_id) {
		}
		
		private static bool isAllowCancelReplace() {
			return true;
		}
		
		public DataTable dataTable {
			get {
				return null;
			}
			set {
			}
		}
		
		public void clearAllRows() {
		}
		
		#endregion
		
		#region BroadcastReceiver
		
		private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e) {
		}
		
		#endregion
		
		#region Merge
		
		public void fastMergeOrders(DataTable a_order_table) {
		}
		
		#endregion
		
		#region etc
		
		public void setSortOrder(String[] a_sort_columns) {
		}
		
		private void gridOrder_LoadingRow(object sender, RowLoadEventArgs e) {
		}
		
		public void setFilter(StreamingFilter a_filter) {
		}
		
		public void setFilter(StreamingFilter a_filter, bool a_refresh_filter) {
		}
		
		#endregion
		
		#region SocketConnector
		
		public void reconnectSocketConnector() {
		}
		
		#endregion
		
		#region etc
		
		public void setColumnsVisible(String a_columns) {
		}
		
		private void gridOrder_MouseDown(object sender, MouseEventArgs e) {
		}
		
		public void setEnableOrderJournalPriceUpDownButton(bool a_enable) {
		}
		
		private void gridOrder_EditingCell(object sender, EditingCellEventArgs e) {
		}
		
		#endregion
		
		#region RowClick
		
		private void gridOrder_RowClick(object sender, MouseEventArgs e) {
		}
		
		#endregion
		
		#region OrderContextMenu
		
		/// <summary>
		/// Derives from the Windows Forms MenuItem and also implements the library's UIControl
		/// interface; the constructor takes a function key, the display text and a shortcut key.
		/// </summary>
		public class OrderContextMenuItem : MenuItem, UIControl {
			public bool UseTextAntialiasing { get; set; }

			public System.Drawing.Color AntialiasingBackColor { get; set; }

			public String orderContextMenuFunction {
				get {
					return null;
				}
			}
			
			public void resetText() {
			}
			
			public String shortcutKeyText {
				get {
					return null;
				}
			}
			
			public void resetTextIncludeShortcutKey() {
			}
			
			public void initializeUI() {
			}
			
			public virtual void applyAntialiasingText() {
			}
			
			public OrderContextMenuItem(String a_func, String a_text, Keys a_shortcut_key) {
			}
		}
		
		/// <summary>
		/// Takes the same function key, text and shortcut as the OrderContextMenuItem constructor,
		/// plus the position at which the item goes.
		/// </summary>
		public OrderContextMenuItem addContextMenuFunction(String a_func_key, String a_text, Keys a_shortcut_key, int a_index) {
			return null;
		}
		
		private void contextMenu_Popup(object sender, EventArgs e) {
		}
		
		public void toggleFilterOrderRow() {
		}
		
		private void mnuItem_Click(object sender, EventArgs e) {
		}
		
		/// <summary>
		/// Carries a function key string to handlers of OrderContextMenuFunctionClicked.
		/// </summary>
		public class OrderContextMenuFunctionEventArgs : EventArgs {
			public String orderContextMenuFunction {
				get {
					return null;
				}
			}
			
			public OrderContextMenuFunctionEventArgs(String a_func) {
			}
		}
		#endregion
		
		#region Properties
		
		public UIGrid grid {
			get {
				return null;
			}
		}
		
		/// <summary>
		/// With DefaultValue(true), the Windows Forms designer does not serialize this property
		/// while its value equals true.
		/// </summary>
		[DefaultValue(true)]
		public bool autoRefreshFilterWhenRemove {
			get {
				return true;
			}
			set {
			}
		}
		
		#endregion
		
		#region Events
		
		/// <summary>
		/// The designer attaches this to gridOrder.SelectionChanged; it is a separate member from
		/// the public SelectedRowChanged event.
		/// </summary>
		private void gridOrder_SelectionChanged(object sender, EventArgs e) {
		}
		
		public static void rowApplyFilterGrid(GridEX a_grid, System.ComponentModel.CancelEventArgs e) {
		}
		
		private void gridOrder_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e) {
		}
		
		private void gsActionSettle_LinkClicked(object sender, UIGridCellEventArgs e) {
		}
		
		public class OrderEventArgs : System.ComponentModel.CancelEventArgs {
			public OrderEventArgs(obmeno.order.DSOrders a_order) {
			}
		}
		
		private void timerAcceptChange_Tick(object sender, EventArgs e) {
		}

		#endregion
		
		public class IconListIndex {
			public IconListIndex() {
			}
		}
		
		public DataRow getSelectedRow() {
			return null;
		}
	}
}
