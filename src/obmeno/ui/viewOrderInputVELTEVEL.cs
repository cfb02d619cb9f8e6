/*
 * Base order entry view for the VELTEVEL screens; it accepts every exchange. resetValue builds on
 * the inherited reset by selecting the adapter's default order type for the current exchange, the
 * condition that goes with it and the first default validity. setValue fills the inputs from a
 * quote and runs the same validated and changed handlers that user entry would trigger. The
 * advanced settings button copies order references and adapter flags into a settings dialog and
 * back, then redoes the layout.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using obmeno.order;
using lib.util;
using lib.data;
using lib.ui;

namespace obmeno.ui
{
    public class ViewOrderInputVELTEVEL : ViewOrderInput
    {
        public ViewOrderInputVELTEVEL()
            : base()
        {
            InitializeComponent();
        }

        public override bool isExchangeSupported(string a_exchange)
        {
            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// Returns null when no adapter is attached; otherwise returns the adapter's default order
        /// type for m_exchange.
        /// </summary>
        protected string getDefaultOrderType()
        {
            if (m_adapter == null)
                return null;

            return m_adapter.getDefaultOrderType(m_exchange);
        }

        protected override void resetValue()
        {
            base.resetValue();

            // The condition is derived from the chosen order type, so the order type has to be
            // fetched first.
            string l_order_type = getDefaultOrderType();

            cmbOrderType.SelectedValue = l_order_type;
            lkup4Condition.Value = getRefCondition(l_order_type);

            // Validity takes the first entry of m_default_valid_type, converted to text.
            cmbValidity.SelectedValue = m_default_valid_type[0].ToString();
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            Util.dbg("ViewOrderInputVELTEVEL:" + a_msg, a_param);
        }

        public override void txtProduct_Validated(object sender, EventArgs e)
        {
            base.txtProduct_Validated(sender, e);

            // Product validation runs first, then the order type choices are rebuilt for that
            // product.
            initializeOrderType();
        }

        /// <summary>
        /// Called by MainView when quote command is clicked
        /// Set the value of the input controls on the order screen
        /// This version supports more values then the original one
        /// </summary>
        public override void setValue(string a_bs,
            string a_exchange, string a_product_code, string a_client_acc_code,
            string a_order_type, decimal a_price, decimal a_qty, string a_condition, 
            DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            // The client order row is applied before any other field. Each later field is written
            // only when its argument carries a value, so an empty code, a zero price or quantity,
            // or an empty condition leaves the current input as it is.
            setCaccOrder(a_cacc_order_row, true);

            if (!String.IsNullOrEmpty(a_exchange))
                cmbExchange.SelectedValue = a_exchange;

            if (a_product_code != null && a_product_code.Trim() != "")
            {
                txtProduct.Text = a_product_code;
                // Validated and changed handlers are called with a null sender and null args, so a
                // code set here goes through the same processing as typed input.
                txtProduct_Validated(null, null);
            }

            if (a_client_acc_code != null && a_client_acc_code.Trim() != "")
            {
                txtClientAcc.Text = a_client_acc_code;
                txtClientAcc_Validated(null, null);
            }

            if (a_order_type != null && a_order_type.Trim() != "")
            {
                cmbOrderType.SelectedValue = a_order_type;
                cmbOrderType_SelectedIndexChanged(null, null);
            }

            // Only positive values are written: an a_price of 0 keeps whatever price is already on
            // screen, and the same holds for a_qty.
            if (a_price > 0.0M)
                txtPrice.Text = a_price.ToString();

            if (a_qty > 0.0M)
                txtQty.Text = a_qty.ToString();

            if (a_condition != null && a_condition != "")
                lkup4Condition.Value = a_condition;

            // Validity is set without any check; the expiry date is the one passed, or now when
            // none is (DateTime.MinValue).
            cmbValidity.SelectedValue = a_validity;
            dateExpiry.Value = a_expiry_date == DateTime.MinValue ? DateTime.Now : a_expiry_date;

        }

        private void btnAdvSetting_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the adapter confirm flags, the two order reference boxes,
            // the fund-linked and granularity flags, and the entry mode settings with the current
            // quantity. After showView returns, the edited values are copied back in the same
            // pairs.
            viewOrderInputAdvSetting viewSetting = new viewOrderInputAdvSetting();
            UITools.setLookUpButtonSameWithComboBox(viewSetting.lkup4ConfirmFlags);
            viewSetting.EditConfirmFlags = m_adapter.ConfirmFlags;
            viewSetting.EditLocalRef4Order = txtRemark.Text;
            viewSetting.EditLocalRef5Order = txtOrdRef.Text;
            viewSetting.edit4FundLinked = m_adapter.extra4FundLinked;
            viewSetting.edit4granularityConfirm = m_adapter.extra4granularityConfirm;
            viewSetting.setValue(m_single_entry_mode, m_show_lookup_clientacc, m_hold_bs_selection, getValue(FIELD.QTY));
            viewSetting.showView((Form)this.Parent);// to let UIAdvSetting its parent form.
           
            m_adapter.ConfirmFlags = viewSetting.EditConfirmFlags;
            txtRemark.Text = viewSetting.EditLocalRef4Order;
            txtOrdRef.Text = viewSetting.EditLocalRef5Order;//input box accept max 10 characters only,field length is 30

            m_adapter.extra4FundLinked = viewSetting.edit4FundLinked;
            if (m_adapter.extra4FundLinked) cmbValidity.Value = VALIDSTATIC.GFD;// if checked autoselect GFD
            m_adapter.extra4granularityConfirm = viewSetting.edit4granularityConfirm;

            m_single_entry_mode = viewSetting.EditKeepSingleMode;
            m_hold_bs_selection = viewSetting.EditKeepBSSelection;
            m_show_lookup_clientacc = viewSetting.EditShowLookupClientAcc;

            // A saved quantity is restored only when the dialog keeps the side selection and that
            // quantity is above zero.
            if (viewSetting.EditKeepBSSelection && viewSetting.EditSaveQty > 0)
            {
                txtQty.Text = viewSetting.EditSaveQty.ToString();
            }

            // The layout is redone after the mode flags are copied back, and the control is then
            // invalidated so it repaints.
            setViewLayout();
            this.Invalidate();
        }
    }
}
