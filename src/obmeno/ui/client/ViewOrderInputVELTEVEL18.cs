/*
 * Declares an order input screen derived from obmeno.ui.ViewOrderInputVELTEVEL, with helpers for
 * price-quote storage, bid/ask price labels, highlighting and receiver connection events. The
 * constructor builds the designer layout. Several overrides (initializeUI, resetValue,
 * resetScreen, txtProduct_Validated, txtOrderType_ValueChanged) do not call their base versions,
 * so on this type the base class's handling of those hooks does not run. The value-returning
 * helpers return the default of their type: null for the string and label lookups and false for
 * the two bool checks.
 */
namespace obmeno.ui.client
{
    #region Namespaces
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    using lib.common;
    using lib.common.facility;
    using lib.client;
    using lib.client.service;
    using lib.ui;
    using lib.ui.control;
    using lib.ui.data;

    using obmeno.control;
    using obmeno.info;
    using obmeno.order;
    using obmeno.pricefeed;
    using obmeno.ui;
    using obmeno.common;
    #endregion

    public class ViewOrderInputVELTEVEL18 : obmeno.ui.ViewOrderInputVELTEVEL
    {
        #region Constructor

        /// <summary>
        /// The base constructor runs implicitly before InitializeComponent, so designer components
        /// are added on top of the base screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewOrderInputVELTEVEL18()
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
        /// Overrides without calling base.initializeUI, so the base class's UI setup does not run
        /// when this method is called on this type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        /// <summary>
        /// Declared public virtual in this class, so subclasses can override receiver setup without
        /// touching the base screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void initReceiver()
        {
        }

        /// <summary>
        /// Takes an exchange code and a product code as separate strings; virtual so a subclass can
        /// change how a product is registered again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Receiver_reReg_product(String ExchangeCode, String ProductCode)
        {
        }

        /// <summary>
        /// Does not call base.resetValue, so the base class's value reset is skipped for this type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void resetValue()
        {
        }

        /// <summary>
        /// Protected virtual hook introduced here; subclasses can override it, and it is separate
        /// from resetValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void receiverResetValue()
        {
        }

        /// <summary>
        /// Does not chain to base.resetScreen, so only this override's body runs on a screen reset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void resetScreen()
        {
        }
        /// <summary>
        /// Overrides the base validation handler without calling it. product_Validated below has
        /// the same handler signature, so either one can be attached to a Validated event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void txtProduct_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Public virtual with an EventHandler-compatible signature, so subclasses can override it
        /// and it can be subscribed directly to an event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void product_Validated(object sender, EventArgs e)
        {
        }

        #endregion

        #region Pricefeed 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initPriceQuoteStorages()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void clearPriceQuoteStorages()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void clearProductInfoStorage()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void clearBidAskPriceQStorage()
        {
        }

        /// <summary>
        /// Returns default(String), which is null, for every combination of bid_ask, price_vol and
        /// i, so callers must be ready for a null label text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private String getlblControlText(String bid_ask, String price_vol, int i)
        {
            return default(String);
        }

        /// <summary>
        /// Protected rather than private, so subclasses can write label text by side, field kind
        /// and index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void setlblControlText(String bid_ask, String price_vol, int i, String l_value)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void clearUIPriceLabels()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void clearSelectedLabel()
        {
        }

        /// <summary>
        /// Its signature matches a handler taking PriceQuoteReceiverEventArgs, so it can subscribe
        /// to the receiver's message event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void receiver_MessageReceived(object sender,
                PriceQuoteReceiverEventArgs e)
        {
        }

        /// <summary>
        /// Returns false for every key and list, an empty or null list included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool handlePQFieldList(PQFieldList a_key, IList a_value)
        {
            return default(bool);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fillPriceDepth(PQFieldList a_pqFieldList, IList a_values)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void copyToUILabel1()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void copyToUILabel2()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void copyToUILabel3()
        {
        }

        /// <summary>
        /// Protected, so subclasses can call it before relying on the receiver.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ensureConnected()
        {
        }

        /// <summary>
        /// The disconnect and reconnect handlers below share the same PriceQuoteReceiverEventArgs
        /// signature as the message handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void receiver_Disconnected(object sender,
                PriceQuoteReceiverEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void receiver_Reconnected(object sender,
                PriceQuoteReceiverEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void resetPQHighLight()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setPriceInputText(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateDsOrder(UILabel l_lablel)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setLblHighLight(String l_switch, Color l_BackColor, Color l_ForeColor, String l_BAFlag)
        {
        }

        /// <summary>
        /// Returns null for any l_switch and l_BAFlag, so a caller that passes the result on to
        /// setLblHighLightColor or UpdateDsOrder hands them a null label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private UILabel getLabel(String l_switch, String l_BAFlag)
        {
            return default(UILabel);
        }

        /// <summary>
        /// l_backFront is an int; how its values map to background or foreground is not set in this
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setLblHighLightColor(UILabel l_priceTB, Color l_highlightColor, int l_backFront)
        {
        }

        /// <summary>
        /// Returns false for every order type string, null and empty included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool isAuctionTypeOrder(String l_order_type)
        {
            return default(bool);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblAskQ_Price_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblBidQ_Price_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With only a message argument, a_param is an empty array because of params; it is null
        /// only when null is passed explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLockPrice_CheckedChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPQ_ValueChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void selLabelTextChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPriceAdd1_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPriceMinus1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Overrides the base order-type handler without calling it, so the base reaction to
        /// order-type changes does not run on this screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void txtOrderType_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
