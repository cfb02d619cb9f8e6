/*
 * Shows trades in a grid, dims rows that are not live or not picked out by a filter, and ties the
 * grid to a streaming broadcast feed. setFilter stores a StreamingFilter and can call
 * reconnectSocketConnector. That method sets the filter's groupBy property and the grid's
 * ClearTable flag from the grid's Tag and the filter's GroupType, then connects the shared
 * BroadcastReceiver while isRunning is set. The needRefresh flag is shared by clearAllRows and
 * reconnectSocketConnector, and both set it back to false once they act on it. Row clicks and note
 * edits push entities into UICC, and context menu items raise ContextMenuFunctionClicked with
 * their function key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using GrapeCity.ActiveReports.SectionReportModel;

using lib;
using lib.client;
using lib.common;
using lib.data;
using lib.util;
using lib.streaming;
using lib.ui.control;

using obmeno.common;
using mts.client;

namespace obmeno.ui
{
	public partial class ViewTrades : UIView
	{
		#region .Net Component Designer generated code
		
		/// <summary>
		/// InitializeComponent also wires the grid and menu handlers and calls
		/// connectBroadcastReceiver, so the feed is hooked up before init runs; init has an empty
		/// body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewTrades()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

			init();
		}

		/// <summary>
		/// The view is added to the container before its controls are built, so the container's
		/// disposal covers this view too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewTrades(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			init();
		}
		
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init()
		{
		}

        #region static methods

		/// <summary>
		/// Only rows that have a leavings_qty cell and fail TradeData.isLiveTrade get the
		/// GRID_ROW_FILTER style; rows without that cell keep the style they have.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void rowFormatTradeGrid(RowLoadEventArgs e)
		{
            if (e.Row.Cells[TC.leavings_qty] != null && !lib.data.TradeData.isLiveTrade(e.Row.Cells))
                e.Row.Style = lib.util.Style.GRID_ROW_FILTER;
		}

		/// <summary>
		/// Group colours are applied with the background flag false, then five quantity columns are
		/// added. rowFormatTradeGrid is registered for row loading, and resume is called last, once
		/// the columns and the handler are in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void initTradeGrid(UIGrid a_grid)
		{
			UIGridUtil.initGridGroupColor(a_grid);
			UIGridUtil.initGridGroupColor_Background(a_grid, false);
			
			GridEXColumn col;
			UIGridUtil.addColumn(a_grid.RootTable, TC.cl_order_qty, Resource.CLORDER_QTY_COLNAME, true, 0.0f);
			UIGridUtil.addColumn(a_grid.RootTable, TC.cross_order_qty, Resource.CROSSORDER_QTY_COLNAME, true, 0.0f);
			UIGridUtil.addColumn(a_grid.RootTable, TC.cross_last_qty, Resource.CROSSFILLED_QTY_COLNAME, true, 0.0f);
			UIGridUtil.addColumn(a_grid.RootTable, TC.cross_leavings_qty, Resource.CROSSLEAVINGS_QTY_COLNAME, true, 0.0f);
			// existing_qty is the only one of these columns that is set to NoEdit, so it cannot be
			// edited in the grid.
			col = UIGridUtil.addColumn(a_grid.RootTable, TC.existing_qty, Resource.EXISTING_QTY_COLNAME, true, 0.0f);
			col.EditType = EditType.NoEdit;

            /// to enable formatting of row
            a_grid.rowLoad(rowFormatTradeGrid);
			a_grid.resume();
		}

        #endregion
        #region override methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();
		}

		/// <summary>
		/// Adds gridData_FormattingRow on top of gridData_LoadingRow, which InitializeComponent
		/// already attached; each further call adds the handler once more.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void initBroadcastReceiver()
		{
            debugOut("initBroadcastReceiver()");

		    this.gridData.LoadingRow += new RowLoadEventHandler(this.gridData_FormattingRow);			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
        #endregion
        #region .Net Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.gridData = new lib.ui.control.UIGrid();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.SuspendLayout();
			// 
			// contextMenu
			// 
			this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
			// 
			// gridData
			// 
			this.gridData.ContextMenu = this.contextMenu;
			this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridData.Name = "gridData";
			this.gridData.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_LoadingRow);
			this.gridData.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridData_EditingCell);
			this.gridData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridData_MouseDown);
			// 
			// ViewTrades
			// 
			this.Controls.Add(this.gridData);
			this.Name = "ViewTrades";
			this.ResumeLayout(false);
			this.connectBroadcastReceiver();
		}
        #endregion
        #region private methods
		
		/// <summary>
		/// Output has the form "***** ViewTrades: [Name] message" plus CRLF, run through
		/// StringUtil.argumentsFormat with a_param. Debug.WriteLine emits only in DEBUG builds, and
		/// a null a_msg throws at ToString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			StringBuilder msg = new StringBuilder("***** ViewTrades: [");
			msg.Append(this.Name).Append("] ");
			msg.Append(a_msg.ToString());
			msg.Append("\r\n");
			Debug.WriteLine(StringUtil.argumentsFormat(msg.ToString(), a_param));
		}

		/// <summary>
		/// Acts only while the filter row is hidden (see toggleFilterOrderRow). Then record and
		/// group header rows are dimmed when the grid has no filter text, no filter condition and
		/// no view filter. For example, with no filter set every record row is dimmed, but once
		/// setFilter stores a filter none are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
		{
			// change the style for any orders which are not to be considered
			// for crossing, i.e. they are only included because of other
			// orders which match the filter criteria

		    if (this.grid.FilterRowButtonVisible != InheritableBoolean.True)
            {
                if ((e.Row.RowType == RowType.Record || e.Row.RowType == RowType.GroupHeader)
                    && this.gridData.FilterText.Length == 0
                    && this.gridData.FilterCondition == null
                    && filter == null)
                {
                    e.Row.Style = Style.GRID_ROW_FILTER;
                }
            }
		}

		/// <summary>
		/// The three receiver handlers below pass the receiver's event args unchanged to this
		/// view's matching On methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void broadcastReceiver_Reconnected(object sender, lib.streaming.BroadcastReceiverEventArgs e)
		{
			this.OnReconnected(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void broadcastReceiver_Reconnecting(object sender, lib.streaming.BroadcastReceiverEventArgs e)
		{
			this.OnReconnecting(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void broadcastReceiver_Disconnected(object sender, lib.streaming.BroadcastReceiverEventArgs e)
		{
			this.OnDisconnected(e);
		}

        #endregion
        #region public methods

		/// <summary>
		/// An empty grid only shows the no-data message. Otherwise CopyCells runs before
		/// grid.clipboard is read, and the grid's Tag text, trade count and visible row count go to
		/// ExportGroup with the file path; a null Tag throws at ToString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportExcelVisible(string a_excel_file)
		{
			if (grid.RowCount == 0)
			{
				UIUtil.criticalMessageBox(MTSMessage.NO_DATA_TO_EXPORT.error);
				return;
			}

			debugOut(" + Starting ViewTrade Clipboard excel exporter");

			grid.CopyCells();

			debugOut(" - Importing into Excel");
			ExportMTSReportGroup ExportXLS = new ExportMTSReportGroup();
			
			ExportXLS.ExportGroup(grid.Tag.ToString(), grid.clipboard, grid.tradeCount, grid.rowCountVisible, a_excel_file);
		}

		/// <summary>
		/// The getter returns null when the grid's DataSource is not a DataTable, and clearAllRows
		/// would then throw on Rows.
		/// </summary>
		public DataTable dataTable { get { return this.gridData.DataSource as DataTable; } set { this.gridData.DataSource = value; } }

		/// <summary>
		/// Does nothing unless needRefresh is set, and clears it first, so a repeat call does
		/// nothing until the flag is set again. Dropping the filter makes gridData_FormattingRow
		/// dim rows again while the grid has no filter text or condition.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void clearAllRows()
		{
			if (this.needRefresh)
			{
				this.needRefresh = false;

				filter = null;

				this.dataTable.Rows.Clear();

				// make sure that the highlighted row is cleared
				this.selected_key = null;

                this.UICC.updateUIComponents();
			}
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void broadcastReceiver_MessageReceived(object sender, lib.streaming.BroadcastReceiverEventArgs e)
		{
		}

		/// <summary>
		/// Preset sorting on the grid
		/// </summary>
		/// <param name="a_sort_columns">Grid Columns to sort by.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void setSortOrder(string[] a_sort_columns)
		{
            // The grid's grouping is removed before the sort columns are applied.
            this.grid.ungroup();
			setSortOrderInternal(a_sort_columns);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
		{
		}

		/// <summary>
		/// Refreshes at once; use the two-argument form to store a filter and reconnect later.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setFilter(StreamingFilter a_filter)
		{
			setFilter(a_filter, true);
		}

		/// <summary>
		/// A null a_filter throws inside the debugOut call, before the field is set. With
		/// a_refresh_filter false only the field changes, and the caller must later call
		/// reconnectSocketConnector for the filter to reach the feed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setFilter(StreamingFilter a_filter, bool a_refresh_filter)
		{
            debugOut("setFilter(" + a_filter.ToString() + ") a_refresh_filter = " + a_refresh_filter);

			filter = a_filter;

			// if we don't want to refresh the filter just yet, we can just set the
			// filter, and not cause a refresh, as it will happen afterwards
			if (a_refresh_filter)
			{
				this.reconnectSocketConnector();

				if (this.trade_count_label != null)
					this.trade_count_label.Text = "";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void reconnectSocketConnector()
		{
            // When the host setting is "localhost" or null, nothing is regrouped and no connection
            // is made.
            if (Settings.instance().SOCKET_CONNECTOR_FILTER_HOST == "localhost" || Settings.instance().SOCKET_CONNECTOR_FILTER_HOST == null)
				return;
			// if the current view displays orders, base the root table group column
			// on the 'underlying' field, otherwise use the 'filter_num' field

			// that enables us to display the orders broken down by which of the
			// filters caused that order to qualify for inclusion
			///TradeViewer should always be ClearTable == true,
			///Not DeskViewer
            bool setClearTable = (this.GetType().ToString().Equals("obmeno.ui.TradeViewer") ? true : false);
			
			// A grid tagged TradeBalanceGrid always groups by accountName, whatever the filter's
			// GroupType. With a null filter no branch changes ClearTable.
			if (filter != null && grid.Tag != null && grid.Tag.Equals("TradeBalanceGrid"))
			{
				filter.setPropValue("groupBy", "accountName");
				grid.ClearTable = setClearTable;
			}
			else
			{
				if (filter != null)
				{
					// A null GroupType throws here. For example, GroupType "Underlyings" gives
					// groupBy "underlying", and any value other than the two shown gives
					// "filter_num".
					if (filter.GroupType.Equals("Accounts"))
					{
						filter.setPropValue("groupBy", "accountName");
						grid.ClearTable = setClearTable;
                    }
                    else if (filter.GroupType.Equals("Underlyings"))
					{
						filter.setPropValue("groupBy", "underlying");
						grid.ClearTable = setClearTable;
					}
					else
					{
						filter.setPropValue("groupBy", "filter_num");
						grid.ClearTable = setClearTable;
					}
				}

			}
			// While not running nothing connects, and needRefresh stays as it was for a later
			// call.
			if (isRunning)
			{
			    BroadcastReceiver br = BroadcastReceiver.Instance;
			    if (grid.Tag != null && grid.Tag.Equals("TradeBalanceGrid"))
			    {

			        // The grid's FilterType chooses between the checkbox and command connection
			        // paths for the balance grid.
			        if (grid.FilterType != null && grid.FilterType.Equals(FilterTypes.CHECKBOX))
			        {
			            br.connectToBroadcastServerWithCheckboxFilters(this.filter, this.needRefresh);
			        }
			        else
			        {
			            br.connectToBroadcastServerWithCommandFilters(this.filter, this.needRefresh);
			        }
                }
			    else
			    {
			        // Grids not tagged TradeBalanceGrid connect with a fresh TradeJournalFilter
			        // grouped by filter_num, not with this.filter, so the groupBy set above is not
			        // passed for them.
			        StreamingFilter deskFilter = new obmeno.streaming.TradeJournalFilter();
			        deskFilter.DefaultGroupBy = "filter_num";
			        br.connectToBroadcastServerWithCheckboxFilters(deskFilter, this.needRefresh);
			    }
			    this.needRefresh = false;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void setColumnsVisible(string a_columns)
		{
			grid.setColumnsVisible(a_columns);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridData_MouseDown(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Only the notes column is handled. The current row's note_id always goes to UICC, but the
		/// UI components are updated only while the view is running.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridData_EditingCell(object sender, EditingCellEventArgs e)
		{
			// for notes, make sure the note finalized label is appropriately set
			// and the note text area is formatted correctly.
			if (e.Column.Index == TC.notes)
			{
                if (this.isRunning)
                {
                    this.UICC.setEntity(HCore.ids.note_id, this.gridData.getCurrentRowFindValue(lib.TC.note_id));
                    this.UICC.updateUIComponents();
                }
                else this.UICC.setEntity(HCore.ids.note_id, this.gridData.getCurrentRowFindValue(lib.TC.note_id));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridData_RowClick(object sender, MouseEventArgs e)
		{
		    // A clicked row with no integer trd_id, for example a group header row, is ignored.
		    object trd_id = gridData.GetValue(TC.trd_id);
		    if (!(trd_id is int))
		        return;
		    int key = (int)trd_id;
			// selected_key is stored before the trades lookup, so a trd_id missing from trades
			// still changes the selection, but UICC is left as it was.
			selected_key = gridData.getCurrentRowFindValue(TC.trd_id);
           	if (this.trades.ContainsKey(key))
            {
                this.UICC.setEntity(this.trades[key]);
                this.UICC.updateUIComponents();
            }
		}

		/// <summary>
		/// a_index must lie in 0..Count-1, so an item cannot be appended at the end. For example, a
		/// menu of 3 items accepts indexes 0 to 2 and returns null for 3, and an empty menu accepts
		/// none. Clicking an added item raises ContextMenuFunctionClicked with a_func_key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContextMenuItem addContextMenuFunction(string a_func_key, string a_text, int a_index)
		{
			ContextMenuItem mi = null;
			
			if (a_index >= 0 && a_index < this.contextMenu.MenuItems.Count)
			{
				mi = new ContextMenuItem(a_func_key, a_text);
				mi.Click += new EventHandler(mnuItem_Click);
				this.contextMenu.MenuItems.Add(a_index, mi);
			}
			return mi;
		}
		
		/// <summary>
		/// ContextMenuPopup is raised in every branch. The type check matches UIGridGroup exactly,
		/// not its subclasses, and a popup over its child named pTitleBar also raises
		/// COPY_INTO_UNDERLYING_GRID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contextMenu_Popup(object sender, EventArgs e)
		{
			// The cursor position is turned into the parent's client coordinates before the
			// parent searches for the child at that point.
			Point current_position = this.Parent.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
			// if parent is a UIGridGroup, need to adjust for the offset
			if (this.Parent.GetType() == typeof(UIGridGroup))
			{
				Control ctr = this.Parent.GetChildAtPoint(current_position);
				if (ctr != null && ctr.Name == "pTitleBar")
				{
					OnContextMenuPopup(EventArgs.Empty);
					OnContextMenuFunctionClicked(new ContextMenuFunctionEventArgs(MenuItemNames.COPY_INTO_UNDERLYING_GRID));
				}
				else
				{
					OnContextMenuPopup(EventArgs.Empty);
				}
			}
			else
			{
				OnContextMenuPopup(EventArgs.Empty);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void toggleFilterOrderRow()
		{
			// Switches between two layouts: filter row shown with 9 frozen columns and the
			// group-by box hidden, or filter row hidden with no frozen columns and the box shown.
			// Refetch follows each switch so that row formatting runs again against the new
			// FilterRowButtonVisible.
			if (this.grid.FilterRowButtonVisible == InheritableBoolean.True)
			{
			    this.grid.FrozenColumns = 0;
			    this.grid.FilterRowButtonVisible = InheritableBoolean.False;
				this.grid.GroupByBoxVisible = true;
				this.grid.Refetch();
            }
			else
			{
				this.grid.FrozenColumns = 9;
				this.grid.FilterRowButtonVisible = InheritableBoolean.True;
				this.grid.GroupByBoxVisible = false;
				this.grid.Refetch();
			}
		}

		#region Context Menus
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuItem_Click(object sender, EventArgs e)
		{
			// The sender must be a ContextMenuItem; any other sender throws InvalidCastException
			// at the cast.
			OnContextMenuFunctionClicked(new ContextMenuFunctionEventArgs(((ContextMenuItem)sender).contextMenuFunction));
		}

		/// <summary>
		/// Returns the same object as gridData; the code uses both names for it.
		/// </summary>
		public UIGrid grid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return gridData; }
		}

		/// <summary>
		/// The function key is fixed at construction, and it is what mnuItem_Click passes on in
		/// place of the item's display text.
		/// </summary>
		public class ContextMenuItem : System.Windows.Forms.MenuItem
		{
			private string _contextMenuFunction;

			public string contextMenuFunction
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _contextMenuFunction; }
			}

			/// <summary>
			/// Maps each of the twelve known function keys to its Resource text. An unknown or null
			/// key matches no case and leaves Text as it was.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void resetText()
			{
				switch (this.contextMenuFunction)
				{
					case MenuItemNames.SAVE_LAYOUT:
						this.Text = Resource.SAVE_LAYOUT;
						break;
					case MenuItemNames.RESET_LAYOUT:
						this.Text = Resource.RESET_LAYOUT;
						break;
					case MenuItemNames.GROUP_BY_LAYOUT:
						this.Text = Resource.GROUP_BY_LAYOUT;
						break;
					case MenuItemNames.COLUMN_COMPARE_UNDERLYING:
						this.Text = Resource.COLUMN_COMPARE_UNDERLYING;
						break;
					case MenuItemNames.CLOSE_UNDERLYING_GRID:
						this.Text = Resource.CLOSE_UNDERLYING_GRID;
						break;
					case MenuItemNames.COPY_INTO_UNDERLYING_GRID:
						this.Text = Resource.COPY_INTO_UNDERLYING_GRID;
						break;
					case MenuItemNames.COLUMN_COMPARE_OPTIONS:
						this.Text = Resource.COLUMN_COMPARE_OPTIONS;
						break;
					case MenuItemNames.FILTERING:
						this.Text = Resource.FILTERING;
						break;
					case MenuItemNames.SORT_OPTIONS:
						this.Text = Resource.SORT_OPTIONS;
						break;
					case MenuItemNames.SORT_BY:
						this.Text = Resource.SORT_BY;
						break;
					case MenuItemNames.THEN_SORT_BY:
						this.Text = Resource.THEN_SORT_BY;
						break;
					case MenuItemNames.RESET_SORT:
						this.Text = Resource.RESET_SORT;
						break;

				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ContextMenuItem(string a_func, string a_text)
				: base(a_text)
			{
				this._contextMenuFunction = a_func;
			}
		}

		/// <summary>
		/// Summary description for ContextMenuFunctionEventArgs.
		/// </summary>
		public class ContextMenuFunctionEventArgs: System.EventArgs
		{
			/// <summary>
			/// Set once by the constructor and read-only after that.
			/// </summary>
			private string _contextMenuFunction;

			public string contextMenuFunction
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _contextMenuFunction; }
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ContextMenuFunctionEventArgs(string a_func)
			{
				_contextMenuFunction = a_func;
			}
		}
		#endregion

		/// <summary>
		/// Deriving from CancelEventArgs gives handlers a Cancel flag. The trade table is get-only
		/// and set in the constructor.
		/// </summary>
		public class TradeEventArgs : System.ComponentModel.CancelEventArgs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TradeEventArgs(DataTable a_trade)
			{
				trade = a_trade;
			}

			public DataTable trade { get; }
		}

		#region Events
		public delegate void TradeEventHandler(object sender, TradeEventArgs e);

		public delegate void ContextMenuFunctionEventHandler(object sender, ContextMenuFunctionEventArgs e);

		public event lib.streaming.BroadcastReceiverEventHandler Disconnected;

		public event lib.streaming.BroadcastReceiverEventHandler Reconnected;

		public event lib.streaming.BroadcastReceiverEventHandler Reconnecting;

		public event TradeEventHandler TradeReceived;

		public event TradeEventHandler TradeUpdated;

		public event TradeEventHandler TradeAcceptChange;

		public event ContextMenuFunctionEventHandler ContextMenuFunctionClicked;

        public event Janus.Windows.GridEX.RowLoadEventHandler LoadingRow;

		public event EditingCellEventHandler EditingCell;

		public event System.Windows.Forms.MouseEventHandler RowClick;

		public event System.EventHandler ContextMenuPopup;

		/// <summary>
		/// DefaultValue only informs the designer; the initializer is what makes the property start
		/// as true.
		/// </summary>
		[DefaultValue(true)]
		public bool autoRefreshFilterWhenRemove { get; set; } = true;
		#endregion
	}
}
