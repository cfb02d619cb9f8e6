/*
 * Edits a one-cancels-other condition: a stop price, a tolerance and a side, from which the view
 * derives the price shown in txtPrice. Switching side loads a live quote for that side as the
 * stop. Any change to the side, stop or tolerance recomputes the price through recalcPrice.
 * setProductInfo stores the product row before initializeUI, and the side handlers do nothing
 * until the view is initialized. setCondition writes the stop, side and tolerance, but not the
 * derived price.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using lib.ui.control;
using obmeno.order;
using lib.core;
namespace obmeno.ui.sp
{
    public partial class ViewSPOrderInputConditionOCO : UIView
    {
        public ViewSPOrderInputConditionOCO()
        {
            InitializeComponent();
        }

     
        /// <summary>
        /// Only the newly checked side loads a quote, yet recalcPrice runs on both events of a side
        /// switch.
        /// </summary>
        private void rbSell_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                if (rbSell.Checked)
                {
                                     
                    this.txtStop.Value = decimal.Parse(getStopPrice("S"));
                }
                recalcPrice();
            }
           

        }

        private void rbBuy_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                if (rbBuy.Checked)
                {
                    this.txtStop.Value = decimal.Parse(getStopPrice("B"));
                }
                recalcPrice();
            }
        }
        private void txtStop_TextChanged(object sender, EventArgs e)
        {
            this.txtStop.ForeColor = rbBuy.Checked
                ? OBMENOGlobals.colorStyles.BuySideForeColor
                : OBMENOGlobals.colorStyles.SellSideForeColor;

            recalcPrice();

        }

        private void txtTolar_TextChanged(object sender, EventArgs e)
        {
            this.txtTolar.ForeColor = rbBuy.Checked
                ? OBMENOGlobals.colorStyles.BuySideForeColor
                : OBMENOGlobals.colorStyles.SellSideForeColor;

            recalcPrice();
        }
        /// <summary>
        /// Returns the StockPrice result as an ANSI string. decimal.Parse in the callers throws on
        /// null or non-numeric text.
        /// </summary>
        private string getStopPrice(string a_check_bs)
        {
            IntPtr outData = new IntPtr();
            QueryStockData.getInstance().StockPrice(this.productInfoRow[SPProductInfoTable.PRODUCT_CODE].ToStrTrim(), a_check_bs, this.productInfoRow[SPProductInfoTable.CURRENCY_CODE].ToStrTrim(), this.productInfoRow[SPProductInfoTable.FIND_BID_ASK_PRICE_TYPE].ToInt(), this.productInfoRow[SPProductInfoTable.FIND_BID_ASK_PRICE_RULE].ToInt(), this.productInfoRow[SPProductInfoTable.FIND_BID_ASK_PRICE_FORMULA].ToStrTrim(), this.productInfoRow[SPProductInfoTable.DISPLAY_LOCAL_PRICE].ToInt(), this.productInfoRow[SPProductInfoTable.CHARTNX_COL_NAME].ToStrTrim(), "", out outData);
            return Marshal.PtrToStringAnsi( outData);
        }
        /// <summary>
        /// Buy adds the tolerance to the stop and sell subtracts it: a stop of 10.50 with a
        /// tolerance of 0.20 gives 10.70 on buy and 10.30 on sell.
        /// </summary>
        private void recalcPrice()
        {
            if (this.rbBuy.Checked)
            {
                this.txtPrice.Value = this.txtStop.Value + this.txtTolar.Value;
            }
            else
            {
                this.txtPrice.Value = this.txtStop.Value - this.txtTolar.Value;
            }

        }
        private void uiGroupBox1_Paint(object sender, PaintEventArgs e)
        {
            this.setGroupBoxBackgroundColor(sender, e);
        }

        public void setCondition(DSOrders.ordersRow a_row)
        {
            a_row.SP_REF_PRICE = 	this.txtStop.Value   ;
            a_row.SP_BULLISH = this.rbBuy.Checked;
            a_row.SP_TOLERANCE_STOP = this.txtTolar.Value;

        }

        public void setFields( DataRow a_row,OrderCondition a_cond)
        {
            // txtOcoPrice takes the saved ConditionPrice directly and plays no part in
            // recalcPrice.
            this.txtOcoPrice.Value = a_cond.ConditionPrice;
            // The side goes first: its change loads the live quote as the stop, which the saved
            // stop price then replaces.
            this.rbBuy.Checked = a_cond.Bullish;
            this.rbSell.Checked = !a_cond.Bullish;
            this.txtStop.Value = a_cond.StopPrice;
            this.txtTolar.Value = a_cond.TrailingStop;
        }
        public void resetBS()
        {
            if (isInitialized)
            {
                // Unlike the enhanced stop panel, this doesn't reload a quote itself; a side
                // change does that through the radio handlers.
                rbBuy.Checked = (this.productInfoRow[obmeno.SPProductInfoTable.BID_TICK_BG_COLOR].ToInt() >= 0);
                rbSell.Checked = !rbBuy.Checked;
            }
        }

 
        /// <summary>
        /// Re-running initializeUI applies the new product's settings.
        /// </summary>
        internal void setProductInfo(DataRow a_pro_row)
        {   productInfoRow = a_pro_row;
            initializeUI();
        }

    }
}
