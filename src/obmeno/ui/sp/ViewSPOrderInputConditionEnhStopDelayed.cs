/*
 * Holds the inputs for a stop-type order condition: a buy/sell choice, a trailing-stop tick offset
 * and step, and a stop price. The owner fills the inputs through setCondition from a typed orders
 * row, or through setFields from a generic row plus an OrderCondition, and clears parts of them
 * with the reset methods. Text changes in the tick-offset and stop-price spinners push an update
 * through viewUpdate in a fixed order: add the update key, add the price key, then send the
 * packet. The owner must assign viewUpdate before those spinners change. The realtime quote
 * subscription follows the product row passed to setProductInfo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using welrevia.data;
using welrevia.data.manager;
using welrevia.thread;
using mts.packet.common;
using mts.packet.trade;
using obmeno.order;
using obmeno.common;
using mts.logic;
using mts.packet.meta;
using obmeno.ui.sp;

namespace obmeno.ui.sp
{
    /// <summary>
    /// 조건 View
    /// </summary>
    public partial class ViewSPOrderInputConditionEnhStopDelayed : lib.ui.control.UIView
    {
        /// <summary>
        /// Assigned by the owning view. The spinner TextChanged handlers send their updates through
        /// it, and debugOut uses it when it is set.
        /// </summary>
        public ViewSPOrderUpdate viewUpdate;
        /// <summary>
        /// Null until the first paint. The border rectangles are then computed once and reused, so
        /// later size changes do not alter them.
        /// </summary>
        private Rectangle? gbTrailingStopRect;
        private Rectangle? gbBSRect;

        #region ○ 생성자 - ViewSPOrderInputConditionEnhStopDelayed()
        /// <summary>
        /// 생성자
        /// </summary>
        public ViewSPOrderInputConditionEnhStopDelayed() 
        {
            InitializeComponent();
        }
        #endregion

        #region ○ cbTrailingStop_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// Only the tick-offset and step spinners follow the checkbox. The stop-price spinner sits
        /// outside this group and stays as it is.
        /// </summary>
        private void cbTrailingStop_CheckedChanged(object sender, EventArgs e)
        {
            if (cbTrailingStop.Checked)
            {
                lblTriggerPrice.ForeColor = System.Drawing.Color.Black;
                lblStopPrice.ForeColor = System.Drawing.Color.Black;
                lblStep.ForeColor = System.Drawing.Color.Black;

                txtTolarUpDown.Enabled = true;
                txtStepUpDown.Enabled = true;
            }
            else
            {
                lblTriggerPrice.ForeColor = SystemColors.ControlDark;
                lblStopPrice.ForeColor = SystemColors.ControlDark;
                lblStep.ForeColor = SystemColors.ControlDark;

                txtTolarUpDown.Enabled = false;
                txtStepUpDown.Enabled = false;
            }
        }

        #endregion

         #region ○ debugOut(object a_msg, params object[] a_param)
        /// <summary>
        /// Sends debug text to the owning update view when one is set, and otherwise formats it and
        /// writes it to the logger.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            if (viewUpdate != null)
                viewUpdate.debugOut(a_msg, a_param);
            else
                logger.dbg(mSysFunc.sFormat(a_msg, a_param));
        }

        #endregion

        #region ○ gbTrailingStop_Paint(object a_sender, PaintEventArgs e)

        private void gbTrailingStop_Paint(object sender, PaintEventArgs e)
        {
            if (!gbTrailingStopRect.HasValue)
            {
                // For a client rectangle of (0,0,253,102), Inflate(-1,-1) gives (1,1,251,100).
                // Shifting by 6 gives (7,7,251,100), and the last two steps give (6,7,252,100).
                Rectangle rect = gbTrailingStop.ClientRectangle;
                rect.Inflate(-1, -1);
                rect.X += 6;
                rect.Y += 6;

                rect.X -= 1;
                rect.Width += 1;
                gbTrailingStopRect = rect;
            }
            e.Graphics.DrawRectangle(dk.box_line, gbTrailingStopRect.Value);
        }

        #endregion        

        #region ○ gbBS_Paint(object a_sender, PaintEventArgs e)

        private void gbBS_Paint(object sender, PaintEventArgs e)
        {
            if (!gbBSRect.HasValue)
            {
                // Uses the same arithmetic as the trailing-stop box. A client rectangle of
                // (0,0,253,45) becomes (6,7,252,43).
                Rectangle rect = gbBS.ClientRectangle;
                rect.Inflate(-1, -1);
                rect.X += 6;
                rect.Y += 6;

                rect.X -= 1;
                rect.Width += 1;
                gbBSRect = rect;
            }
            e.Graphics.DrawRectangle(dk.box_line, gbBSRect.Value);
        }

        #endregion

        #region ○ rbBuy_CheckedChanged(object a_sender, EventArgs e)

        private void rbBuy_CheckedChanged(object sender, EventArgs e)
        {
            mSysFunc.IF();
            {
                // CheckedChanged fires for both checking and unchecking, so only the button that
                // has just been checked goes on to set the stop price.
                if (rbBuy.Checked == false)
                    return;

                this.setStopPrice();
            }
            mSysFunc.END_IF();
        }
        #endregion

        #region ○ rbSell_CheckedChanged(object a_sender, EventArgs e)

        private void rbSell_CheckedChanged(object sender, EventArgs e)
        {
            mSysFunc.IF();
            {
                if (rbSell.Checked == false)
                    return;

                this.setStopPrice();
            }
            mSysFunc.END_IF();
        }
        #endregion

        #region ○ getStopPrice(string a_check_bs)
        private string getStopPrice(string a_check_bs)
        {
            return null;
        }
        #endregion
          
        #region ○ setCondition(DSOrders.ordersRow a_row)
        public void setCondition(DSOrders.ordersRow a_row)
        {
            // Maps tick_differ to the tick-offset spinner, tick_trail to the step spinner and
            // stop_price to the stop-price spinner.
            txtTolarUpDown.Value = a_row.tick_differ;
            txtStepUpDown.Value = a_row.tick_trail;
            txtStopUpDown.Value = a_row.stop_price;

            return;
        }
        #endregion

        #region ○ setFields(DataRow a_row, OrderCondition a_cond) 조건을 조건입력 Control 에 셋한다

        public void setFields(DataRow a_row, OrderCondition a_cond)
        {
            mSysFunc.IF();
                {
                    // Stoploss clears the trailing checkbox, and its CheckedChanged handler then
                    // greys out the labels and disables the offset and step spinners. Trailingstop
                    // checks the box and loads the offset and step from the row. Any other
                    // difficulty leaves the checkbox and the spinners as they are.
                    mSysFunc.SWITCH(a_cond.order_difficulty);
                    
                        mSysFunc.CASE(et_order_difficulty.stoploss);

                            cbTrailingStop.Checked = false;

                        mSysFunc.END_CASE();

                        mSysFunc.CASE(et_order_difficulty.trailingstop);
                            
                            cbTrailingStop.Checked = true;
                            // The row values go through ToString, Double.Parse and a decimal cast,
                            // so "1.5" becomes 1.5. Text that is not a number makes Double.Parse
                            // throw.
                            txtTolarUpDown.Value = (decimal)Double.Parse(a_row["tick_differ"].ToString());
                            txtStepUpDown.Value = (decimal)Double.Parse(a_row["tick_trail"].ToString());

                        mSysFunc.END_CASE();
                        
                        mSysFunc.CASE_ELSE();

                        mSysFunc.END_CASE();
                    
                    mSysFunc.END_SWITCH();

                    // The stop price is taken from the condition's limit_price after the switch,
                    // whatever the difficulty.
                    txtStopUpDown.Value = (decimal)(a_cond.limit_price);
                }
            mSysFunc.END_IF();
            
            return;
        }
        #endregion

        #region ○ setStopPriceValue(decimal a_price) 조건 StopPrice 셋팅

        public void setStopPriceValue(decimal a_price)
        {
            txtStopUpDown.Value = a_price;
        }

        #endregion

        #region ○ resetTolor() Tolor 리셋

        /// <summary>
        /// Sets the tick-offset spinner back to zero.
        /// </summary>
        public void resetTolor()
        {
            this.txtTolarUpDown.Value = 0;
        }

        #endregion

        #region ○ resetStep() Step 리셋

        public void resetStep()
        {
            this.txtStepUpDown.Value = 0;
        }

        #endregion

        #region ○ resetBS() B or S 셋팅 초기화

        /// <summary>
        /// Clearing both buttons leaves no side chosen. Both CheckedChanged handlers return early
        /// on uncheck, so no stop price is set.
        /// </summary>
        public void resetBS()
        {
            this.rbBuy.Checked = false;
            this.rbSell.Checked = false;
        }

        #endregion

        #region ○ setStopPrice()
        private void setStopPrice()
        {
            return;
        }
        #endregion
    
        #region ○ txtStop_TextChanged(object sender, EventArgs e)

        /// <summary>
        /// A stop-price edit registers the update key from the viewer id, issue and account, adds
        /// cond_limit_price as the price key, sends the packet, and only then refreshes control
        /// enabling.
        /// </summary>
        private void txtStop_TextChanged(object sender, EventArgs e)
        {
            viewUpdate.addUpdateKey(viewUpdate.e0_viewer_id, viewUpdate._multi_issue, viewUpdate.account_No, "");
            viewUpdate.addPriceKey(viewUpdate.cond_limit_price);
            viewUpdate.sendPacket();

            this.setControlsEnabled();
        }

        #endregion

        #region ○ txtTolar_TextChanged(object sender, EventArgs e)

        /// <summary>
        /// Runs the same key, price and send sequence as a stop-price edit, but does not refresh
        /// control enabling.
        /// </summary>
        private void txtTolar_TextChanged(object sender, EventArgs e)
        {
            viewUpdate.addUpdateKey(viewUpdate.e0_viewer_id, viewUpdate._multi_issue, viewUpdate.account_No, "");
            viewUpdate.addPriceKey(viewUpdate.cond_limit_price);
            viewUpdate.sendPacket();
        }

        #endregion

        #region ○ setProductInfo(DataRow a_pro_row) Product Info Change

        internal void setProductInfo(DataRow a_pro_row)
        {
            mSysFunc.IF();
                    {
                        // A null product row drops the realtime quote subscription and returns.
                        // Otherwise the subscription uses the SHCODE column of the row.
                        if (a_pro_row == null)
                        {
                            UnSubscribeRealtimeQuote(mSpec.P0001_RMMASTC.ID);

                            return;
                        }
                        else
                            SubscribeRealtimeQuote(mSpec.P0001_RMMASTC.ID, (string)a_pro_row[dxSUGAINFO_TABLE.SHCODE]);
                    }
            mSysFunc.END_IF();

        }

        #endregion
    }
}
