/*
 * Order-input view for fractional shares, derived from ViewOrderInputAll. isExchangeSupported
 * accepts every exchange code. setValue, resetValue and sendOrder pass straight to the base.
 * getDefaultOrderType returns null, and setupExchangeInfo, the BS and product handlers and
 * storeInputInfo have empty bodies. A private debugOut helper logs through LibCore with a
 * stack-based prefix.
 */
using System;
using System.Windows.Forms;
using lib.api;
using lib.core;
using lib.ui.control;
using lib.ui.appform;
using lib.util;
using mts.hk.ui;
using obmeno.order;
using obmeno.ui;
using mts.core;
using System.Data;
using lib.ui.widget;
using lib.ui.events;

namespace obmeno.ui
{
    /// <summary>
    /// Date     By Case    Description
    /// </summary>
    public partial class ViewOrderInputFractionalShares : ViewOrderInputAll
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewOrderInputFractionalShares()
        {
            // The base ViewOrderInputAll constructor runs first, then this class's empty
            // InitializeComponent, so the layout comes entirely from the base.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Stays null unless the designer registers components; Dispose checks for that before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a direct Dispose call releases the container; a finalizer pass skips straight
            // to the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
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
        /// Excange need also support FractionalShares 碎股 
        /// </summary>
        /// <param name="a_exchange"></param>
        /// <returns></returns>
        public override bool isExchangeSupported(string a_exchange)
        {
            // Returns true for any argument, including null or empty, so no exchange is rejected
            // by this view.
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="a_exchange"></param>
        protected override void setupExchangeInfo(string a_exchange)
        {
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
            // All eleven arguments are forwarded in their original order, so the base fills the
            // fields exactly as for an ordinary order.
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
        }

        protected string getDefaultOrderType()
        {
            // No default order type is supplied; callers receive null.
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void resetValue()
        {
            // Only the base reset runs; this class clears no extra fields.
            base.resetValue();
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void txtBS_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public override void txtProduct_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void sendOrder()
        {
            // Sending is delegated entirely to ViewOrderInputAll.
            base.sendOrder();
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            // Frame offset 1 is used for the log prefix; message and parameters go unchanged to
            // LibCore.debugOut.
            StackTraceInfo info = new StackTraceInfo(1);
            LibCore.debugOut(info.getLogPrefix() + a_msg, a_param);
        }

        /// <summary>
        /// 
        /// </summary>
        private void storeInputInfo(ViewOrderInput.InputOrderInfo a_info)
        {
        }
    }
}
