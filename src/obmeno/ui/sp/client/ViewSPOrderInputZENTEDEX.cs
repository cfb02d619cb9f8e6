using System;
using System.Data;
using System.Windows.Forms;

using lib.ui.control;
using lib.client;

using obmeno.common;
using obmeno.order;

namespace obmeno.ui.sp.client
{
    /// <summary>
    /// For ZENTEDEX
    /// </summary>
    public class ViewSPOrderInputZENTEDEX : ViewSPOrderInput
    {
        #region [ Function ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewSPOrderInputZENTEDEX()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region [ Override Function ]
        /// <summary>
        /// Initialize UI
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();
        }

        /// <summary>
        /// The shortcut overrides, both setValue overloads and sendOrderAfter only pass through to
        /// the base, so this variant behaves like the base form here.
        /// </summary>
        public override void shortcutFuncBuy(bool a_move_cursor)
        {
            base.shortcutFuncBuy(a_move_cursor);
        }

        public override void shortcutFuncSell(bool a_move_cursor)
        {
            base.shortcutFuncSell(a_move_cursor);
        }

        /// <summary>
        /// The parameters are forwarded in the same order; the base has no T+1 session or
        /// numerator, so the longer overload passes the others only.
        /// </summary>
        public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
        }

        public void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date, string a_t1_session, decimal a_numerator)
        {
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
        }

        /// <summary>
        /// This is a private helper with an empty body, and none of the code in this class calls
        /// it.
        /// </summary>
        private void setupEnterKeyHandler(Control.ControlCollection l_controls)
        {
        }

        private void handleEnterKey(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs after an order has been sent, with the information returned for it.
        /// </summary>
        protected override void sendOrderAfter(OrderReturnInfo a_info)
        {
            base.sendOrderAfter(a_info);
        }
        #endregion

        #region [ Dispose ]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Base disposal runs last, after this class has released its own designer components.
            base.Dispose(disposing);
        }
        #endregion

        #region [ Component Designer generated code ]
        /// <summary>
        /// This method is used by the GUI designer to put UI items here.
        /// Don't use code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
