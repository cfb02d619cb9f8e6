/*
 * Shows VCM records in a Janus GridEX grid inside a UIView, colours rows flagged as edited, and
 * moves the current row to whichever cell the mouse presses. It also passes the broadcast
 * receiver's disconnect, reconnect and reconnecting notifications on to its own subscribers,
 * keeping the receiver as sender. Both constructors run InitializeComponent. The container
 * overload first adds the control to the container, so disposing the container also disposes the
 * view. Filtering passes from the grid's ApplyingFilter handler to the static rowApplyFilterGrid
 * when autoRefreshFilterWhenRemove is true.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.core;
using lib.camp;
using lib.streaming;
using lib.ui;
using lib.ui.control;
using lib.ui.form;

using obmeno.common;
using obmeno.pricefeed;

#pragma warning disable
namespace obmeno.ui
{
    using obmeno.utility;

    public partial class ViewVcm : UIView
    {
        public event BroadcastReceiverEventHandler Disconnected;
        public event BroadcastReceiverEventHandler Reconnected;
        public event BroadcastReceiverEventHandler Reconnecting;
        public event VcmEventHandler VcmReceived;
        public event VcmEventHandler VcmUpdated;
        public event VcmEventHandler VcmAcceptChange;
        public event ContextMenuFunctionEventHandler ContextMenuFunctionClicked;
        public event RowLoadEventHandler LoadingRow;
        public event EditingCellEventHandler EditingCell;
        public event MouseEventHandler RowClick;
        /// <summary>
        /// Declared with new, so it hides the inherited ContextMenuPopup event. Code holding a
        /// ViewVcm reference subscribes to this event rather than the base one.
        /// </summary>
        public new event EventHandler ContextMenuPopup;

        public ViewVcm()
        {
            this.debugOut(@"ViewVcm()");
            this.InitializeComponent();
        }
        public ViewVcm(IContainer container)
        {
            this.debugOut(@"ViewVcm()");
            // Registering with the container before building the components ties the view's
            // lifetime to the container's Dispose.
            container.Add(this);
            this.InitializeComponent();
        }

        private void init()
        {
            debugOut(@"init()");
            // Turns row headers on and restricts the grid to a vertical scroll bar, so wide rows
            // get no horizontal scroll bar.
            gridData.RowHeaders = InheritableBoolean.True;
            gridData.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
        }
        /// <summary>
        /// Static, so any grid's row-load handler can reuse it. The default formatting runs first.
        /// Then a row whose table has an "Edited" column that converts to true gets a new style
        /// with a fixed back colour. Tables without that column keep only the default formatting,
        /// because the Contains check runs before the column is read.
        /// </summary>
        public static void rowFormatVcmGrid(RowLoadEventArgs e)
        {
            RadiusGridManager.rowFormatDefault(e);
            GridEXRow a_order_row = e.Row;
            DataRowView lt_views = a_order_row.DataRow as DataRowView;
            DataRow lt_data_row = lt_views.Row;
            DataTable lt_data_table = lt_data_row.Table;

            if (lt_data_table.Columns.Contains("Edited") && ValueUtility.valueToBoolean(lt_data_row["Edited"]) == true)
            {
                a_order_row.RowStyle = new GridEXFormatStyle();
                a_order_row.RowStyle.BackColor = Color.FromArgb(123, 243, 171);
            }
        }
        /// <summary>
        /// Applies the standard order-grid setup, then adds a MouseDown handler. A press of any
        /// mouse button over a cell makes the row under the pointer current and gives the grid
        /// focus.
        /// </summary>
        public static void initVcmGrid(UIGrid a_grid)
        {
            RadiusGridManager.initOrderGrid(a_grid);
            a_grid.MouseDown += (sender, e) =>
            {
                // With no root table there are no columns or rows to hit-test, so the press is
                // ignored.
                if (a_grid.RootTable == null)
                {
                    return;
                }
                Janus.Windows.GridEX.GridEX lt_grid = (Janus.Windows.GridEX.GridEX)sender;
                // Presses on headers, scroll bars or empty space fall outside GridArea.Cell and
                // leave the current row unchanged.
                if (lt_grid.HitTest(e.X, e.Y) == GridArea.Cell)
                {
                    int lt_row_index = lt_grid.RowPositionFromPoint(e.X, e.Y);
                    lt_grid.Row = lt_row_index;
                    lt_grid.Select();
                }
            };
        }
        public override void initializeUI()
        {
            debugOut(base.name, @"initializeUI()");

            // The broadcast receiver is set up as part of UI initialisation, so it happens after
            // the view is built rather than in the constructor.
            initBroadcastReceiver();
        }
        public void initBroadcastReceiver()
        {
            debugOut(base.name, @"initBroadcastReceiver()");
        }
        protected override void Dispose(bool disposing)
        {
            this.debugOut(@"Dispose(bool disposing)");
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
        }
        private void debugOut(object a_msg, params object[] a_param)
        {
        }
        private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
        {
            ViewVcm.rowFormatVcmGrid(e);
        }
        /// <summary>
        /// Each relay checks for subscribers before raising and forwards the original sender and
        /// args. Subscribers therefore see the broadcast receiver, not the view, as the source.
        /// </summary>
        private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {
            if (Reconnected != null)
            {
                Reconnected(sender, e);
            }
        }
        private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {
            if (Reconnecting != null)
            {
                Reconnecting(sender, e);
            }
        }
        private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
            if (Disconnected != null)
            {
                Disconnected(sender, e);
            }
        }
        public DataTable dataTable
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public void clearAllRows()
        {
        }
        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
        }
        public void setSortOrder(string[] a_sort_columns)
        {
        }
        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {
            return;
        }
        /// <summary>
        /// The single-argument overload always asks for the filter to be refreshed by passing true.
        /// </summary>
        public void setFilter(StreamingFilter a_filter)
        {
            setFilter(a_filter, true);
        }
        public void setFilter(StreamingFilter a_filter, bool a_refresh_filter)
        {
        }
        public void reconnectSocketConnector()
        {
        }
        public void setColumnsVisible(String a_columns)
        {
        }
        private void gridData_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void gridData_EditingCell(object sender, EditingCellEventArgs e)
        {
        }
        private void gridData_RowClick(object sender, MouseEventArgs e)
        {
            return;
        }
        public ContextMenuItem addContextMenuFunction(string a_func_key, string a_text, int a_index)
        {
            return null;
        }
        private void contextMenu_Popup(object sender, EventArgs e)
        {
        }
        public void toggleFilterOrderRow()
        {
            return;
        }
        private void mnuItem_Click(object sender, EventArgs e)
        {
        }

        public UIGrid grid
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// DefaultValue(true) tells the forms designer that true is the default, so the property is
        /// serialised only when it differs.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool autoRefreshFilterWhenRemove
        {
            get
            {
                return true;
            }
            set
            {
                return;
            }
        }
        /// <summary>
        /// The grid's CancelEventArgs are passed through to rowApplyFilterGrid, which lets that
        /// method cancel the grid's filter application.
        /// </summary>
        private void gridData_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (autoRefreshFilterWhenRemove == true)
            {
                ViewVcm.rowApplyFilterGrid((Janus.Windows.GridEX.GridEX)sender, e);
            }
        }
        public static void rowApplyFilterGrid(Janus.Windows.GridEX.GridEX a_grid, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// A menu item that carries a function key alongside its display text. Its constructor
        /// takes both, key first.
        /// </summary>
        public class ContextMenuItem : System.Windows.Forms.MenuItem
        {
            public string contextMenuFunction
            {
                get
                {
                    return null;
                }
            }
            public void resetText()
            {
            }

            public ContextMenuItem(string a_func, string a_text)
            {
            }
        }
        /// <summary>
        /// Event data for ContextMenuFunctionClicked, carrying the function key given to its
        /// constructor.
        /// </summary>
        public class ContextMenuFunctionEventArgs : System.EventArgs
        {
            public string contextMenuFunction
            {
                get
                {
                    return null;
                }
            }
            public ContextMenuFunctionEventArgs(String a_func)
            {
            }
        }
        /// <summary>
        /// Derives from CancelEventArgs, so a handler can set Cancel. It is constructed from a
        /// single VCMInfo record.
        /// </summary>
        public class VcmEventArgs : System.ComponentModel.CancelEventArgs
        {
            public VcmEventArgs(obmeno.pricefeed.VCMInfo a_Vcm)
            {
            }
        }
    }
}
#pragma warning restore
