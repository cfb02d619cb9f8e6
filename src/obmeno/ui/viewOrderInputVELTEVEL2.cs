/*
 * A VELTEVEL order view driven by a configurable shortcut key in the product box. The key alone
 * chooses buy and the key with Shift chooses sell; either way the side is set and the adapter's
 * price for that side, exchange and product may be filled in. Form key presses are passed to
 * formKeyDownCallback when one is set, and the help button opens a window that is given the
 * adapter's shortcut keys. resetScreen also clears the exchange and spread table code and turns
 * off m_price_is_market.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using obmeno.order;
using lib.util;
using lib.ui;
using lib.data;

namespace obmeno.ui
{
    public partial class ViewOrderInputVELTEVEL2 : ViewOrderInputVELTEVEL
    {
        [Serializable]
        public class OtherSettings
        {
            public OtherSettings()
                : base()
            {
            }
        }

        public ViewOrderInputVELTEVEL2()
            : base()
        {
            InitializeComponent();
        }

        private void init()
        {
        }

        public override void initializeUI()
        {
            base.initializeUI();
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
        private void InitializeComponent()
        {
        }
        #endregion

        private void debugOut(object a_msg, params object[] a_param)
        {
            Util.dbg("ViewOrderInputVELTEVEL2:" + a_msg, a_param);
        }

        /// <summary>
        /// The key name is compared with the configured shortcut in upper case, so a shortcut of
        /// "q" becomes "Q" and matches Keys.Q. A "." shortcut turns the feature off. A null
        /// shortcut is compared as an empty string, which no key name equals.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_adapter.getShortCutKey() == ".")
                return;

            if (!e.Shift && e.KeyCode.ToString() == (m_adapter.getShortCutKey() == null ? "" : m_adapter.getShortCutKey().ToUpper()))
                setScreen("B", getPrice("B", m_exchange, txtProduct.Text));

            if (e.Shift && e.KeyCode.ToString() == (m_adapter.getShortCutKey() == null ? "" : m_adapter.getShortCutKey().ToUpper()))
                setScreen("S", getPrice("S", m_exchange, txtProduct.Text));
        }

        /// <summary>
        /// The side is selected and focus moves to the price box. The price is overwritten only
        /// when the adapter reports an empty spread table code for this exchange and product.
        /// </summary>
        private void setScreen(string a_bs, decimal a_price)
        {
            cmbBS.SelectedValue = a_bs;

            txtPrice.Focus();

            if (m_adapter.getSPTableCode(m_exchange, txtProduct.Text) == "")
                txtPrice.Text = a_price.ToString();
        }

        private void setEditMode(bool a_edit)
        {
            if (cmbSpreadTableCode.SelectedItem == null &&
                cmbSpreadTableCode.Text.Trim().Length > 0 &&
                cmbSpreadTableCode.Text.ToUpper().StartsWith("X"))
                a_edit = false;
        }

        /// <summary>
        /// Clean up the UI.
        /// </summary>
        public override void resetScreen()
        {
            lkup4Product.Text = "";
            UITools.setLookUpButtonSameWithComboBox(lkup4Product);
            txtProduct.Text = "";
            ucLblProductDesc.Value = "";

            lkup4ClientAcc.Text = "";
            UITools.setLookUpButtonSameWithComboBox(lkup4ClientAcc);
            txtClientAcc.Text = "";
            ucLblClient.Value = "";

            lkup4ClientOrderType.Text = "";
            UITools.setLookUpButtonSameWithComboBox(lkup4ClientOrderType);
            txtClientOrderType.Text = "";
            ucLblOrderType.Value = "";

            cmbSpreadTableCode.Text = "";

            cmbExchange.SelectedValue = "";

            txtPrice.Text = "";
            txtQty.Text = "";

            setEditMode(false);

            m_price_is_market = false;

        }

        protected override void resetValue()
        {
            base.resetValue();
        }

        /// <summary>
        /// Returns 0 without asking the adapter when there is no adapter or no product code, in
        /// which case setScreen can show 0 as the price.
        /// </summary>
        private decimal getPrice(string a_bs, string a_exchange, string a_product_code)
        {
            if (m_adapter == null || String.IsNullOrEmpty(a_product_code))
                return 0;

            return m_adapter.getPrice(a_bs, a_exchange, a_product_code);
        }

        private void ViewOrderInputVELTEVEL2_FormKeyDown(object sender, KeyEventArgs e)
        {
            // Without a callback the key press is ignored here.
            if (formKeyDownCallback != null)
                formKeyDownCallback(sender, e);
        }

        /// <summary>
        /// Empty override: no check runs in this view before an order is sent.
        /// </summary>
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
        }

        private void btnShortcutHelp_Click(object sender, EventArgs e)
        {
            showShortCut();
        }

        /// <summary>
        /// Can be overridden by derived views. The adapter's shortcut keys are handed to the help
        /// window, which opens with the parent form as its owner, so the parent must be a Form for
        /// the cast to succeed.
        /// </summary>
        protected virtual void showShortCut()
        {
            ViewOrderInputVELTEVEL2Help l_view = new ViewOrderInputVELTEVEL2Help();
            l_view.setShortcutKeys(m_adapter.getShortcutKeys());
            l_view.showView((Form)this.Parent);
        }

        protected override void getMiscSettings(ViewOrderInput.Setting a_setting)
        {
            base.getMiscSettings(a_setting);
        }

        protected override void setMiscSettings(ViewOrderInput.Setting a_setting)
        {
            base.setMiscSettings(a_setting);
        }

        private void cbLockCacc_CheckedChanged(object sender, EventArgs e)
        {
            // A checked lock disables the client account lookup.
            lkup4ClientAcc.Enabled = !cbLockCacc.Checked;
        }

        /// <summary>
        /// Protected, so only this class and derived ones can set it. While it is null, form key
        /// presses are dropped.
        /// </summary>
        protected FormKeyDownCallback formKeyDownCallback { get; set; }
    }
}
