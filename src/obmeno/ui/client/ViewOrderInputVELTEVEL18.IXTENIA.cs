/*
 * Order-entry form built on ViewOrderInputVELTEVEL whose only working logic is in initializeUI.
 * That method creates a CreditLimit_Control, calls its public parameterless newDisableForm through
 * reflection, and uses the returned code to disable the buy and sell max-quantity buttons. The
 * other overrides and the price-quote helpers have empty bodies or return fixed values. The
 * overrides do not call their base versions, so the base behaviour for reset, product validation
 * and order-type change does not run on this form.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using lib.ui.control;
using obmeno.pricefeed;

namespace obmeno.ui.client
{
    public class ViewOrderInputVELTEVEL18IXTENIA : ViewOrderInputVELTEVEL
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// The base constructor runs first, then the empty InitializeComponent, so this class adds
        /// no controls of its own.
        /// </summary>
        public ViewOrderInputVELTEVEL18IXTENIA() :
            base()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }


        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Only forwards to the base, so disposal of components is whatever the base class
            // does.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        { }
        #endregion

        /// <summary>
        /// Does not call base.initializeUI, so any base setup done by this method is replaced by
        /// the credit-limit check below.
        /// </summary>
        override public void initializeUI()
        {
            // A new control is created on every call, so the result depends only on what
            // newDisableForm returns for a fresh instance.
            CreditLimit_Control control = new CreditLimit_Control();
            Type type;
            int flag;
            type = control.GetType();
            // GetMethod finds only a public method with this exact name. If none exists, m is null
            // and the Invoke call below throws NullReferenceException. If the name is overloaded,
            // GetMethod throws AmbiguousMatchException.
            System.Reflection.MethodInfo m = type.GetMethod("newDisableForm");
            // Invoke with a null argument list requires newDisableForm to take no parameters.
            // Convert.ToInt16 accepts a numeric or numeric-string result but throws
            // OverflowException outside -32768 to 32767. A null result becomes 0, which disables
            // nothing.
            flag = Convert.ToInt16(m.Invoke(control, null));
            // A code of -1 disables both max-quantity buttons, so neither btnMaxQty nor
            // btnSellMaxQty can be clicked.
            if (flag == -1)
            {
                btnMaxQty.Enabled = false;
                btnSellMaxQty.Enabled = false;
            }
            // A code of -4 disables only btnMaxQty and leaves btnSellMaxQty as it was. Any other
            // code changes nothing. Neither branch re-enables a button, so a button disabled
            // earlier stays disabled.
            if (flag == -4)
            {
                btnMaxQty.Enabled = false;
            }
        }

        #region ALL UI Action Handler

        /// <summary>
        /// Empty override without a base call, so resetting values does nothing on this form.
        /// </summary>
        protected override void resetValue()
        {
        }

        /// <summary>
        /// Empty override without a base call, so the base screen reset does not run here.
        /// </summary>
        override public void resetScreen()
        {
        }

        /// <summary>
        /// Empty override, so the base product validation handler is not run when the product field
        /// is validated.
        /// </summary>
        override public void txtProduct_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// create the necessary PQ Storages
        /// </summary>
        private void initPriceQuoteStorages()
        {
        }
        /// <summary>
        /// clear PQ Storages
        /// </summary>
        private void clearPriceQuoteStorages()
        {
        }
        private void clearProductInfoStorage()
        {
        }
        /// <summary>
        /// Clear all Bid/Ask storage and call method that set all bid/ask labels to default.
        /// </summary>
        private void clearBidAskPriceQStorage()
        {
        }
        /// <summary>
        /// use index to get label name on UI
        /// </summary>
        private string getlblControlText(string bid_ask, string price_vol, int i)
        {
            // Always returns an empty string, whatever side, field or index is passed.
            return "";
        }

        private void setlblControlText(string bid_ask, string price_vol, int i, string l_value)
        {
        }

        /// <summary>
        /// Clear all 10 pairs of Bid/Ask label on UI
        /// </summary>
        private void clearUIPriceLabels()
        {
        }
        /// <summary>
        /// revert the background colour of all the price to default colour.
        /// </summary>
        private void clearSelectedLabel()
        {
        }

        #region PriceQuote service

        #region Received callback
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
        }


        /// <summary>
        /// Except DISCL, all quotation info is fitted to speish storage, then updates the GUI.
        /// </summary>
        private bool handlePQFieldList(PQFieldList a_key, IList a_value)
        {
            // Always reports true, whatever field or values are passed.
            return true;
        }

        /// <summary>
        /// Only for 10 levels.
        /// Level 1, 2 and 3, use copyToUILabel1~3() methods.
        /// When instance init, pq will be added to two storages, PQStorage(for even mkt(Tick) change to query) and 
        /// PQNewValueStorage (for new mkt(tick) in odd position wall update to GUI)
        /// </summary>
        private void fillPriceDepth(PQFieldList a_pqFieldList, IList a_values)
        {
        }

        /// <summary>
        /// Save the price quotation to the first level label UILabel
        /// </summary>
        private void copyToUILabel1()
        {
        }
        /// <summary>
        /// Save the price quotation to the second level label UILabel
        /// </summary>
        private void copyToUILabel2()
        {
        }
        /// <summary>
        /// Save the price quotation to the third level label UILabel
        /// </summary>
        private void copyToUILabel3()
        {
        }

        #endregion

        /// <summary>
        /// Empty body, so calling it opens or checks no connection.
        /// </summary>
        protected void ensureConnected()
        {
        }

        private void receiver_Disconnected(object sender, PriceQuoteReceiverEventArgs e)
        {
        }
        private void receiver_Reconnected(object sender, PriceQuoteReceiverEventArgs e)
        {
        }
        #endregion
        #region my UI
        /// <summary>
        /// uncheck the checkbox and set all label's background color restored to default.
        /// </summary>
        private void resetPQHighLight()
        {
        }
        /// <summary>
        /// after clicking on the radio button, set the input text.
        /// </summary>
        private void setPriceInputText(Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// This is update the DataSet order method
        /// </summary>
        private void UpdateDsOrder(UILabel l_lablel)
        {
        }
        /// <summary>
        /// set the flag and the color of the label that is used to highlight the selected price.
        /// </summary>
        private void setLblHighLight(String l_switch, Color l_BackColor, Color l_ForeColor, String l_BAFlag)
        {
        }

        private UILabel getLabel(String l_switch, String l_BAFlag)
        {
            // Always returns null, so a caller must not dereference the result.
            return null;
        }
             
        /// <summary>
        /// set the background color of label to highlight the bid/ask price.
        /// </summary>
        private void setLblHighLightColor(UILabel l_priceTB, Color l_highlightColor,int l_backFront)
        {
        }
        /// <summary>
        /// only check the order type.
        /// </summary>
        private bool isAuctionTypeOrder(String l_order_type)
        {
            // Always returns true, so every order type counts as an auction type for callers of
            // this method.
            return true;
        }
        /// <summary>
        /// copy the selected lable's value to the price input field.
        /// </summary>
        private void lblAskQ_Price_Click(object sender, EventArgs e)
        {
        }
        private void lblBidQ_Price_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// print error & debug message to console window
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
        }
        /// <summary>
        /// interruption package received when detect price on lock checkbox has been checked.
        /// </summary>
        private void cbLockPrice_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// eventlisteners to price quotes feature
        /// </summary>
        private void txtPQ_ValueChanged(Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// on change of selected price label, set corresponding bid or ask label back to default color.
        /// </summary>
        private void selLabelTextChanged(object sender, EventArgs e)
        {
        }

        private void txtPrice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void btnPriceAdd1_Click(object sender, System.EventArgs e)
        {
        }

        private void btnPriceMinus1_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Empty override without a base call, so changing the order type runs no base logic on
        /// this form.
        /// </summary>
        public override void txtOrderType_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
