/*
 * A Windows Forms view, built on UIFunctionFormView, that gathers handlers for a grid, its context
 * menus and a set of buttons. Construction builds the designer controls first and then runs init
 * from the designer part. Diagnostic output leaves through two channels: debugOut passes messages
 * to the base class under a fixed tag, while showContextMenu and swapDataRow each write a constant
 * line with LUtility.writeLogWithoutDate. The one handler that calls into another member is
 * grid_RecordsDeleted, which hands off to recalcColumnSetRowCount.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Security.Cryptography;

using lib.util;
using lib.core;
using lib.data;
using lib.common;
using lib.events;
using lib.client;
using lib.ui;
using lib.ui.form;
using lib.streaming;


using obmeno.common;
using obmeno.ui;
using Dapfor.Net;
using Dapfor.Net.Ui;
using Janus.Windows.GridEX;

namespace obmeno.ui
{
    public partial class ViewQuoteReply : lib.ui.form.UIFunctionFormView
    {
        /// <summary>
        /// Public event for outside subscribers to row clicks; its MouseEventArgs carry the button,
        /// the click count and the cursor position.
        /// </summary>
        public event MouseEventHandler RowClick;

        public class SelectedProductInfo
        {
            public SelectedProductInfo() {}
        }

        public ViewQuoteReply()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // init is defined in the designer part and runs after InitializeComponent, so anything
            // it does can rely on the designer's controls already existing; swapping the two calls
            // would reverse that.
            init();
        }

        private void debugOut(object a_msg, params object[] a_param) 
        {
            // Messages go to the base debugOut under the fixed tag ViewOrderBook, so look for this
            // view's output under that tag; a_param is handed on as the same params array.
            base.debugOut("ViewOrderBook", a_msg, a_param);
        }

        private void grid_BeforeDeletingRecords(object sender, CancelEventArgs e)
        {

        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void initColumnSet()
        {
        }

        public override void initializeUI()
        {
        }
        
        public override void initializeUIForm()
        {
        }

        private void contextMenuBuy_ActionPerformed(object sender, StateEventArgs e)
        {

        }

        private void contextMenuSell_ActionPerformed(object sender, StateEventArgs e)
        {

        }

        private void openOrderInput(decimal a_price)
        {

        }
       
        public void showContextMenu(string a_bs, common.DapforBusinessData.Feeder a_feeder, int a_x, int a_y)
        {
            // The logged text is constant, so none of a_bs, a_feeder, a_x or a_y reaches the log
            // and every call writes an identical line.
            LUtility.writeLogWithoutDate("lib/ui/controlbar/ViewProductFinder.cs", 0, " 05 lib/ui/controlbar/ViewProductFinder.cs showContextMenu");
        }

        protected void addProduct(string a_id)
        {
        }

        private void menuResetSummaryView_Click(object sender, EventArgs e)
        {

        }

        private void recalcColumnSetRowCount()
        {
        }

        protected void resetToSummaryView()
        {

        }

        protected void resetToMarketDepthView()
        {
        }

        private void menuResetMarketDepthView_Click(object sender, EventArgs e)
        {

        }

        private void menuShowDetail_Click(object sender, EventArgs e)
        {

        }

        public DataRow[] getRegisteredProducts()
        {
            // Returns null, so any caller that iterates the result must check for null first
            // rather than expect an empty array.
            return null;
        }

        private void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }
        private void menuShowChart_Click(object sender, EventArgs e)
        {

        }

        private void menuShowTrade_Click(object sender, EventArgs e)
        {

        }

        private void menuShowPriceDepth_Click(object sender, EventArgs e)
        {
        }

        private void setHeaderVisible(bool a_visible)
        {

        }

        private void menuHideHeader_Click(object sender, EventArgs e)
        {

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

        }

        private void menuAddProduct_Click(object sender, EventArgs e)
        {

        }

        private void searchProduct()
        {

        }

        private void menuRemoveProduct_Click(object sender, EventArgs e)
        {

        }

        private void menuQuoteRequest_Click(object sender, EventArgs e)
        {

        }

        private void grid_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void grid_RowClick(object sender, MouseEventArgs e)
        {
        }
        private void checkGridAutoSort()
        {

        }

        private void swapDataRow(int l_idx1, int l_idx2)
        {
            // The same constant is written whatever l_idx1 and l_idx2 are, so the log shows that a
            // swap was requested but not which rows were involved.
            LUtility.writeLogWithoutDate("lib/ui/controlbar/ViewProductFinder.cs", 0, " 07 lib/ui/controlbar/ViewProductFinder.cs swapDataRow");
        }

        private void btnDown_Click(object sender, EventArgs e)
        {

        }

        private void btnUp_Click(object sender, EventArgs e)
        {

        }

        private void grid_DrawGridArea(object sender, DrawGridAreaEventArgs e)
        {

        }

        private void grid_ColumnMoved(object sender, ColumnActionEventArgs e)
        {
        }

        private void grid_DragDrop(object sender, DragEventArgs e)
        {

        }
        private void grid_DraggingColumnSet(object sender, ColumnSetActionCancelEventArgs e)
        {
                
        }

        private void grid_FontChanged(object sender, EventArgs e)
        {
 
        }

        private void grid_RecordsDeleted(object sender, EventArgs e)
        {

                // Runs once the grid reports that records were deleted, so recalcColumnSetRowCount
                // works against the grid after the removal rather than before it, as
                // grid_BeforeDeletingRecords would.
                recalcColumnSetRowCount();
 
        }

        private void grid_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void formatPrice(RowLoadEventArgs e, string a_col, int a_decimal_denom)
        {
        }

        private void grid_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {

        }

        private void grid_PaintCell(object sender, PaintCellEventArgs e)
        {

        }
        
        private void grid_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
        {
        }

        /// <summary>
        /// Static, so its drawing depends only on list, bounds and graphics and never on any state
        /// of the view.
        /// </summary>
        private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics)
        {
        }

        /// <summary>
        /// Also static: bid and ask arrive as long values, and the drawing area comes from bounds.
        /// </summary>
        private static void DrawOrders(long bid, long ask, Rectangle bounds, Graphics graphics)
        {
        }

        private void grid_GroupingChanged(object sender, GridHeaderEventArgs e)
        {

        }

        private void grid_RowRemoved(object sender, GridRowEventArgs e)
        {
                

        }

        private void uiTextBoxEmail_TextChanged(object sender, EventArgs e)
        {

        }
 

    }
}
