/*
 * Lets the user amend a pending order's price and quantity from the keyboard, on top of the amend
 * form it extends. Both key handlers check a key with isShortCutKeyPressed, then
 * checkShortcutKeyPressed sends it to one of six shortcut functions, looked up by name in
 * shortcutKeys.ShortCutKeyList. The quantity shortcuts keep tbQty between limits read from the
 * previous-order boxes. The price shortcuts move tbPrice by the instrument's price step and then
 * call btConfirm_Click at once.
 */
using System;
using System.Windows.Forms;

using lib.core;
using lib.ui.form;
using lib.ui.form.action;
using lib.ui.notify;
using lib.ui.control;

using lib.connect;

using obmeno.utils;
using obmeno.core;
using obmeno.dataobj;

using System.Drawing;

namespace obmeno.ui
{
    /// <summary>
    ///     PENDING用Update
    /// </summary>
    public partial class ViewOrderUpdate : ViewOrderAmend
    {
        public ViewOrderUpdate()
        {
            InitializeComponent();
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        private void ViewOrderUpdate_Load(object sender, EventArgs e)
        {
        }

        private bool m_focus_qty = false;
        /// <summary>
        /// When true, setFocus puts the caret in the quantity box, otherwise in the price box; it
        /// starts as false.
        /// </summary>
        public bool focusQty
        {
            get { return m_focus_qty; }
            set { m_focus_qty = value; }
        }

        /// <summary>
        /// Focuses the chosen box and starts the selection at the end of its text, so the caret
        /// sits after the last character and typing appends.
        /// </summary>
        private void setFocus()
        {
            if (focusQty)
            {
                tbQty.Focus();
                tbQty.Select();
                tbQty.Select(tbQty.Text.Length, tbQty.Text.Length);
            }
            else
            {
                tbPrice.Focus();
                tbPrice.Select();
                tbPrice.Select(tbPrice.Text.Length, tbPrice.Text.Length);
            }
        }
        #region Shortcut Functions

        protected virtual void shortcutFuncQtyUp()
        {
            // An empty or non-numeric quantity steps from 0; Double.Parse throws on such text in
            // the original and minimum boxes.
            double l_qty;
            Double.TryParse(tbQty.Text, out l_qty);
            // The step is capped at the original buy quantity and floored at the minimum quantity,
            // each parsed from its box.
            double l_orig_qty = Double.Parse(tbPrevOrdQtyBuy.Text);
            double l_min_qty = Double.Parse(tbPrevOrdMinQty.Text);

            l_qty = l_qty + 1;

            // The cap is checked before the floor, so the minimum wins if it exceeds the original;
            // e.g. qty 10, original 10, min 5 gives 11, which is capped to 10.
            if (l_qty > l_orig_qty)
            {
                l_qty = l_orig_qty;
            }
            if (l_qty < l_min_qty)
            {
                l_qty = l_min_qty;
            }

            tbQty.Text = l_qty.ToString();
        }

        /// <summary>
        /// Steps down by one with only the minimum as floor; e.g. qty 5, min 5 gives 4, which is
        /// raised back to 5.
        /// </summary>
        protected virtual void shortcutFuncQtyDown()
        {
            double l_qty;
            Double.TryParse(tbQty.Text, out l_qty);
            double l_min_qty = Double.Parse(tbPrevOrdMinQty.Text);

            l_qty = l_qty - 1;

            if (l_qty > Double.MaxValue)
            {
                l_qty = Double.MaxValue;
            }
            else if (l_qty < l_min_qty)
            {
                l_qty = l_min_qty;
            }

            tbQty.Text = l_qty.ToString();
        }

        protected virtual void shortcutFuncPriceUp()
        {
            // Only the exact label text "SELL" selects the sell price; any other text uses the buy
            // price.
            bool is_sell = lbPrevOrdButSide.Text.Equals("SELL");
            double l_prev = 0;

            if (is_sell)
            {
                l_prev = Double.Parse(tbPrevOrdPriceSell.Text);
            }
            else
            {
                l_prev = Double.Parse(tbPrevOrdPriceBuy.Text);
            }

            // The step size comes from the price in the previous order, not from the current
            // tbPrice text.
            int l_pricestep = addonInfo.getInstrument(selectedProduct).getPriceIndexIncrement(ConnectionNo, l_prev);

            tbPrice.Text = PriceUtil.incPrice(tbPrice.Text, l_pricestep, selectedProduct).ToString();

            // Calls the confirm handler with null EventArgs right after the change, so one
            // keystroke both moves the price and confirms.
            btConfirm_Click(this, null);
        }

        /// <summary>
        /// Mirror of shortcutFuncPriceUp, stepping the price down by one price step; it confirms
        /// immediately as well.
        /// </summary>
        protected virtual void shortcutFuncPriceDown()
        {
            bool is_sell = lbPrevOrdButSide.Text.Equals("SELL");
            double l_prev = 0;

            if (is_sell)
            {
                l_prev = Double.Parse(tbPrevOrdPriceSell.Text);
            }
            else
            {
                l_prev = Double.Parse(tbPrevOrdPriceBuy.Text);
            }

            int l_pricestep = addonInfo.getInstrument(selectedProduct).getPriceIndexIncrement(ConnectionNo, l_prev);
            tbPrice.Text = PriceUtil.incPrice(tbPrice.Text, -l_pricestep, selectedProduct).ToString();
            btConfirm_Click(this, null);
        }

        protected virtual void shortcutFuncGotoPrice()
        {
            tbPrice.Focus();
            tbPrice.Select();
            tbPrice.Select(tbPrice.Text.Length, tbPrice.Text.Length);
        }

        protected virtual void shortcutFuncGotoQty()
        {
            tbQty.Focus();
            tbQty.Select();
            tbQty.Select(tbQty.Text.Length, tbQty.Text.Length);
        }

        #endregion

        #region Key Events

        private void ViewOrderUpdate_FormKeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so a match needs the exact combination configured.
            if (isShortCutKeyPressed(e.KeyData))
            {
                checkShortcutKeyPressed(e.KeyData, null);
                e.Handled = true;
                // SuppressKeyPress stops the KeyPress event for this key, so the KeyPress handler
                // does not run the same shortcut a second time.
                e.SuppressKeyPress = true;
            }
        }

        private void ViewOrderUpdate_FormKeyPress(object sender, KeyPressEventArgs e)
        {
            // The typed character is cast to Keys, so a character whose code equals a configured
            // Keys value also triggers a shortcut here; nothing marks the event handled.
            if (isShortCutKeyPressed((Keys)e.KeyChar))
            {
                checkShortcutKeyPressed((Keys)e.KeyChar, e);
            }
        }

        private bool isShortCutKeyPressed(Keys a_key)
        {
            return a_key.Equals(shortcutKeys.ShortCutKeyList["QtyUp"]) ||
                        a_key.Equals(shortcutKeys.ShortCutKeyList["QtyDown"]) ||
                        a_key.Equals(shortcutKeys.ShortCutKeyList["PriceUp"]) ||
                        a_key.Equals(shortcutKeys.ShortCutKeyList["PriceDown"]) ||
                        a_key.Equals(shortcutKeys.ShortCutKeyList["AmendPriceFocus"]) ||
                        a_key.Equals(shortcutKeys.ShortCutKeyList["AmendQtyFocus"]);
        }

        /// <summary>
        /// The first match in this order wins, so if two names share a key, only the earlier
        /// function runs.
        /// </summary>
        private void checkShortcutKeyPressed(Keys a_key, KeyPressEventArgs e)
        {
            if (a_key.Equals(shortcutKeys.ShortCutKeyList["QtyUp"])) shortcutFuncQtyUp();
            else if (a_key.Equals(shortcutKeys.ShortCutKeyList["QtyDown"])) shortcutFuncQtyDown();
            else if (a_key.Equals(shortcutKeys.ShortCutKeyList["PriceUp"])) shortcutFuncPriceUp();
            else if (a_key.Equals(shortcutKeys.ShortCutKeyList["PriceDown"])) shortcutFuncPriceDown();
            else if (a_key.Equals(shortcutKeys.ShortCutKeyList["AmendPriceFocus"])) shortcutFuncGotoPrice();
            else if (a_key.Equals(shortcutKeys.ShortCutKeyList["AmendQtyFocus"])) shortcutFuncGotoQty();
        }

        #endregion

        /// <summary>
        /// Hands the font to the base class's SetComponentsFontSize together with this form.
        /// </summary>
        public void setFontSize(Font a_font)
        {
            SetComponentsFontSize(this, a_font);
        }
    }
}
