/*
 * Declares a price quote detail view derived from ViewPriceQuoteDetail, plus nested data holders.
 * PQDetail holds one price level's buy and sell order and volume counts. OSOrderDetail holds one
 * order's id, counts and price. Its settings override returns null, and its initializeUI override
 * replaces the base setup. Handlers for price messages, order broadcasts, product changes and grid
 * clicks are declared with their event-argument types, alongside helpers that take psCode,
 * decimalDenom and subType arguments. Dispose releases the designer components container before
 * passing control to the base class.
 */
#region Using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Janus.Windows.GridEX;
using lib.common;
using lib.util;
using obmeno.order;
using obmeno.pricefeed;
using obmeno.common;
using Dapfor.Net.Ui;
using lib.streaming;
using lib.ui;
using Encoder = System.Text.Encoder;
#endregion
namespace obmeno.ui
{
    #region Public Class
    public class ViewPriceQuoteDetailReflector : ViewPriceQuoteDetail
    {
        /// <summary>
        /// Holds one price level's buy and sell order counts and volumes, plus its price and a side
        /// string.
        /// </summary>
        private class PQDetail
        {
            public decimal order_cnt_buy { get; set; }
            public decimal vol_cnt_buy { get; set; }
            public decimal order_cnt_sell { get; set; }
            public decimal vol_cnt_sell { get; set; }
            public decimal price { get; set; }
            public string side { get; set; }

            public PQDetail()
            {
            }

            /// <summary>
            /// Sets only the four counts; price stays 0 and side stays null until they are
            /// assigned.
            /// </summary>
            public PQDetail(decimal a_order_cnt_buy, decimal a_vol_cnt_buy, decimal a_order_cnt_sell, decimal a_vol_cnt_sell)
            {
                order_cnt_buy = a_order_cnt_buy;
                vol_cnt_buy = a_vol_cnt_buy;
                order_cnt_sell = a_order_cnt_sell;
                vol_cnt_sell = a_vol_cnt_sell;
            }
        }

        /// <summary>
        /// Holds one order's id together with its buy and sell counts and its price.
        /// </summary>
        private class OSOrderDetail
        {
            public string order_id { get; set; }
            public decimal order_cnt_buy { get; set; }
            public decimal order_cnt_sell { get; set; }
            public decimal price { get; set; }

            public OSOrderDetail()
            {
            }

            /// <summary>
            /// Fills the counts and the price; order_id stays null until it is assigned.
            /// </summary>
            public OSOrderDetail(decimal a_order_cnt_buy, decimal a_order_cnt_sell, decimal l_price)
            {
                order_cnt_buy = a_order_cnt_buy;
                order_cnt_sell = a_order_cnt_sell;
                price = l_price;
            }
        }

        public class IconListIndex
        {
            public IconListIndex()
            {
            }
        }

        public class Setting
        {
            public Setting()
            {
            }
        }

        /// <summary>
        /// Extends CancelEventArgs, so a handler can set Cancel, which starts as false.
        /// </summary>
        public class OrderEventArgs : System.ComponentModel.CancelEventArgs
        {
            public OrderEventArgs(DSOrders a_order)
            {
            }
        }

        #region Protected
        /// <summary>
        /// The components container is disposed only when disposing is true. base.Dispose is always
        /// called inside the try, and any exception from either step is caught and discarded.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        public ViewPriceQuoteDetailReflector()
            : base()
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewPriceQuoteDetailReflector
            // 
            this.Name = "ViewPriceQuoteDetailReflector";
            this.ResumeLayout(false);

        }

        #region Variables
        #endregion

        /// <summary>
        /// Overrides the base initializeUI without calling it, so the base setup does not run for
        /// this view.
        /// </summary>
        public override void initializeUI()
        {
           
        }

        private void orderReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
           
        }

        private void ViewPriceQuoteDetailReflector_ProductChanged(object sender, EventArgs e)
        {
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        #region Price Handler
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
        }

        private void processCallback(object obj)
        {
        }

        /// <summary>
        /// Takes the settings string and leaves the view's state as it was.
        /// </summary>
        public override void setMiscSettings(string a_setting)

        {
        }

        /// <summary>
        /// Returns null on every call rather than a serialized settings string.
        /// </summary>
        public override string getMiscSettings()
        {
            return null;
        }

        private void clearScreen()
        {
        }

        private void menuHideHeader_Click(object sender, EventArgs e)
        {
        }

        private void populatePrice(decimal numBasePrice, bool reset, string psCode, decimal decimalDenom, string subType)
        {
        }

        /// <summary>
        /// Returns null whatever pqd and buy are.
        /// </summary>
        private PQDetail getPQDetail(PriceQuoteData pqd, bool buy)
        {
            return null;
        }

        private void handlePriceDepth(object list)
        {
        }

        private void populatePriceDepth(IDictionary list)
        {
        }

        private void updateGrid(decimal lastBid, decimal lastAsk)
        {

        }

        private void move(int step, string psCode, decimal decimalDenom, string subType)
        {
           
        }

        private void reset(bool reset, string psCode, decimal decimalDenom, string subType)
        {
        }

        private void gridMarketDepth_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        private void gridMarketDepth_RowClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Returns null for any a_index.
        /// </summary>
        private Image getImageFromList(int a_index)
        {
            return null;
        }
        #endregion

        private void gridMarketDepth_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
        {
        }

        private void initPortfolio(string sCaccId, string sExchangeCode, string sProductCode)
        {
        }

        private void populateOSOrder(IDictionary list)
        {
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
        }
    }
    #endregion
}
