/*
 * A UIView subclass for enquiring on orders, whose members as written do almost no work. Disposal
 * is passed on to UIView. The row lookup, order-status and order-retrieval methods all return
 * null. The constructors, setters, selection methods and event handlers perform no action, so
 * calls to them leave the view unchanged.
 */
namespace obmeno.ui {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using lib.ui;
    using lib.ui.control;
    using lib.util;
    using obmeno.common;
    using obmeno.exception;
    using obmeno.ui.control;
    using Janus.Windows.GridEX;
    using Dapfor.Net.Data;
    using obmeno.control;
    using obmeno.info;
    using obmeno.ui.Properties;
    
    
    public class ViewOrderEnquiryQUARITIX3 : UIView {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewOrderEnquiryQUARITIX3() {
        }
        /// <summary>
        /// The parent UIView passed here is not stored and nothing is built, so construction has no
        /// side effects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewOrderEnquiryQUARITIX3(UIView l_view) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // Passes the disposing flag straight to UIView so the base view can release what it
            // owns; no cleanup of its own happens before or after.
            base.Dispose(disposing);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public global::System.Data.DataRow getSelectedRow()
        {
            // Gives null whatever is focused in the grid, so callers must check for null before
            // reading columns from the row.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void selectNextOrder(bool a_down)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void selectOrderEnquiryGrid()
        {
        }
        /// <summary>
        /// All five arguments are ignored, so null or empty product ids and a null shortcut-key
        /// object are accepted without error and nothing is bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDataTable(string a_product_id, string a_bs, bool a_filledQty, string a_func, OrderInputShortcutKeys_QUARITIXExtend a_shortcut_keys)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string constructOrderStatus(bool a_filledQty, bool a_outstdQty) {
            // Returns null for all four combinations of the filled and outstanding flags, so no
            // status text is ever produced.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable retrieveCancelledOrders(string a_product_id, string a_bs) {
            // Gives null for any product id and side, as retrieveFilledOrders does below; callers
            // must treat null as no table.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable retrieveFilledOrders(string a_product_id, string a_bs) {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable retrieveLatestOrder() {
            // Public but returns null on every call, so code reading a latest order from it gets
            // no DataTable.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable retrievePendingOrders(string a_product_id, string a_bs) {
            // Returns null for every product and side, so a caller binding this result to a grid
            // binds nothing.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewOrder_KeyDown(object sender, KeyEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewOrder_OrderReceived(object sender, ViewOrders3.OrderEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewOrderEnquiryQUARITIX3_Load(object sender, EventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grid_FormattingRow(object sender, RowLoadEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grid_KeyDown(object sender, KeyEventArgs e) {
        }
    }
}
