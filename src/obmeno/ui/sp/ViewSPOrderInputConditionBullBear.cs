/*
 * Edits the bull-and-bear condition of an order: profit and loss price fields and a buy or sell
 * side, with the tick size and decimal places taken from the product info row. setProductInfo must
 * run first, since initializeUI reads productInfoRow to size the three price fields and attach
 * their change handlers. setFields loads a saved OrderCondition into the fields. setCondition
 * writes the prices, scaled amounts and side into an orders row. The profit and loss handlers keep
 * txtLossTor in step once the view is initialized.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.control;
using obmeno.order;
using lib.core;
namespace obmeno.ui.sp
{
    public partial class ViewSPOrderInputConditionBullBear : UIView
    {
        public ViewSPOrderInputConditionBullBear()
        {
            InitializeComponent();
        }

      
        
        /// <summary>
        /// Needs productInfoRow set. Each field steps by one tick, so a tick of 0.05 with 2
        /// decimals moves 1.00 to 1.05.
        /// </summary>
        public override void initializeUI()
        {
            this.txtProfit.Increment = this.productInfoRow[SPProductInfoTable.TICK_SIZE].ToDouble();
            this.txtLoss.Increment = this.productInfoRow[SPProductInfoTable.TICK_SIZE].ToDouble();
            this.txtLossTor.Increment = this.productInfoRow[SPProductInfoTable.TICK_SIZE].ToDouble();

            this.txtProfit.DecimalPlaces = this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt();
            this.txtLoss.DecimalPlaces = this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt();
            this.txtLossTor.DecimalPlaces = this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt();


            this.txtProfit.ValueChanged += new System.EventHandler(this.txtProfit_ValueChanged);
            this.txtLoss.ValueChanged += new System.EventHandler(this.txtLoss_ValueChanged);
            this.txtLossTor.ValueChanged += new System.EventHandler(this.txtLossTor_ValueChanged);


            base.initializeUI();
        }
        
        public void setCondition(DSOrders.ordersRow a_row)
        {
            a_row.PROFIT_PRICE = this.txtProfit.Value;
            // Profit and loss amounts are scaled by 10^DEC_IN_PRICE, or by 1 when there are no
            // decimals; for example, 2 decimals, profit 1.5 and qty 100 gives 100*1.5*100 = 15000.
            a_row.PROFIT_AMOUNT = (this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt() > 0 ? (decimal)Math.Pow(10, this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt()) : 1) * this.txtProfit.Value * a_row.QTY;
            a_row.LOSS_PRICE = this.txtLoss.Value;
            // The loss amount uses the same scale as the profit amount but reads the price back
            // from the row, so LOSS_PRICE must be assigned first.
            a_row.LOSS_AMOUNT = (this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt() > 0 ? (decimal)Math.Pow(10, this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt()) : 1) * a_row.LOSS_PRICE * a_row.QTY;
            // BULLISH is true only when buy is checked; sell or neither gives false.
            a_row.BULLISH = this.rbBuy.Checked;
        }

        public void setFields(DataRow a_row,OrderCondition a_cond )
        { 
            // Setting these values raises the change handlers if they are attached, but those
            // handlers update txtLossTor only once isInitialized is true.
            this.txtLoss.Value = a_cond.Loss;
            this.txtProfit.Value = a_cond.Profit;
            // Both radio buttons are set, so sell is checked whenever Bullish is false.
            this.rbBuy.Checked = a_cond.Bullish;
            rbSell.Checked = !a_cond.Bullish;

        }

        /// <summary>
        /// Re-running initializeUI makes the step and decimals follow the new product.
        /// </summary>
        internal void setProductInfo(DataRow a_pro_row)
        {
            productInfoRow = a_pro_row;
            initializeUI();
        }

        private void txtProfit_ValueChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                // This is the same formula as in txtLoss_ValueChanged, so a change to either field
                // gives the same txtLossTor.
                this.txtLossTor.Value = (decimal)(Math.Pow(10, this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt())) * Math.Abs(this.txtLoss.Value) + Math.Abs(this.txtProfit.Value);
            }
          
        }

        private void txtLoss_ValueChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                this.txtLossTor.Value = (decimal)(Math.Pow(10, this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt())) * Math.Abs(this.txtLoss.Value) + Math.Abs(this.txtProfit.Value);
            }
        }

        private void txtLossTor_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Back to the bull side once initialized, as the stop panels go back to their default side.
        /// </summary>
        public void resetBS()
        {
            if (isInitialized)
            {
                rbBuy.Checked = true;
                rbSell.Checked = false;
            }
        }

    }

}
