/*
 * Edits an enhanced stop condition: a stop price, a buy or sell side, and an optional trailing
 * tolerance that a checkbox enables. The stop price defaults to a live quote for the chosen side,
 * fetched through QueryStockData as an unmanaged ANSI string and parsed as a decimal.
 * setProductInfo stores the product row and runs initializeUI, which sets the step and decimals
 * and attaches the checkbox and text handlers. setFields loads a saved condition, and resetBS
 * picks a default side and reloads its quote. setCondition writes the stop, side, tolerance and
 * stop-loss flag into an orders row.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using lib.ui.control;
using obmeno.order;
using lib.core;
using obmeno.ui.core;
using obmeno.javascripting;


namespace obmeno.ui.sp
{
    /// <summary>
    ///เงื่อนไข หยุดส่งคำสั่งชั่วคราว
    /// </summary>
    public partial class ViewSPOrderInputConditionEnhStop : UIView
    {
        public ViewSPOrderInputConditionEnhStop()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
          
            // The stop and tolerance fields both step by one tick and show DEC_IN_PRICE decimals.
            this.txtStop.Increment = this.productInfoRow[SPProductInfoTable.TICK_SIZE].ToDouble();
         
            this.txtTolar.Increment = this.productInfoRow[SPProductInfoTable.TICK_SIZE].ToDouble();
           
          

            this.txtStop.DecimalPlaces = this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt();

            this.txtTolar.DecimalPlaces = this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt(); ;

          

            this.cbTrailingStop.CheckedChanged += new System.EventHandler(this.cbTrailingStop_CheckedChanged);
           

            this.txtStop.TextChanged += new System.EventHandler(this.txtStop_TextChanged);

            this.txtTolar.TextChanged += new System.EventHandler(this.txtTolar_TextChanged);
           
            base.initializeUI();
        }

        private void cbTrailingStop_CheckedChanged(object sender, EventArgs e)
        {
            // The tolerance can be edited only while trailing stop is checked. Unchecking keeps
            // its value, and setCondition still writes that value.
            this.txtTolar.Enabled = this.cbTrailingStop.Checked;
        }
        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.core.Logger.log(lib.core.Logger.DEBUG8, a_msg, a_param);
        }
        private void gbTrailingStop_Paint(object sender, PaintEventArgs e)
        {
            setGroupBoxBackgroundColor(sender,e); 
        }

        private void gbBS_Paint(object sender, PaintEventArgs e)
        {
            setGroupBoxBackgroundColor(sender, e); 
        }
        
        /// <summary>
        /// Fires on both check and uncheck, and only the newly checked side fetches a quote, so one
        /// side switch fetches once. decimal.Parse throws if the quote string is null or not a
        /// number.
        /// </summary>
        private void rbBuy_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBuy.Checked)
            {
                this.txtStop.Value = decimal.Parse(getStopPrice("B"));
            }
        }

        private void rbSell_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSell.Checked)
            {
                string price =  getStopPrice("S");
                debugOut("Is Price Null ? {0}",string.IsNullOrWhiteSpace( price));

                this.txtStop.Value = decimal.Parse(getStopPrice("S"));
            }
        }
        /// <summary>
        /// Passes the product code, the side code "B" or "S", the currency and the product's
        /// bid/ask lookup settings to StockPrice, which returns the result through outData.
        /// Marshal.PtrToStringAnsi returns null when the pointer is zero.
        /// </summary>
        private string getStopPrice(string a_check_bs)
        {
            IntPtr outData = new IntPtr();
            QueryStockData.getInstance().StockPrice(this.productInfoRow[SPProductInfoTable.PRODUCT_CODE].ToStrTrim(), a_check_bs, this.productInfoRow[SPProductInfoTable.CURRENCY_CODE].ToStrTrim(), this.productInfoRow[SPProductInfoTable.FIND_BID_ASK_PRICE_TYPE].ToInt(), this.productInfoRow[SPProductInfoTable.FIND_BID_ASK_PRICE_RULE].ToInt(), this.productInfoRow[SPProductInfoTable.FIND_BID_ASK_PRICE_FORMULA].ToStrTrim(), this.productInfoRow[SPProductInfoTable.DISPLAY_LOCAL_PRICE].ToInt(), this.productInfoRow[SPProductInfoTable.CHARTNX_COL_NAME].ToStrTrim(),"",out outData);

            return Marshal.PtrToStringAnsi(outData);
        }

        public void setCondition(DSOrders.ordersRow a_row)
        {
            a_row.SP_REF_PRICE = this.txtStop.Value;
            a_row.SP_BULLISH = this.rbBuy.Checked;
            a_row.SP_TOLERANCE_STOP = this.txtTolar.Value;
            // SP_STOP_LOSS is set true on every call, whatever the other fields hold.
            a_row.SP_STOP_LOSS = true;

        }

        public void setFields(DataRow a_row,OrderCondition a_cond)
        {
         
            // The side goes first: its change loads the live quote as the stop, which the saved
            // stop price then replaces.
            this.rbBuy.Checked = a_cond.Bullish;
            this.rbSell.Checked = !a_cond.Bullish;
            this.txtStop.Value = a_cond.StopPrice;
            // The tolerance is loaded before the checkbox, whose handler then enables or disables
            // the field to match.
            this.txtTolar.Value = a_cond.TrailingStop;
            this.cbTrailingStop.Checked = a_cond.Tolarance;
        }
        public void resetBS()
        {
            if (isInitialized)
            {
                // Buy is chosen when the product row's BID_TICK_BG_COLOR is zero or more, and sell
                // otherwise.
                rbBuy.Checked = (this.productInfoRow[obmeno.SPProductInfoTable.BID_TICK_BG_COLOR].ToInt() >= 0);
                rbSell.Checked = !rbBuy.Checked;
                // The quote is fetched again for the chosen side, because setting a radio button
                // that is already checked raises no CheckedChanged event.
                setStopPrice();
            }

        }
        private void setStopPrice()
        {
            if (rbBuy.Checked)
            {
                this.txtStop.Value = decimal.Parse(getStopPrice("B"));
            }
            else
            {
                this.txtStop.Value = decimal.Parse(getStopPrice("S"));
            }
        }
        private void txtStop_TextChanged(object sender, EventArgs e)
        {
            this.txtStop.ForeColor = rbBuy.Checked
                ? OBMENOGlobals.colorStyles.BuySideForeColor
                : OBMENOGlobals.colorStyles.SellSideForeColor;
        }

        private void txtTolar_TextChanged(object sender, EventArgs e)
        {
            this.txtTolar.ForeColor = rbBuy.Checked
                ? OBMENOGlobals.colorStyles.BuySideForeColor
                : OBMENOGlobals.colorStyles.SellSideForeColor;
        }

        /// <summary>
        /// Re-running initializeUI applies the new product's tick and decimals.
        /// </summary>
        internal void setProductInfo(DataRow a_pro_row)
        {   
            productInfoRow = a_pro_row;
            initializeUI();
        }
    }
}
