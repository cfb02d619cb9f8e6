/*
 * Builds an order-entry form on top of ViewOrderInputVELTEVEL, which supplies the shared
 * order-screen behaviour and the overridable hooks that this class implements. The constructor
 * runs InitializeComponent, which creates eleven input boxes and two buttons and sets their input
 * modes. Code fields such as product, account and operator are forced to uppercase, while the
 * quantity and filled-order boxes take numeric input. It also hides the functions and staff-ID
 * areas and attaches the form's Load, FormKeyDown and field event handlers. User input then
 * reaches the class through those handlers and through the base-class overrides.
 */
namespace obmeno.ui {
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using lib.constant;
    using lib.data;
    using lib.ui.control;
    using lib.util;
    using obmeno.common;
    using obmeno.exception;
    using obmeno.ui.control;
    using obmeno.ui.communication;
    using obmeno.pricefeed;
    using obmeno.control;
    using obmeno.dde.ctrl;
    using lib.security;
    using obmeno.info;
    using lib.ui;
    using Janus.Windows.GridEX;
    using Janus.Windows.CalendarCombo;
    using obmeno.exception.utils;
    using obmeno.ui.Properties;
    
    /// <summary>
    /// Order-entry screen built on ViewOrderInputVELTEVEL, with shortcut keys, a latest-order display
    /// and bulk cancel.
    /// </summary>
    public class ViewOrderInputQUARITIX3 : ViewOrderInputVELTEVEL {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewOrderInputQUARITIX3() {
            // This call must come first, so the Load and key handlers are attached before the form
            // is shown and its Load event fires.
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void performAbort()
        {
        }

        /// <summary>
        /// Cancels every order for a product and side together, not one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bulkCancelOrders(string a_product_id, string a_bs) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // All disposal is left to the base class; passing disposing through lets it decide
            // whether managed controls are released.
            base.Dispose(disposing);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void displayLatestOrder() {
        }
        /// <summary>
        /// SuspendLayout and ResumeLayout(false) wrap all control setup, so layout runs only once
        /// at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.txtProduct = new global::lib.ui.control.UITextBoxWithLOV();
            this.txtQty = new global::lib.ui.control.UITextBox();
            this.txtOrdType = new global::lib.ui.control.UISwitchTextBoxWithLOV();
            this.txtSolicit = new global::lib.ui.control.UITextBoxWithLOV();
            this.txtValidType = new global::lib.ui.control.UISwitchTextBoxWithLOV();
            this.txtExpiryDate = new global::lib.ui.control.UIDateTextBox();
            this.txtAccount = new global::lib.ui.control.UITextBoxWithLOV();
            this.txtPrice = new global::lib.ui.control.UITextBox();
            this.txtOperator = new global::lib.ui.control.UITextBoxWithLOV();
            this.txtOrderType = new global::lib.ui.control.UITextBoxWithLOV();
            this.txtFilledOrder = new global::lib.ui.control.UITextBox();
            this.uiButton1 = new global::lib.ui.control.UIButton();
            this.uiButton2 = new global::lib.ui.control.UIButton();
            this.SuspendLayout();
            this.txtProduct.InputType = global::lib.ui.control.UITextBoxBase.INPUTTYPE.UPPERCASE;
            this.txtQty.InputType = global::lib.ui.control.UITextBoxBase.INPUTTYPE.NUMERIC_NOSEP;
            this.txtQty.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOrdType.InputType = global::lib.ui.control.UITextBoxBase.INPUTTYPE.UPPERCASE;
            this.txtSolicit.InputType = global::lib.ui.control.UITextBoxBase.INPUTTYPE.UPPERCASE;
            this.txtValidType.InputType = global::lib.ui.control.UITextBoxBase.INPUTTYPE.UPPERCASE;
            this.txtAccount.InputType = global::lib.ui.control.UITextBoxBase.INPUTTYPE.UPPERCASE;
            this.txtPrice.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOperator.InputType = global::lib.ui.control.UITextBoxBase.INPUTTYPE.UPPERCASE;
            this.txtOrderType.InputType = global::lib.ui.control.UITextBoxBase.INPUTTYPE.UPPERCASE;
            this.txtFilledOrder.InputType = global::lib.ui.control.UITextBoxBase.INPUTTYPE.NUMERIC;
            base.Name = "ViewOrderInputQUARITIX_";
            this.ShowFunctions = false;
            this.ShowStaffID = false;
            this.Load += new global::System.EventHandler(this.ViewOrderInputQUARITIX_Load);
            base.FormKeyDown += new 
                System.Windows.Forms.KeyEventHandler(this.ViewQUARITIXOrderInput_FormKeyDown);
            this.txtFilledOrder.KeyDown += 
                new System.Windows.Forms.KeyEventHandler(this.txtFilledOrder_KeyDown);
            this.txtOrdType.Leave += new System.EventHandler(this.txtOrdType_Leave);
            this.txtFilledOrder.Enter += new System.EventHandler(this.txtFilledOrder_Enter);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.ResumeLayout(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initLastestOrderGrid() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUIForm() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isAllowConfirm() {
            // Returns true on every call, so any caller that gates confirmation on this result
            // always proceeds.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isAllowTrade() {
            // Returns true on every call, so a trade check built on it never blocks.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys) {
            // Returns true whatever a_key and a_shortcut_keys are, so every key is treated as a
            // shortcut match.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void switchToEnquiry() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void switchToPriceQuote() {
        }
        /// <summary>
        /// Attached to txtFilledOrder.Enter in InitializeComponent; that box uses NUMERIC input,
        /// unlike the quantity box's NUMERIC_NOSEP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtFilledOrder_Enter(object sender, EventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtFilledOrder_KeyDown(object sender, KeyEventArgs e) {
        }
        /// <summary>
        /// Attached to the Leave event of txtOrdType, a UISwitchTextBoxWithLOV, so it runs each
        /// time focus moves off the order-type box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtOrdType_Leave(object sender, EventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtOrdType_Validated(object sender, EventArgs e) {
        }
        /// <summary>
        /// The latest-order display is refreshed on both received and updated order events, so it
        /// follows status changes as well as new orders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewLatestOrder_OrderReceived(object sender, ViewOrders.OrderEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewLatestOrder_OrderUpdated(object sender, ViewOrders.OrderEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewOrderInput_PriceWarningReturned(object sender, PriceWarningEventArgs e) {
        }
        /// <summary>
        /// Write-only property; it lets other screens, such as the price-quote view, push a price
        /// into this form.
        /// </summary>
        public string price
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
            }
        }
        public string productCode
        {
            // Auto-implemented: it stores and returns the assigned string as-is and is null until
            // first set; it does not itself change txtProduct.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void product_Validated(object sender, EventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void selectProduct() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void resetScreen()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resumeAfterSave() {
        }
        /// <summary>
        /// The price field depends on the order type text, so it is set again when the order type
        /// box loses focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setPriceField(string a_txtOrdTypeText) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setScreen() {
        }
        /// <summary>
        /// Attached to txtPrice.KeyDown; txtPrice is only right-aligned in InitializeComponent and
        /// gets no InputType of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtPrice_KeyDown(object sender, KeyEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct_KeyDown(object sender, KeyEventArgs e) {
        }
        /// <summary>
        /// The base class stores this screen's extra settings as one string; setMiscSettings must
        /// read back what getMiscSettings writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getMiscSettings()
        {
            // Returns null, so a round trip through the base class hands setMiscSettings a null
            // string, not an empty one.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setMiscSettings(string a_setting) {
        }
        /// <summary>
        /// txtQty has three handlers, for KeyDown, TextChanged and Leave; this one runs once when
        /// focus leaves the box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtQty_Leave(object sender, EventArgs e) {
        }
        /// <summary>
        /// Standard WinForms TextChanged, so it fires on every edit and also when code assigns
        /// txtQty.Text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtQty_TextChanged(object sender, EventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtQty_KeyDown(object sender, KeyEventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void txtProduct_Validated(object sender, EventArgs e) {
        }
        /// <summary>
        /// Subscribed to the base class's FormKeyDown event, not the standard KeyDown;
        /// isShortCutKey takes the pressed Keys value and an OrderInputShortcutKeys set for
        /// matching.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewQUARITIXOrderInput_FormKeyDown(object sender, KeyEventArgs e) {
        }
        /// <summary>
        /// Subscribed to Load in InitializeComponent, so it runs once, before the form is first
        /// displayed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewOrderInputQUARITIX_Load(object sender, EventArgs e) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewOrder_OrderReceived(object sender, ViewOrders.OrderEventArgs e) {
        }
        /// <summary>
        /// The name refers to another view, but this handler belongs to this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewPriceQuoteDetailVELTEVEL4_FormKeyPress(object sender, KeyPressEventArgs e) {
        }
    }
}
