/*
 * Declares an order input screen derived from obmeno.ui.ViewOrderInputAll. The constructor builds
 * the designer layout. Each overridden hook (initializeUI, resetValue, resetScreen,
 * txtCacc_ValidatedValueChanged, sendOrder and sendOrderBefore) calls its base version and adds
 * nothing, so the order flow and reset behaviour are those of the base screen. The private
 * handlers for investor id, pre-trade and exchange changes contain no statements.
 */
namespace obmeno.ui.client
{
    using System;
    using System.Windows.Forms;
    using lib.ui.control;
    using lib.ui.data;
    using lib.common;
    using lib.client.service;
    using obmeno.common;
    using obmeno.info;
    using obmeno.order;
    using obmeno.pricefeed;
    using obmeno.ui;
    using lib.ui;
    using lib.trans;
    using lib.client;
    using obmeno.control;

    public class ViewOrderInputGlobalPTrade : obmeno.ui.ViewOrderInputAll
    {
        #region Constructor

        /// <summary>
        /// The implicit base constructor runs first, then InitializeComponent, so the base screen
        /// is built before this class lays out its own components.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewOrderInputGlobalPTrade()
        {
            InitializeComponent();
        }
        #endregion

        #region protected method

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Defers entirely to ViewOrderInputAll.initializeUI; being a public override, it is also
        /// what callers holding a base-typed reference reach.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            base.initializeUI();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtInvestorId_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Only calls the base reset, so field values are cleared exactly as the base class clears
        /// them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void resetValue()
        {
            base.resetValue();
        }

        /// <summary>
        /// Public override that forwards to the base resetScreen with no extra steps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void resetScreen()
        {
            base.resetScreen();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbPreTrade_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the same sender and event arguments to the base handler, so the base sees the
        /// event as if it were wired directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
        {
            base.txtCacc_ValidatedValueChanged(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void refreshInvetorId()
        {
        }

        /// <summary>
        /// Order submission runs entirely in the base sendOrder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void sendOrder()
        {
            base.sendOrder();
        }

        /// <summary>
        /// Forwards a_info to the base pre-send hook as received; this override neither reads nor
        /// replaces it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            base.sendOrderBefore(a_info);
        }
        #endregion
    }
}
