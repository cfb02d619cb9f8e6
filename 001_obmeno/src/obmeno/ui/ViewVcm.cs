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
        public new event EventHandler ContextMenuPopup;

        public ViewVcm()
        {
            this.debugOut(@"ViewVcm()");
            this.InitializeComponent();
        }
        public ViewVcm(IContainer container)
        {
            this.debugOut(@"ViewVcm()");
            container.Add(this);
            this.InitializeComponent();
        }

        private void init()
        {
            debugOut(@"init()");
            gridData.RowHeaders = InheritableBoolean.True;
            gridData.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
        }
        /// <summary>
        /// Applies the default order-row format first, then overrides the back colour for rows
        /// whose "Edited" column is true. The column check lets tables without that column pass
        /// through unchanged. Assumes the row is bound to a DataRowView, otherwise lt_views is null
        /// and the next line throws.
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
                // A new style object is assigned so the colour change affects only this row and
                // not a shared style.
                a_order_row.RowStyle = new GridEXFormatStyle();
                a_order_row.RowStyle.BackColor = Color.FromArgb(123, 243, 171);
            }
        }
        public static void initVcmGrid(UIGrid a_grid)
        {
            RadiusGridManager.initOrderGrid(a_grid);
            // Clicking a cell moves the current row to the one under the pointer before the click
            // is handled further, so a context menu opened on a right click acts on that row.
            // Clicks outside cells leave the current row unchanged.
            a_grid.MouseDown += (sender, e) =>
            {
                // No root table means there are no columns or rows to hit-test.
                if (a_grid.RootTable == null)
                {
                    return;
                }
                Janus.Windows.GridEX.GridEX lt_grid = (Janus.Windows.GridEX.GridEX)sender;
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
        /// Raises the event only when a subscriber is attached, so a view with no handlers ignores
        /// connection changes. The same pattern applies to Reconnecting and Disconnected.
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
        /// Overload that always refreshes the filter after setting it.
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
        /// Forwards filter application to rowApplyFilterGrid only when autoRefreshFilterWhenRemove
        /// is true. The cast assumes the event is raised by a GridEX.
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
        /// Cancelable event arguments, so a handler can set Cancel to reject the received notice.
        /// </summary>
        public class VcmEventArgs : System.ComponentModel.CancelEventArgs
        {
            public VcmEventArgs(obmeno.pricefeed.VCMInfo a_Vcm)
            {
            }
        }
    }

    public partial class ViewVcmJournal : ViewVcmBook
    {
        public ViewVcmJournal()
        {
        }

        private void init()
        {
            debugOut(@"init()");
        }
        public override void initializeUI()
        {
            debugOut(base.name, @"initializeUI()");
        }
        public void setProductFilter(String a_exchange, String a_product_code)
        {
        }
        private void setSettingEffective()
        {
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
        /// <summary>
        /// Runs refreshBook on a background thread so the UI thread is not blocked. Because
        /// IsBackground is set, the thread does not keep the process alive on exit. Anything
        /// refreshBook touches on the form must be marshalled back to the UI thread.
        /// </summary>
        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
            Thread lt_thrd = new Thread(new ThreadStart(this.refreshBook));
            lt_thrd.IsBackground = true;
            lt_thrd.Start();
        }
        private void getDataRef(object sender, PriceQuoteReceiverEventArgs e)
        {
        }
        protected override void refreshBook()
        {
        }
        /// <summary>
        /// Decides whether a row still counts as a live journal order, and rewrites CodeAvailable,
        /// State and StateName on the row as a side effect. Returns false for a null row and when
        /// isFunctionLogin() is false, and then leaves the row untouched.
        /// </summary>
        protected override bool isJournalOrder(DataRow a_row)
        {
            if (a_row == null || isFunctionLogin() == false)
            {
                return false;
            }
            bool lt_is_journal = ValueUtility.valueToBoolean(a_row["IsJournal"]);
            if (lt_is_journal == true)
            {
                String lt_exchange_code = ValueUtility.valueToString(a_row["ExchangeCode"]);
                String lt_product_code = ValueUtility.valueToString(a_row["ProductCode"]);
                String lt_hoga_type = ValueUtility.valueToString(a_row["HogaType"]);

                PriceQuote lt_quote = null;
                // The third argument, 5, is passed to getPriceQuote as it stands. A null result is
                // handled below as a missing quote.
                lt_quote = priceQuoteServer.getPriceQuote(lt_exchange_code, lt_product_code, 5);
                if (lt_quote != null)
                {
                    double lt_bid = lt_quote.getAccurateBidPrice();
                    double lt_ask = lt_quote.getAccurateOfferPrice();
                    double lt_code_price = 0;
                    String lt_code_side = "";

                    // A B hoga type compares the row's AskPrice with the live bid as a buy. Every
                    // other type, including an empty one, compares BidPrice with the live ask as a
                    // sell. The sell branch only matters when the type is S, because other types
                    // skip the range check below.
                    if (String.Compare(lt_hoga_type, OrderHogaType.B.name, true) == 0)
                    {
                        lt_code_price = ValueUtility.valueToDouble(a_row["AskPrice"]);
                        lt_code_side = OrderSide.BUY.name;
                    }
                    else
                    {
                        lt_code_price = ValueUtility.valueToDouble(a_row["BidPrice"]);
                        lt_code_side = OrderSide.SELL.name;
                    }

                    // Only B and S hoga types get checked against price. Any other type is treated
                    // as available, and a row in CancelledSys state goes back to "J" / "JN.B".
                    if (String.Compare(lt_hoga_type, OrderHogaType.B.name, true) == 0 ||
                        String.Compare(lt_hoga_type, OrderHogaType.S.name, true) == 0)
                    {
                        /*
                         * Code Journal Side - used for code journal
                         * Bid Price     - curBid, 
                         * Offer Price   - curAsk,
                         * Code Side     - CS
                         * 
                         * CS == S
                         * 1. curAsk > BidPice, out of price
                         * 2. curAsk <= OfferPrice, activate
                         * 
                         * CS == B
                         * 1. curBid < OfferPrice, out of price
                         * 2. curBid >= BidPrice, activate
                         */
                        if ((String.Compare(lt_code_side, OrderSide.BUY.name, true) == 0 &&
                              (lt_bid < lt_code_price))
                            ||
                            (String.Compare(lt_code_side, OrderSide.SELL.name, true) == 0 &&
                              (lt_ask > lt_code_price))
                            )
                        {
                            // Marks the row as system-cancelled and drops it from the journal
                            // result. A later call with quotes back in range can restore it
                            // through the else branch.
                            a_row["CodeAvailable"] = "N";
                            a_row["State"] = OrderStateCode.CancelledSys.code;
                            a_row["StateName"] = OrderStateCode.CancelledSys.description;
                            lt_is_journal = false;
                        }
                        else
                        {
                            a_row["CodeAvailable"] = "Y";
                            // Restores only rows this check cancelled earlier, so a row cancelled
                            // by any other state code keeps that state.
                            if (ValueUtility.valueToString(a_row["State"]) == OrderStateCode.CancelledSys.code)
                            {
                                a_row["State"] = "J";
                                a_row["StateName"] = "JN.B";
                            }
                        }
                    }
                    else
                    {
                        a_row["CodeAvailable"] = "Y";
                        if (ValueUtility.valueToString(a_row["State"]) == OrderStateCode.CancelledSys.code)
                        {
                            a_row["State"] = "J";
                            a_row["StateName"] = "JN.B";
                        }
                    }
                }
                else
                {
                    // With no quote for the product, the price can't be verified, so the row is
                    // treated as out of range and cancelled.
                    a_row["CodeAvailable"] = "N";
                    a_row["State"] = OrderStateCode.CancelledSys.code;
                    a_row["StateName"] = OrderStateCode.CancelledSys.description;
                    lt_is_journal = false;
                }
            }
            else
            {
                // Non-journal rows are always available. A CancelledSys row is restored to "J" /
                // "JN.B" only when it has an OrderNumber, so rows without an order number keep
                // their cancelled state.
                a_row["CodeAvailable"] = "Y";
                if (ValueUtility.valueToString(a_row["State"]) == OrderStateCode.CancelledSys.code &&
                    ValueUtility.isEmpty(a_row["OrderNumber"]) == false)     // Server send journal as JN.B
                {
                    a_row["State"] = "J";
                    a_row["StateName"] = "JN.B";
                }
            }
            return lt_is_journal;
        }
        public override void setMiscSettings(string a_setting)
        {
        }
        public override string getMiscSettings()
        {
            return null;
        }
        private void tbClientInfo_ActionPerformed(object sender, EventArgs e)
        {
        }
        private void viewVcm_VcmReceived(object sender, ViewVcm.VcmEventArgs e)
        {
        }
        private void viewVcm_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }
        private void viewVcm_RowClick(object sender, MouseEventArgs e)
        {
        }
        private void viewVcm_ContextMenuFunctionClicked(object sender, ViewVcm.ContextMenuFunctionEventArgs e)
        {
        }
        private void viewVcm_ContextMenuPopup(object sender, EventArgs e)
        {
        }
        private void viewVcm_VcmUpdated(object sender, ViewVcm.VcmEventArgs e)
        {
        }
        private void viewVcm_FormKeyDown(object sender, KeyEventArgs e)
        {
        }
        private void viewVcm_VcmAcceptChange(object sender, EventArgs e)
        {
        }
        private void ensureRowVisisble()
        {
        }
        private void tbFilter_ActionPerformed(object sender, EventArgs e)
        {
            viewVcm.toggleFilterOrderRow();
        }
        private void tbDown_ActionPerformed(object sender, EventArgs e)
        {
        }
        private void tbUp_ActionPerformed(object sender, EventArgs e)
        {
        }
    }
}
#pragma warning restore
