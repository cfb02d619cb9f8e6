/*
 * A keyboard-driven VELTEVEL order view. Every form key press goes to handleFuncShortcut, which
 * reads the adapter's configured shortcut keys, parses each name into a Keys value and compares it
 * with the pressed key. Recall-last keys refill the client account, quantity, price or product;
 * the other keys set the side, move focus, open lookups or windows, repeat the last order or
 * multiply the quantity. Buy and sell buttons send "B" or "S" under a wait cursor, and resetValue
 * disables the price box for market orders. The second part of the class holds the lookup and
 * validity button handlers and the settings overrides.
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
    public partial class ViewOrderInputVELTEVEL4 : ViewOrderInputVELTEVEL
    {
        /// <summary>
        /// A class to keep the setting
        /// </summary>
        [Serializable]
        public class OtherSetting
        {
            public OtherSetting() : base()
            {
            }
        }

        public ViewOrderInputVELTEVEL4()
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

        ///////////////////////////////////////////////////////////////////////
        ////////////////////// overwrite base class  //////////////////////////
        ///////////////////////////////////////////////////////////////////////

        /// <summary>
        /// initialize the member UI's value
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();
            // The quantity box grows by 47 pixels and the buy button moves left by the same 47.
            txtQty.Width += 47;
            btnBuy.Left -= 47;
        }

        /// <summary>
        /// reset the member UI's value
        /// </summary>
        protected override void resetValue()
        {
            base.resetValue();

            // The null check comes first, so an order type combo with nothing selected leaves the
            // price box as it is; only the market order type disables it.
            if (cmbOrderType.SelectedValue != null && cmbOrderType.SelectedValue.ToString().Equals(cc.c_ORDERTYPE_MARKET))
            {
                txtPrice.Enabled = false;
            }
        }

        /// <summary>
        /// Buy and sell map to themselves; any other value, null included, selects sell short.
        /// </summary>
        protected override void setBSColor(string l_bs)
        {
            if (l_bs == Definition.c_BS_BUY)
            {
                cmbBS.SelectedValue = Definition.c_BS_BUY;
            }
            else
            {
                // all other two kind of orders returned
                if (l_bs == Definition.c_BS_SELL)
                {
                    cmbBS.SelectedValue = Definition.c_BS_SELL;
                }
                else
                {
                    cmbBS.SelectedValue = Definition.c_BS_SELL_SHORT;
                }
            }
        }

        ///////////////////////////////////////////////////////////////////////
        ////////////////////////// event handlers /////////////////////////////
        ///////////////////////////////////////////////////////////////////////

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in finally even if sendOrder throws.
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
        /// Clean up controls
        /// </summary>
        public override void resetScreen()
        {
            // Clears the product, client account and client order type groups together with their
            // lookup buttons, empties price and quantity, and leaves focus on the product box.
            // Side, validity and order type are not touched.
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

            txtPrice.Text = "";
            txtQty.Text = "";

            txtProduct.Focus();
        }

        /// <summary>
        /// print the debug info
        /// </summary>
        /// <param name="a_param"></param>
        private void debugOut(object a_msg, params object[] a_param)
        {
            Util.dbg("ViewOrderInputVELTEVEL4:" + a_msg, a_param);
        }

        /// <summary>
        /// handle the shortcuts, if it's complicated, put it in this sub.
        /// this sub will decided by the edit item and user input, if that's 
        /// necessary you can dig into this sub, to better understand how it 
        /// now working, refer to Agent.InputOrderWindow.
        /// </summary>
        public override void handleFuncShortcut(KeyEventArgs e)
        {
            debugOut(1);

            bool l_key_process = false;

            // m_keep_click_self is reset on every key press, before any shortcut is tested.
            m_keep_click_self = false;

            // Each configured key name is parsed with Enum.Parse, so a name such as "F2", or a
            // combination such as "Control, B", becomes a Keys value that is compared with
            // e.KeyData, which includes the modifier keys. A name that is not a Keys member makes
            // Enum.Parse throw ArgumentException. The product focus key is tested before
            // everything else and returns at once.
            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionTxtProduct))
            {
                setEditFocus(EDIT_INDEX.Product);
                return;
            }

            //  Step 1. test if shortcut for either edit
            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().CaccRecallLast))
            {
                // Step 1 tests the recall keys in order: client account, quantity, price, product,
                // then the repeat focus key. l_key_process lets only the first match act, so if
                // two settings share a key the earlier one wins. Each recall queues its control
                // before calling recallLast on it.
                queueControl(lkup4ClientAcc);
                this.recallLast(lkup4ClientAcc);
                l_key_process = true;
            }

            if (!l_key_process && e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().QtyRecallLast))
            {
                queueControl(txtQty);
                this.recallLast(txtQty);
                l_key_process = true;
            }

            if (!l_key_process && e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().PriceRecallLast))
            {
                queueControl(txtPrice);
                this.recallLast(txtPrice);
                l_key_process = true;
            }

            if (!l_key_process && e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().ProductRecallLast))
            {
                queueControl(lkup4Product);
                this.recallLast(lkup4Product);
                l_key_process = true;
            }

            if (!l_key_process && e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionFocusCaccForRepeat))
            {
                setEditFocus(EDIT_INDEX.ClientAcc);
                l_key_process = true;
            }

            // A match in step 1 ends handling, so step 2 is never tested for that key.
            if (l_key_process)
            {
                return;
            }

            debugOut("2");

            //  Step 2. test key event with coded shortcut key definition.
            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionBuy))
            {
                // From here on each match returns at once, so the tests run top to bottom and a
                // later setting bound to the same key is never reached.
                setBSValue(OrderInputAdapterVELTEVEL2.BS_BUY);
                return;

            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionSell))
            {
                setBSValue(OrderInputAdapterVELTEVEL2.BS_SELL);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionQtySetBS))
            {
                // The quantity keys set the static OrderInputVELTEVEL2.HoldQEnableFlag, choose the
                // side with a literal "B" or "S", and then move focus to the quantity box.
                OrderInputVELTEVEL2.HoldQEnableFlag = true;
                setBSValue("B");
                setEditFocus(EDIT_INDEX.Quantity);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionQtySetSellCover))
            {
                OrderInputVELTEVEL2.HoldQEnableFlag = true;
                setBSValue("S");
                setEditFocus(EDIT_INDEX.Quantity);
                return;
            }
            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionRepeat))
            {
                repeatLast();
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionClientAccLookup))
            {
                // Focus moves to the client account before its lookup is opened.
                setEditFocus(EDIT_INDEX.ClientAcc);
                lkup4ClientAcc.performClick();
                return;

            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionCACCOrd))
            {
                // The window opens as a dialog owned by the parent form, so the parent must be a
                // Form for the cast to succeed.
                ViewCacc1Order l_win = new ViewCacc1Order();
                l_win.ShowDialog((Form)this.Parent);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionFocusExpiryDate))
            {
                // Focus goes to the expiry date only when the validity text equals
                // c_ORDER_VALIDITY_GTC; any other validity focuses the validity box.
                setEditFocus((cmbValidity.Text == cc.c_ORDER_VALIDITY_GTC) ? EDIT_INDEX.ExpiryDate : EDIT_INDEX.Validity);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionFocusSetQuantityForRepeat))
            {
                // Same target as the quantity side keys above, but the side and the hold flag are
                // left unchanged.
                setEditFocus(EDIT_INDEX.Quantity);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionMultiplyQuantity2))
            {
                // The eight multiply keys pass factors 2 through 9 to setQty; this one passes 2.
                setQty(2);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionMultiplyQuantity3))
            {
                setQty(3);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionMultiplyQuantity4))
            {
                setQty(4);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionMultiplyQuantity5))
            {
                setQty(5);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionMultiplyQuantity6))
            {
                setQty(6);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionMultiplyQuantity7))
            {
                setQty(7);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionMultiplyQuantity8))
            {
                setQty(8);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionMultiplyQuantity9))
            {
                setQty(9);
                return;
            }

            if (e.KeyData == (Keys)Enum.Parse(typeof(Keys), m_adapter.getShortcutKeys().FunctionShowOrderScreen))
            {
                // Brings focus to this view. A key that matches no setting falls through with no
                // action.
                this.Focus();
                return;
            }
        }

        private void ViewOrderInputVELTEVEL4_FormKeyDown(object sender, KeyEventArgs e)
        {
            // All form key presses are routed to the shortcut handler.
            handleFuncShortcut(e);
        }

        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            // Key-downs of C, D, E and F are marked handled; every other key is left as it came.
            switch (e.KeyCode)
            {
                case Keys.C:
                    e.Handled = true;
                    break;
                case Keys.D:
                    e.Handled = true;
                    break;
                case Keys.E:
                    e.Handled = true;
                    break;
                case Keys.F:
                    e.Handled = true;
                    break;
            }
        }

        private void btnSellMaxQty_Click(object sender, EventArgs e)
        {
            // Always requests the sell-side maximum quantity, whatever side is selected.
            UITools.execMaxQty(m_adapter.getProduct(txtProduct.Text),
                                        m_adapter.getClientAcc(txtClientAcc.Text),
                                        txtPrice.Text, txtQty, BS.SELL);
        }
   }

    public partial class ViewOrderInputVELTEVEL4 : ViewOrderInputVELTEVEL
    {
        //  put all shortcut handler
        private void btnCaccLookup_Click(object sender, EventArgs e)
        {
            debugOut("* enter btnCaccLookup_Click");
            // Delegates to the inherited client account lookup click handler.
            lkup4ClientAcc_Click(sender, e);
        }

        private void uiButton2_Click(object sender, EventArgs e)
        {
            // Validity is set to c_ORDER_VALIDITY_GTD, and focus then moves to the expiry date.
            cmbValidity.Value = cc.c_ORDER_VALIDITY_GTD;
            setEditFocus(EDIT_INDEX.ExpiryDate);
        }

        private void btnShortcutHelp_Click(object sender, EventArgs e)
        {
        }

        //  handle setting
        protected override void setMiscSettings(ViewOrderInput.Setting a_setting)
        {
            // Settings are applied by the base class only; this view adds nothing of its own.
            base.setMiscSettings(a_setting);
        }

        protected override void getMiscSettings(ViewOrderInput.Setting a_setting)
        {
            // Settings are read by the base class only; this view adds nothing of its own.
            base.getMiscSettings(a_setting);
        }
    }
}
