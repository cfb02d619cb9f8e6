/*
 * A WinForms price-quote list view built on ViewPriceQuoteListBase, with handler signatures for
 * Solace price quote events, Janus and Dapfor grid events, and menu and button clicks. The
 * constructor only builds the designer layout, so none of the handlers below is attached by this
 * class's own code. The members that compute something are price text formatting, which hands off
 * to an IObjectConverter resolved from ContainerLocator.Current on every call, and the static
 * constructor, which sets the shared zero strings once per type. The query members return fixed
 * values: zero rows, and null for the exchange, the registered products, the settings and the
 * decimal price overload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Data;

using lib.client;
using lib.ui;
using lib.common;
using lib.ui.controls;
using lib.events;
using lib.ui.bs;
using obmeno.common;
using lib.common.types;
using lib.presentation;

using Dapfor.Net;

using obmeno.pricefeed;
using obmeno.ui.bs;
using lib.ui.events;
using Dapfor.Net.Ui;
using Dapfor.Net.data.presentation;
using Dapfor.Net.data.presentation.@base;
using obmeno.common.ASManager;
using obmeno.common.DapforExtension;
using obmeno.common.DapforBusinessData;
using obmeno.common.ErrorHandler;
using obmeno.ui.Form;
using obmeno.common.StandardAnalysis;
using lib.ui.appform;
using System.Web;
using obmeno.common.accesslevel;
using obmeno.pricefeed.solace;

namespace obmeno.ui
{
    public class ViewPriceQuoteListSolace : ViewPriceQuoteListBase
    {
        public class SelectedProductInfo
        {
        }
        public ViewPriceQuoteListSolace()
        {
            // Only the designer layout is built here; no grid, menu or distributor event
            // subscription is made by this constructor.
            InitializeComponent();
            
        }
        private void init() 
        {
        }
        /// <summary>
        /// Adds no disposal of its own before the base class disposes, so anything this view
        /// allocates must be released through the base path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        /// <summary>
        /// The params array lets callers pass any number of format arguments after the message,
        /// including none.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
        }
        public void setExchange(string a_exchange)
        {
        }

        public void setMessage(string a_message)
        {
        }


        /// <summary>
        /// The converter is resolved from the container on each call rather than cached, so
        /// whichever IObjectConverter is registered at call time does the work; both the number and
        /// a_decimal_denom are passed through unchanged, and the resulting string comes from the
        /// converter.
        /// </summary>
        private string formatSignAndNumber(decimal a_num, int a_decimal_denom)
        {
            return ContainerLocator.Current.Resolve<IObjectConverter>().GetPriceInString(a_num, a_decimal_denom);
        }

        /// <summary>
        /// The signature matches the SolaceDistributor price quote event, so this handler runs only
        /// after it is attached to a distributor's event.
        /// </summary>
        private void receiver_MessageReceived(object sender, SolaceDistributor.PriceQuoteEventArgs e)
        {
        }

        private void updateDataRow(DataRow a_row, PriceQuoteData a_data, PQField a_field)
        {
        }


        private void grid_BeforeDeletingRecords(object sender, CancelEventArgs e)
        {
        }

        private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void initColumnSet()
        {
        }

        #region initialize gui
        public override void initializeUI()
        {
        }

        private void ViewPriceQuoteList_Load(object sender, EventArgs e)
        {
        }


        public override void initializeUIForm()
        {
        }

        private void contextMenuBuy_ActionPerformed(object sender, lib.events.StateEventArgs e)
        {
        }

        private void contextMenuSell_ActionPerformed(object sender, lib.events.StateEventArgs e)
        {
        }

        private void openOrderInput(decimal a_price)
        {
        }



        #endregion

        public void showContextMenu(string a_bs, Feeder a_feeder, int a_x, int a_y)
        {
        }

        #region implement ViewPriceQuoteListBase interface methods and properties

        /// <summary>
        /// Reports 0 whatever the grid holds, so a caller that loops from 0 to rowCount visits no
        /// rows.
        /// </summary>
        public int rowCount
        {
            get{return 0;}
        }


        /// <summary>
        /// Returns null; being protected virtual, a subclass can supply its own exchange, and
        /// callers of this version must handle null.
        /// </summary>
        protected virtual String getExchange()
        {
            return null;
        }



        protected void addProduct(string a_id)
        {
        }

        #endregion

        private void txtStock_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void menuResetSummaryView_Click(object sender, EventArgs e)
        {
        }


        private void recalcColumnSetRowCount()
        {
        }




        #region UI control methods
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

        public override void setMiscSettings(string a_setting)
        {
        }

        /// <summary>
        /// Returns null rather than an empty array, so a caller must check for null before
        /// iterating the result.
        /// </summary>
        public DataRow[] getRegisteredProducts()
        {
            return null;
        }

        /// <summary>
        /// Returns null, so a caller that saves this view's settings gets null back.
        /// </summary>
        public override String getMiscSettings()
        {
            return null;
        }

        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void grid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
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


        /// <summary>
        /// Hosts subscribe here for row clicks and product additions; a C# event with no
        /// subscribers is null, so raising it needs a null check.
        /// </summary>
        public event MouseEventHandler RowClick;
        public event EventHandler AddingProduct;

        private void grid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void grid_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void checkGridAutoSort()
        {
        }


        private void swapDataRow(int l_idx1, int l_idx2)
        {
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
        }

        private void grid_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
        {
        }

        private void grid_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
        }

        private void grid_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        private void grid_DraggingColumnSet(object sender, Janus.Windows.GridEX.ColumnSetActionCancelEventArgs e)
        {
        }


        private void grid_FontChanged(object sender, EventArgs e)
        {
        }

        private void txtStock_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
        {

        }

        private void grid_RecordsDeleted(object sender, EventArgs e)
        {
        }


        private void grid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
        }

        private void formatPrice(Janus.Windows.GridEX.RowLoadEventArgs e, string a_col, int a_decimal_denom)
        {
        }

        /// <summary>
        /// This decimal overload returns null; text for a price is produced by formatSignAndNumber
        /// through the registered converter.
        /// </summary>
        private String formatPrice(Decimal a_num, int a_decimal_denom)
        {
            return null;
        }
        private void grid_RowUpdated(object sender, Dapfor.Net.Ui.GridRowUpdateEventArgs e)
        {
        }

        private void grid_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        private void grid_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
        {
        }


        /// <summary>
        /// Static, with the point list, bounds and Graphics all passed in, so drawing depends on no
        /// instance state of the view.
        /// </summary>
        private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics)
        {
        }

        /// <summary>
        /// Bid and ask are nullable, so either side can arrive as null when it has no value.
        /// </summary>
        private static void DrawOrders(long? a_bid, long? a_ask, Rectangle bounds, Graphics graphics)
        {
        }

        private void grid_GroupingChanged(object sender, Dapfor.Net.Ui.GridHeaderEventArgs e)
        {
        }

        private void grid_RowRemoved(object sender, GridRowEventArgs e)
        {
        }

        private void menuShowChart2_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs once, before the type is first used; a static constructor can only assign static
        /// fields, so these two strings are shared by every instance rather than set per view.
        /// </summary>
        static ViewPriceQuoteListSolace()
        {
            zeroString = "0";
            zeroPrecentString = "0 %";
        }
    }
}
