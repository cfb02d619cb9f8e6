/*
 * An order-entry screen derived from ViewOrderInputVELTEVEL that overrides the base's setup,
 * reset, buy/sell colouring and the saving and loading of settings through a Setting object. Key,
 * focus and click handlers are wired to the account, product, quantity and price fields. Its
 * debugOut writes debug lines tagged with the current m_status to the inherited mo_logger, so log
 * output shows which state the screen was in.
 */
namespace obmeno.ui
{
    using lib.bo;
    using lib.client;
    using lib.dao;
    using lib.ui;
    using lib.utils;
    using obmeno.order;
    using obmeno.ui;
    using obmeno.ui.controls.client;
    using obmeno.ui.utils;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Variant of the ViewOrderInputVELTEVEL order entry screen with its own key handling, saved
    /// settings and maximum-quantity calculation.
    /// </summary>
    public partial class ViewOrderInputVELTEVEL8 : ViewOrderInputVELTEVEL
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewOrderInputVELTEVEL8()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards the disposing flag so the ViewOrderInputVELTEVEL base releases its
            // components too.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void resetValue()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void setBSColor(string l_bs)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBuy_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSell_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void resetScreen()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            // a_msg is passed as an argument to string.Format, not as its format string, so braces
            // inside the message cannot break this call; for example, with m_status printing as S
            // and a_msg "price {0}", the text becomes "[S] ---- price {0}", and a_param is handed
            // to Debug unchanged.
            this.mo_logger.Debug(string.Format("[{0}] ---- {1}", this.m_status, a_msg), a_param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewOrderInputVELTEVEL8_FormKeyDown(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCaccLookup_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uiButton2_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void setMiscSettings(Setting a_setting)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void getMiscSettings(Setting a_setting)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtCacc_LostFocus(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct_LostFocus(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtPrice_LostFocus(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calMaxQty(bool passWithPrice)
        {
        }
    }
}
