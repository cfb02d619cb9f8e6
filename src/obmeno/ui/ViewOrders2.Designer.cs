using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.streaming;
using lib.ui.control;
using obmeno.constant;
using obmeno.order;

namespace obmeno.ui
{
	/// <summary>
	/// The designer half of ViewOrders2 (its own was stripped): the order grid, its tool strips and
	/// context menus, the delegates its events are declared with, and the view members the other
	/// half calls: the module it serves, the order records it shows, its row tests and its requests.
	/// </summary>
	public partial class ViewOrders2
	{
		#region Delegates

		public delegate void OrderEventHandler(object sender, OrderEventArgs e);

		public delegate void OrderContextMenuFunctionEventHandler(object sender, OrderContextMenuFunctionEventArgs e);

		#endregion

		#region Constants

		/// <summary>The UI event a broadcast handed on by the receiver is dispatched under.</summary>
		public const string ON_DEMAND = "ON_DEMAND";

		#endregion

		#region Fields

		private IContainer components = new Container();
		private UIGrid2 gridOrder = new UIGrid2();
		private ToolStripDropDown instantToolStrip = new ToolStripDropDown();
		private ToolStripDropDown editToolStrip = new ToolStripDropDown();
		public obmeno.control.ContextMenuPrice contextMenuPrice = new obmeno.control.ContextMenuPrice();
		public obmeno.control.ContextMenuQty contextMenuQty = new obmeno.control.ContextMenuQty();
		public UIContextMenu contextMenu = new UIContextMenu();
		private MenuItem mnuClose = new MenuItem();
		private ImageList IconList = new ImageList();

		/// <summary>The order context menu (contextMenu).</summary>
		private ContextMenu m_context_menu
		{
			get { return this.contextMenu; }
		}
		private Timer tmrOrderNoteDuration = new Timer();

		/// <summary>The texts of the order context menu items, by function key (shared by every order view).</summary>
		private static UIContextMenuResource context_menu = new UIContextMenuResource();

		private CommonAPI m_api = CommonAPI.getInstance();
		private OrderRecords m_dao;
		private string[] m_sort_columns;
		private bool m_can_updown;
		private bool back_offline_order_tool_strip;

		#endregion

		#region Designer

		/// <summary>
		/// Makes the order grid fill the view, with the order context menu and the grid's events.
		/// Run by the constructors before the other half's init.
		/// </summary>
		private void createComponents()
		{
			this.SuspendLayout();
			this.gridOrder.Dock = DockStyle.Fill;
			this.addColumn("order_no", "Order No.", 80);
			this.addColumn("client_acc_code", "Account", 80);
			this.addColumn("product_code", "Product", 70);
			this.addColumn("product_name", "Name", 120);
			this.addColumn("bs_flag", "B/S", 40);
			this.addColumn("price", "Price", 70);
			this.addColumn("qty", "Qty", 70);
			this.addColumn("exec_qty", "Exec. Qty", 70);
			this.addColumn("outstand_qty", "O/S Qty", 70);
			this.addColumn("avg_price", "Avg. Price", 70);
			this.addColumn("order_status", "Status", 60);
			this.addColumn("create_time", "Time", 120);
			this.addColumn("order_value", "Value", 90);
			this.addColumn("order_equivalent", "Equivalent", 90);
			this.addColumn("OrderAmteng", "Order Amount", 90);
			this.addColumn("ExecAmteng", "Exec. Amount", 90);
			this.addColumn("CRAmteng", "C/R Amount", 90);
			this.addColumn("stop_limit_flag", "Stop Limit", 60);
			this.gridOrder.ContextMenu = this.contextMenu;
			this.gridOrder.RowClick += new MouseEventHandler(this.gridOrder_RowClick);
			this.gridOrder.PaintCell += new EventHandler<Dapfor.Net.Ui.PaintCellEventArgs>(this.grid_PaintCell);
			this.gridOrder.MouseMove += new MouseEventHandler(this.gridOrder_MouseMove);
			this.mnuClose.Text = "Close";
			this.mnuClose.Click += delegate (object sender, EventArgs e) { this.FindForm().Close(); };
			this.contextMenu.MenuItems.Add(this.mnuClose);
			this.contextMenu.Popup += new EventHandler(this.contextMenu_Popup);
			this.StreamingFilterChanged += new EventHandler(this.listenForOrders);
			this.Disposed += delegate (object sender, EventArgs e) { if (this.broadcastReceiver != null) this.broadcastReceiver.listen(null); };
			this.Controls.Add(this.gridOrder);
			this.Name = "ViewOrders2";
			this.Size = new Size(600, 300);
			this.ResumeLayout(false);
		}

		/// <summary>Adds the grid column a_key captioned a_caption.</summary>
		private void addColumn(string a_key, string a_caption, int a_width)
		{
			UIGridColumnStyle l_style = new UIGridColumnStyle();
			l_style.key = a_key;
			l_style.headerText = a_caption;
			l_style.Width = a_width;
			l_style.Visible = true;
			this.gridOrder.Columns.Add(l_style);
		}

		#endregion

		#region View

		private DataTable m_dataTable;

		/// <summary>Shows the rows of the view's table (dataTable), in their order.</summary>
		private void showDataTable()
		{
			this.gridOrder.clearRows();
			if (m_dataTable == null)
			{
				return;
			}
			foreach (DataRow l_row in m_dataTable.Rows)
			{
				this.gridOrder.createGridRow(new ViewOrders2.DSOrdersFeeder(l_row));
			}
		}

		/// <summary>The module the view's requests are sent for.</summary>
		public string moduleID
		{
			get { return ModuleID.ORDER_INST; }
		}

		public string moduleType
		{
			get { return ModuleID.ORDER_INST; }
		}

		public string name
		{
			get { return this.Name; }
		}

		/// <summary>A read-only view takes no keys and no cell edits.</summary>
		[DefaultValue(false)]
		public bool readOnly { get; set; }

		/// <summary>The order rows the view holds (the rows of its table).</summary>
		private OrderRecords data
		{
			get
			{
				if (m_dao == null)
				{
					m_dao = new OrderRecords();
				}
				return m_dao;
			}
		}

		/// <summary>The order the order-note timer waits for (its update stops the timer), if any.</summary>
		public DataRow orderCopy { get; set; }

		/// <summary>The view's window (a floating window when it was torn off), if it has one.</summary>
		public UIViewContainer container
		{
			get { return UIViewContainer.of(this); }
		}

		/// <summary>Where the view's left and top edges are on the screen.</summary>
		public int ViewXPosition
		{
			get { return this.PointToScreen(Point.Empty).X; }
		}

		public int ViewYPosition
		{
			get { return this.PointToScreen(Point.Empty).Y; }
		}

		private void suspendLayout()
		{
			this.gridOrder.SuspendLayout();
		}

		private void resumeLayout()
		{
			this.gridOrder.ResumeLayout();
			this.gridOrder.Invalidate();
		}

		/// <summary>Shows the rows again under the grid's current filter keys.</summary>
		public void refresh(bool a_refilter)
		{
			if (a_refilter)
			{
				this.gridOrder.ActiveInmem.applyFilter();
			}
			this.gridOrder.Invalidate();
		}

		/// <summary>Hands a UI event to the view's owner (the order journal) and raises the matching view event.</summary>
		private void dispatchUIevent(UIEvent a_event)
		{
			if (a_event.type == UIEvent.SELECTION_CHANGED && this.SelectedRowChanged != null)
			{
				this.SelectedRowChanged(this, EventArgs.Empty);
			}
			else if (a_event.type == UIEvent.CONTEXT_MENU_POPUP && this.OrderContextMenuPopup != null)
			{
				this.OrderContextMenuPopup(this, EventArgs.Empty);
			}
		}

		private void debugError(EnumErrorMessage a_message, EnumErrorMessageDetail a_detail)
		{
			base.debugOut("{0} ({1})", a_message, a_detail);
		}

		/// <summary>The main form's streaming connector.</summary>
		private SocketConnector get_Streaming_Connector()
		{
			return lib.ui.appform.UIMainForm.activeMainForm.socketConnector;
		}

		private void viewOrder_DoubleClick(object sender, EventArgs e)
		{
			if (!this.readOnly && this.gridOrder.CurrentRow != null && isAcceptUpdateRow(this.gridOrder.CurrentRow.DataRow as DSOrders.ordersRow))
			{
				this.updateOrder(((DSOrders.ordersRow)this.gridOrder.CurrentRow.DataRow).step_count + 1);
			}
		}

		/// <summary>Shows the order context menu at the mouse.</summary>
		private void showContextMenu()
		{
			if (this.contextMenu.MenuItems.Count > 0)
			{
				this.contextMenu.Show(this.gridOrder, this.gridOrder.PointToClient(Cursor.Position));
			}
		}

		#endregion

		#region Broadcast

		/// <summary>Listens for the orders the view's (new) streaming filter lets through.</summary>
		private void listenForOrders(object sender, EventArgs e)
		{
			if (this.broadcastReceiver == null)
			{
				this.initBroadcastReceiver();
			}
			this.broadcastReceiver.listen(this.streamingFilter);
		}

		/// <summary>
		/// An order broadcast: OrderReceived may refuse it; else its rows go into the view's table (a
		/// row replacing the one of its order_id) and the grid, and OrderUpdated is raised.
		/// </summary>
		private void onMessage(object sender, BroadcastReceiverEventArgs e)
		{
			obmeno.streaming.OrderJournalMessage l_msg = e.data as obmeno.streaming.OrderJournalMessage;
			if (l_msg == null || l_msg.data == null || l_msg.data.orders.Rows.Count == 0 || m_dataTable == null)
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
				return;
			}
			foreach (DataRow l_row in l_msg.data.orders.Rows)
			{
				this.mergeOrder(l_row);
			}
			if (this.OrderUpdated != null)
			{
				this.OrderUpdated(this, l_args);
			}
		}

		/// <summary>Puts order a_row into the view's table (over the row of its order_id) and shows it.</summary>
		private void mergeOrder(DataRow a_row)
		{
			DataRow l_target = m_dataTable.Select("order_id = '" + Convert.ToString(a_row["order_id"]).Replace("'", "''") + "'").FirstOrDefault();
			bool l_new = l_target == null;
			if (l_new)
			{
				l_target = m_dataTable.NewRow();
			}
			foreach (DataColumn l_column in a_row.Table.Columns)
			{
				if (m_dataTable.Columns.Contains(l_column.ColumnName))
				{
					l_target[l_column.ColumnName] = a_row[l_column];
				}
			}
			if (l_new)
			{
				m_dataTable.Rows.Add(l_target);
			}
			m_dataTable.AcceptChanges();
			if (l_new)
			{
				this.gridOrder.createGridRow(new ViewOrders2.DSOrdersFeeder(l_target));
			}
			this.gridOrder.Invalidate();
		}

		#endregion

		#region Order rows

		/// <summary>An order can be changed while it is queued or working (B, O, Q, P), not once filled, cancelled or rejected.</summary>
		private static bool isAcceptUpdateRow(DSOrders.ordersRow a_row)
		{
			if (a_row == null || !a_row.Table.Columns.Contains("order_status") || a_row.Isorder_statusNull())
			{
				return false;
			}
			switch (a_row.order_status)
			{
				case "B":
				case "O":
				case "Q":
				case "P":
					return true;
				default:
					return false;
			}
		}

		/// <summary>The columns a click on which sends the row's amendment.</summary>
		private static bool isCRATEngColumn(string a_column)
		{
			return a_column == "CRAmteng" || a_column == "CRAmtth";
		}

		/// <summary>The stop-loss columns.</summary>
		private static bool isSLColumn(string a_column)
		{
			return a_column != null && a_column.StartsWith("sl_");
		}

		/// <summary>The order a_row amends (its ori_ord_id), or null when it amends none.</summary>
		private DataRow FindParentOrders(DataRow a_row)
		{
			if (a_row == null || !a_row.Table.Columns.Contains("ori_ord_id") || !a_row.Table.Columns.Contains("ord_id"))
			{
				return null;
			}
			string l_parent = Convert.ToString(a_row["ori_ord_id"]);
			if (l_parent.Length == 0 || l_parent == Convert.ToString(a_row["ord_id"]))
			{
				return null;
			}
			return this.data.find(l_parent);
		}

		/// <summary>An updated order is one past its first step.</summary>
		private bool isOrderUpdate(DataRow a_row)
		{
			return a_row.Table.Columns.Contains("step_count") && a_row["step_count"] != DBNull.Value && Convert.ToInt32(a_row["step_count"]) > 0;
		}

		/// <summary>The filter keys of a_filter: for each field, the grid keys of the rows whose value is one of the field's values.</summary>
		private static UIGrid2.FilterKeys getFilterRowKeys(UIGrid2 a_grid, UserFilter a_filter)
		{
			UIGrid2.FilterKeys l_keys = new UIGrid2.FilterKeys();
			if (a_filter == null)
			{
				return l_keys;
			}
			foreach (KeyValuePair<string, System.Collections.ArrayList> l_condition in a_filter.filterConditions)
			{
				List<object> l_rows = new List<object>();
				foreach (KeyValuePair<object, DataRow> l_entry in a_grid.DataKeyIndex)
				{
					DataRow l_row = l_entry.Value;
					if (l_row.Table.Columns.Contains(l_condition.Key) && l_condition.Value.Contains(Convert.ToString(l_row[l_condition.Key])))
					{
						l_rows.Add(l_entry.Key);
					}
				}
				l_keys[l_condition.Key] = l_rows;
			}
			return l_keys;
		}

		/// <summary>The description a request for method a_method is logged under.</summary>
		private static string getMethodDescription(string a_method)
		{
			return "ViewOrders2." + a_method;
		}

		#endregion

		#region DSOrdersFeeder

		public partial class DSOrdersFeeder
		{
			/// <summary>An accessor for the order row a_row.</summary>
			public DSOrdersFeeder(DataRow a_row)
			{
				this.set(a_row);
			}
		}

		#endregion

		#region OrderRecords

		/// <summary>
		/// The order rows the view holds, one a ord_id (its latest step): added or replaced by
		/// AddRecord, taken out by RemoveRecordByID.
		/// </summary>
		private class OrderRecords : List<object>
		{
			public DataRow find(string a_ord_id)
			{
				return this.OfType<DataRow>().FirstOrDefault(x => Convert.ToString(x["ord_id"]) == a_ord_id);
			}

			public void AddRecord(DataRow a_row)
			{
				this.RemoveRecordByID(Convert.ToString(a_row["ord_id"]));
				this.Add(a_row);
			}

			public void RemoveRecordByID(string a_ord_id)
			{
				this.RemoveAll(x => x is DataRow && Convert.ToString(((DataRow)x)["ord_id"]) == a_ord_id);
			}

			/// <summary>Takes out the rows of order a_ord_id and returns them in a table of their own.</summary>
			public DSOrders.ordersDataTable deleteOrder(string a_ord_id, DataRow a_row)
			{
				DSOrders.ordersDataTable l_table = new DSOrders.ordersDataTable();
				DataRow l_old = this.find(a_ord_id);
				if (l_old != null)
				{
					l_table.ImportRow(l_old);
				}
				this.RemoveRecordByID(a_ord_id);
				return l_table;
			}

			/// <summary>Adds the rows of a_table.</summary>
			public void insertOrder(DataTable a_table)
			{
				foreach (DataRow l_row in a_table.Rows)
				{
					this.Add(l_row);
				}
			}
		}

		#endregion
	}
}
