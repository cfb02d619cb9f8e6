/*
 * Exposes an AutoFill event along with setProductId, clearFields and initializeUI, and nests
 * PriceQuote, which holds six string fields: bid and ask volumes, bid and ask prices, and the last
 * trade price and volume. Private handlers have signatures that match a price-quote receiver's
 * message event, grid mouse, key, paint and cell-appearance events, and a checkbox change. Dispose
 * hands the disposing flag to the base class.
 */
using System;
using System.Runtime.CompilerServices;

using Dapfor.Net.Ui;

using obmeno.common;
using obmeno.common.order;

using obmeno.pricefeed;
using obmeno.streaming.BroadcastNotifier;

using lib;
using lib.rpc;
using lib.rpc.handler;
using lib.rpc.response;
using lib.ui.control;
using lib.streaming;

using lib.ui.grid;
using mts.util;

namespace obmeno.ui.sp
{
    /// <summary>
    /// Raised with the price, quantity, side and product to fill into an order input.
    /// </summary>
    public delegate void AutoFillEventHandler(object sender, AutoFillEventArgs e);

    public class ViewSPOrderInputQuote : UIView
    {
        /// <summary>
        /// An event with no subscribers is null, so any code that raises it has to check for null
        /// or use ?.Invoke first.
        /// </summary>
        public event AutoFillEventHandler AutoFill;

        /// <summary>
        /// Every quote field is a string rather than a number, so each value stays in whatever text
        /// form it was assigned.
        /// </summary>
        public class PriceQuote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void clear()
            {

            }

            public string bid_vol { get; set; }
            
            public string bid { get; set; }
            
            public string ask { get; set; }
            
            public string ask_vol { get; set; }
            
            public string trade_price { get; set; }
            
            public string trade_vol { get; set; }
        }

        public ViewSPOrderInputQuote()
        {
 
        }

        private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
        }

        
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        private void grid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
 
        }

        private void grid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
 
        }

        private void handleMouseClick(System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void autoPrice()
        {
        }

        private void triggerAutoFill()
        {
        }

        public void setProductId(string a_product_id)
        {
        }

        private void addLastPriceAndVol(string a_last_price, string a_last_vol)
        {

        }

        private bool isFirstPriceQuoteEmpty()
        {
            // Returns true on every call, whatever quotes are held.
            return true;
        }

        public override void initializeUI()
        {
        }

        public void clearFields()
        {

        }

        /// <summary>
        /// NoInlining keeps this paint handler in its own stack frame instead of merging it into
        /// the grid's call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grid_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        private void cbAutoTrace_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void grid_CellAppearanceChanged(object sender, GridCellEventArgs e)
        {
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
