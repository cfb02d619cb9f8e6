/*
 * An order entry screen built on ViewOrderInputAll that sends buy or sell orders from two buttons.
 * Each button passes a side code of "B" or "S" to the inherited sendOrder under a wait cursor. The
 * sendOrderBefore override asks the user to confirm partial reverse orders and stops the send by
 * throwing when the user declines. Spread buttons step the price through the adapter, lock check
 * boxes disable the client account, product or quantity input, and resetScreen blanks every lookup
 * and entry field. On load the base UI is initialized before focus goes to the product lookup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using obmeno.order;
using lib.util;
using lib.data;
using lib.ui;

namespace obmeno.ui
{
    public class ViewOrderInputGlobalMkt : ViewOrderInputAll
    {
        public ViewOrderInputGlobalMkt()
            : base()
        {
            InitializeComponent();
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

        /// <summary>
        /// initialize the member UI's value
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();
        }

        /// <summary>
        /// reset the member UI's value
        /// </summary>
        protected override void resetValue()
        {
            base.resetValue();
        }

        /// <summary>
        /// Steps the price by a_diff through the adapter. Commas are stripped before parsing, so
        /// "1,234.5" is read as 1234.5 and handed to getPriceWithDiff along with a_diff. An empty
        /// box or a result of zero leaves the text as it was; otherwise the new price is written
        /// and focus moves to the product box.
        /// </summary>
        private void changePrice(int a_diff)
        {
            if (txtPrice.Text.Length == 0)
                return;

            decimal l_o_price = val.toDecimal(txtPrice.Text.Replace(",", ""));
            decimal l_n_price = m_adapter.getPriceWithDiff(l_o_price, a_diff);

            if (l_n_price == 0)
                return;

            txtPrice.Text = l_n_price.ToString();
            txtProduct.Focus();
        }

        /// <summary>
        /// Adds a_diff lots to the quantity. With quantity "2,000", a lot size of 1000 and a_diff
        /// of -1, the new value is 2000 + 1000 * -1 = 1000, which fixQty adjusts before it is
        /// shown. Product and quantity must both be filled in, because the lot size comes from the
        /// product code. A result of exactly zero (a_diff of -2 in the same case) leaves the
        /// quantity unchanged.
        /// </summary>
        private void changeQty(int a_diff)
        {
            if (txtProduct.Text.Length == 0)
                return;
            if (txtQty.Text.Length == 0)
                return;

            decimal l_o_qty = val.toDecimal(txtQty.Text.Replace(",", ""));
            decimal l_n_qty = l_o_qty + m_adapter.getLotSize(txtProduct.Text) * a_diff;

            if (l_n_qty == 0)
                return;

            txtQty.Text = m_adapter.fixQty(l_n_qty).ToString();
            txtProduct.Focus();
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in the finally block even if sendOrder throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                sendOrder("B");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                sendOrder("S");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Each lookup is cleared as a group: the lookup text, its button synced to the combo box
        /// state, the code text box and the description label, so none of them keeps a stale value.
        /// The side combo goes back to its first item.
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

            cmbBS.SelectedIndex = 0;
            txtPrice.Text = "";
            txtQty.Text = "";
        }

        private void ViewOrderInputGlobal2_FormKeyDown(object sender, KeyEventArgs e)
        {
            // note: keydown event seems not fired when keydown on clientorder combobox
            // but when keydown on clientorder search button, event fired
            switch (e.KeyCode)
            {
                // F5 opens the client order type lookup, but only while that lookup is visible.
                case Keys.F5:
                    if (lkup4ClientOrderType.Visible)
                        lkup4ClientOrderType.performClick();
                    break;
            }
        }

        private void cbLockCacc_CheckedChanged(object sender, EventArgs e)
        {
            lockCheckedChanged(lkup4ClientAcc, cbLockCacc);
        }

        private void cbLockProduct_CheckedChanged(object sender, EventArgs e)
        {
            lockCheckedChanged(lkup4Product, cbLockProduct);
        }

        private void cbLockQty_CheckedChanged(object sender, EventArgs e)
        {
            lockCheckedChanged(txtQty, cbLockQty);
        }

        /// <summary>
        /// A checked lock box disables its input so the value stays fixed between orders, and
        /// unchecking enables it again. Null arguments make the call do nothing.
        /// </summary>
        private void lockCheckedChanged(Control a_input, CheckBox a_lock)
        {
            if (a_input == null || a_lock == null)
                return;

            a_input.Enabled = !a_lock.Checked;
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            Util.dbg("ViewOrderInputGlobal:" + a_msg, a_param);
        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
        }

        private void btnMaxQty_Click(object sender, EventArgs e)
        {
            // The product and client account are resolved from the typed codes. The price text,
            // the quantity box and the side text shown in cmbBS are passed as they are.
            UITools.execMaxQty(m_adapter.getProduct(txtProduct.Text),
                                    m_adapter.getClientAcc(txtClientAcc.Text),
                                    txtPrice.Text, txtQty, cmbBS.Text);
        }

        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            // Only the partial reverse order case prompts. Choosing Cancel throws
            // OrderInputInterruptedException so the send stops, while OK, or any other order type,
            // returns normally.
            if (a_info.toCount == (int)OrderInputInfo.TYPE.REVERSE_ORDER_PARTIAL)
            {
                string l_msg = MessageTable.getInstance().getMessage("ERR999", obmeno.lang.ErrorMessageMTS.FILE);
                if (UITools.showMessageBox(l_msg, this.Text,
                                              MessageBoxButtons.OKCancel,
                                              MessageBoxIcon.Question) == DialogResult.Cancel)
                    throw new OrderInputInterruptedException();
            }
        }

        private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
        {
        }

        private void ViewOrderInputGlobal2_SaveBefore(object sender, CancelEventArgs e)
        {
        }

        private void ViewOrderInputGlobal2_Load(object sender, EventArgs e)
        {
            // The base UI is initialized first, and focus then starts on the product lookup.
            initializeUI();
            lkup4Product.Focus();
        }

        private void btnSpreadMinus1_Click(object sender, EventArgs e)
        {
            // Passes -1 to changePrice, so the size of the step down is decided by the adapter;
            // the handler below passes 1.
            changePrice(-1);
        }

        private void btnSpreadAdd1_Click(object sender, EventArgs e)
        {
            changePrice(1);
        }

    }
}
