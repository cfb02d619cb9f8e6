/*
 * A UIView built around a ViewOrders3 order list, with a second constructor that accepts another
 * UIView. setDataTable receives a product id, a buy/sell side, a filled-quantity flag, a function
 * string and an extended shortcut-key object. Four retrieve methods return DataTables: three take
 * a product id and side, and one fetches the latest order. Row navigation is exposed through
 * selectOrderEnquiryGrid, selectNextOrder and getSelectedRow. The data methods return default
 * values, which for DataTable, DataRow and string means null, so every caller has to allow for a
 * null result.
 */
using System;
using System.ComponentModel;
using lib.ui.control;
using obmeno.control;
using Janus.Windows.GridEX;
using lib.ui.fx.grid;
using obmeno.common;
using lib.fx.task;
using lib.client;
using Priority.Common;
using obmeno.ui.fx.grid;
using System.Data;
using mts.fx.util;
using lib.util;
using obmeno.control.setup;
using obmeno.common.client;
using System.Windows.Forms;

namespace obmeno.ui
{
    public class ViewOrderEnquiryQUARITIX3 : UIView
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Protected, so subclasses of this view can reach the order list directly.
        /// </summary>
        protected ViewOrders3 viewOrder;
        /// <summary>
        /// Public field that any holder of the view can set without going through a method. It
        /// starts false.
        /// </summary>
        public bool showOwnOrderOnly;
        /// <summary>
        /// Same shortcut-key type that setDataTable accepts as a_shortcut_keys.
        /// </summary>
        private obmeno.control.OrderInputShortcutKeys_QUARITIXExtend shortcutKeysQUARITIX;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewOrderEnquiryQUARITIX3()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewOrderEnquiryQUARITIX3(UIView l_view)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setDataTable(string a_product_id, string a_bs, bool a_filledQty, string a_func, obmeno.control.OrderInputShortcutKeys_QUARITIXExtend a_shortcut_keys)
        {
        }

        /// <summary>
        /// Public, unlike the filled and cancelled variants, so outside code can fetch pending
        /// rows. It returns default(DataTable), which is null, so callers need a null check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable retrievePendingOrders(string a_product_id, string a_bs)
        {
            return default(DataTable);
        }

        /// <summary>
        /// Private sibling keyed the same way by product id and side. It also yields null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DataTable retrieveFilledOrders(string a_product_id, string a_bs)
        {
            return default(DataTable);
        }

        /// <summary>
        /// Cancelled-order counterpart with the same two keys and the same null result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DataTable retrieveCancelledOrders(string a_product_id, string a_bs)
        {
            return default(DataTable);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable retrieveLatestOrder()
        {
            return default(DataTable);
        }

        /// <summary>
        /// Returns default(string), which is null, for each of the four combinations of the two
        /// flags.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string constructOrderStatus(bool a_filledQty, bool a_outstdQty)
        {
            return default(string);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposal passes straight to the base view.
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void viewOrder_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void viewOrder_OrderReceived(object sender, ViewOrders3.OrderEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewOrderEnquiryQUARITIX3_Load(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void selectOrderEnquiryGrid()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void selectNextOrder(bool a_down)
        {
        }

        /// <summary>
        /// Returns default(DataRow), so a caller asking for the selection gets null and must handle
        /// that as no row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataRow getSelectedRow()
        {
            return default(DataRow);
        }
    }
}
