/*
 * Global order-input view derived from ViewOrderInputAll. The overrides initializeUI, resetScreen,
 * setValue, sendOrderBefore, sendOrder, setBSColor, txtOrderType_ValueChanged and resetValue each
 * call only their base versions. Button, key, lookup, password and account handlers,
 * forceSetBSColor, refreshPSCode, checkPhonePassword and setClientAcc have empty bodies.
 * isLocalMarket reports every exchange as local, and getValidPhonePasswordCacc returns null. Order
 * data therefore flows through the base class unchanged.
 */
using System;
using System.Windows.Forms;
using lib.api;
using lib.core;
using lib.ui;
using lib.ui.control;
using lib.util;
using mts.hk.ui;
using obmeno.order;
using obmeno.ui;
using mts.uk.ui;
using lib.ui.events;
using lib.ui.appform;
using lib.ui.widget;
using mts.query;
using mts.core;
using System.Data;
using System.Windows;
using mx.ui;

namespace obmeno.ui
{
    /// <summary>
    /// Date     By Case    Description
    /// </summary>
    public partial class ViewOrderInputGlobalQUASATIX : ViewOrderInputAll
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewOrderInputGlobalQUASATIX()
        {
            // The base constructor runs first; this class's InitializeComponent is empty, so it
            // adds no controls.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Null unless designer components are registered; Dispose checks before releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on a direct Dispose call, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on every path, so the base view always frees its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion


        /// <summary>
        /// 
        /// </summary>
        public override void initializeUI()
        {
            // Only the base initialisation runs; no controls are configured here.
            base.initializeUI();
        }

        /// <summary>
        /// Clicking the buy button has no effect because the handler is empty.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public override void resetScreen()
        {
            // Screen reset is delegated wholly to ViewOrderInputAll.
            base.resetScreen();
        }

        private void ViewOrderInputGlobalQUASATIX1_FormKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Builds the log prefix from frame offset 1 and forwards message and parameters to
        /// LibCore.debugOut.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            StackTraceInfo info = new StackTraceInfo(1);
            LibCore.debugOut(info.getLogPrefix() + a_msg, a_param);
        }

        /// <summary>
        /// 
        /// </summary>
        public override void setValue(
            string a_bs,
            string a_exchange,
            string a_product_code,
            string a_client_acc_code,
            string a_order_type,
            decimal a_price,
            decimal a_qty,
            string a_condition,
            DataRow a_cacc_order_row,
            string a_validity,
            DateTime a_expiry_date)
        {
            // Forwards all eleven arguments in the same order to the base setter.
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
        }

        private void refreshPSCode()
        {
        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            // The order info reaches the base pre-send step unchanged; no checks or edits happen
            // here.
            base.sendOrderBefore(a_info);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="a_exchange_code"></param>
        /// <returns></returns>
        protected virtual bool isLocalMarket(string a_exchange_code)
        {
            // Returns true for any code, including null or empty; being virtual, subclasses can
            // supply a real rule.
            return true;
        }

        #region UI Events

        private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
        {
        }
        #endregion //UI Events

        /// <summary>
        /// 
        /// </summary>
        protected override void sendOrder()
        {
            // Sending is handled entirely by the base view.
            base.sendOrder();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="a_bs"></param>
        protected void forceSetBSColor(string a_bs)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="a_bs"></param>
        protected override void setBSColor(string a_bs)
        {
            // Buy/sell colouring comes from the base implementation alone.
            base.setBSColor(a_bs);
        }

        private void txtProduct_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void txtOrderType_ValueChanged(object sender, EventArgs e)
        {
            // Order-type changes run only the base handler.
            base.txtOrderType_ValueChanged(sender, e);
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void resetValue()
        {
            // Only base fields are cleared.
            base.resetValue();
        }

        private void cbSkipPwd_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void txtPwd_Leave(object sender, EventArgs e)
        {
        }

        private void txtCacc_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No password check happens, so a_info is left unchanged.
        /// </summary>
        private void checkPhonePassword(OrderInputInfo a_info)
        {
        }

        private string getValidPhonePasswordCacc()
        {
            // Always null, so no account counts as having a valid phone password.
            return null;
        }

        /// <summary>
        /// The passed account id is ignored.
        /// </summary>
        public void setClientAcc(string a_cacc_id)
        {
        }
    }
}
