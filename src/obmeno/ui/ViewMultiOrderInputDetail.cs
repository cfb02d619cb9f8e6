/*
 * A one-row order entry panel for a multi order input: B/S flag, client account, product, order
 * type, price, quantity and a Send button. A Send click runs sendOrder. It skips a row with no
 * product or quantity and raises SaveBefore so a subscriber can cancel. It then builds one
 * OrderInputInfo from the boxes and places it numOfOrders times through placeOrder, which forwards
 * to ViewOrderInput.placeOrder. If no placement returns null, the row is reset. The owning input
 * form, given through setInputForm, supplies the lock status that decides whether a reset keeps
 * the account, so it should be set before initializeUI. setValue fills the boxes from outside, and
 * the static fields hold state shared across every panel in the process.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.form;
using lib.core;
using lib.util;
using lib.def;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.common;
using obmeno.common.ui;
using obmeno.common.util;
using obmeno.exception;
using obmeno.order;
using obmeno.mbel;
using obmeno.control;
using obmeno.component;
using obmeno.branding;
using obmeno.bizparam;
using obmeno.ui.portfolio;
using obmeno.userpref;
using obmeno.enquiry;
using lib.events;
using obmeno.util;
using obmeno.info;

namespace obmeno.ui
{
    public class ViewMultiOrderInputDetail : UIFunctionFormView
    {
        protected string namespaceCd = "obmeno.ui.ViewMultiOrderInputDetail";
        /// <summary>
        /// Shared by every panel in the process, so a buy price stored by one panel is visible to
        /// all of them. Hashtable allows one writer alongside many readers, so writes from more
        /// than one thread need outside locking.
        /// </summary>
        public static Hashtable lastInputBuyPrices = new Hashtable();
        /// <summary>
        /// Static reference to the most recently activated panel. It keeps that form reachable
        /// until another panel replaces it.
        /// </summary>
        public static ViewMultiOrderInputDetail lastActivatedViewMultiOrderInputDetail = null;

        public class Setting
        {
            public Setting()
            {
            }
        }

        public class LockFieldSetting
        {
            public LockFieldSetting()
            {
            }
        }

        public class InputOrderInfo
        {
            public InputOrderInfo()
            {
            }
        }

        public class PreviewOrderResult
        {
            public PreviewOrderResult()
            {
            }
        }

        /// <summary>
        /// CancelEventHandler lets a subscriber set Cancel to true, which signals that the save
        /// should not go ahead.
        /// </summary>
        public event CancelEventHandler SaveBefore;

        /// <summary>
        /// Read by sendOrder on every repetition. While it is null, the system setting
        /// "order_approval_warning" is used instead. Only the exact string "Y" turns the warning
        /// on, so "y" or "Yes" gives false.
        /// </summary>
        public string enableApprovalWarning
        {
            get;
            set;
        }

        /// <summary>
        /// Copied once into the order info before the send loop, so every repetition of one Send
        /// carries the same reason.
        /// </summary>
        public string approve_reason
        {
            get;
            set;
        }

        public Control focus_control
        {
            get;
            set;
        }

        /// <summary>
        /// Always returns true, whatever the lock state. It does not consult
        /// isAllowToChangeLockPrice.
        /// </summary>
        public bool allow_to_change_lock_price
        {
            get
            {
                return true;

            }
        }

        /// <summary>
        /// InitializeComponent builds the row before numOfOrders is set, so no send can run with
        /// the property still at its zero default.
        /// </summary>
        public ViewMultiOrderInputDetail() : base()
        {
            InitializeComponent();
            numOfOrders = 1;
        }

        /// <summary>The multi order input that holds this row (null when the row is opened alone).</summary>
        private IViewMultiOrderInput m_input_form;

        /// <summary>
        /// Call this before initializeUI. initializeUI ends in resetScreen, and while the form is
        /// still null the reset clears the account even when the input locks it.
        /// </summary>
        public void setInputForm(IViewMultiOrderInput a_input_form)
        {
            m_input_form = a_input_form;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private UITextBox txtBS;
        private TextBoxClient txtCacc;
        /// <summary>
        /// Besides its text, this box carries the exchangeCode that sendOrder puts into the order
        /// and that getDefaultOrderType uses to choose the default type.
        /// </summary>
        private TextBoxProduct txtProduct;
        private UITextBox txtOrderType;
        private UITextBox txtPrice;
        private UITextBox txtQty;
        private UIButton btnSave;

        /// <summary>One order a row: B/S, account, product, order type, price, quantity and its Send button.</summary>
        private void InitializeComponent()
        {
            this.txtBS = new UITextBox();
            this.txtCacc = new TextBoxClient();
            this.txtProduct = new TextBoxProduct();
            this.txtOrderType = new UITextBox();
            this.txtPrice = new UITextBox();
            this.txtQty = new UITextBox();
            this.btnSave = new UIButton();
            FlowLayoutPanel l_row = new FlowLayoutPanel();
            l_row.Dock = DockStyle.Fill;
            l_row.WrapContents = false;
            this.txtBS.Name = "txtBS";
            this.txtBS.Width = 30;
            this.txtBS.Text = BSFlag.Buy;
            this.txtCacc.Name = "txtCacc";
            this.txtCacc.Width = 80;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Width = 80;
            this.txtOrderType.Name = "txtOrderType";
            this.txtOrderType.Width = 30;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Width = 70;
            this.txtQty.Name = "txtQty";
            this.txtQty.Width = 70;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "=Btn.Send";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            l_row.Controls.AddRange(new Control[] { new Label() { Text = "B/S", AutoSize = true }, this.txtBS, new Label() { Text = "Client", AutoSize = true }, this.txtCacc,
                new Label() { Text = "Product", AutoSize = true }, this.txtProduct, new Label() { Text = "Type", AutoSize = true }, this.txtOrderType,
                new Label() { Text = "Price", AutoSize = true }, this.txtPrice, new Label() { Text = "Qty", AutoSize = true }, this.txtQty, this.btnSave });
            this.Controls.Add(l_row);
            this.Size = new System.Drawing.Size(760, 32);
            this.Enter += new System.EventHandler(this.ViewMultiOrderInputDetail_MdiFormActivate);
        }

        private void txtNumerator_ValueChanged(object sender, System.EventArgs e) { }

        #endregion
        /// <summary>The row a_tag of a multi order input.</summary>
        public virtual void initializeUI(int a_tag)
        {
            // The row number is stored boxed as the control's Tag, so code holding only the
            // control can find which row it is.
            this.Tag = a_tag;
            // The tab index equals the row number, so tabbing moves through the rows in their
            // numbered order.
            SetTabIndex(a_tag);
            // Resetting here gives the new row the default order type for its product's exchange.
            // It keeps the account only if the input form was set and reports a lock.
            resetScreen();
        }

        public virtual void SetTabIndex(int a_tag)
        {
            this.TabIndex = a_tag;
        }

        /// <summary>
        /// DefaultValue only guides the designer and property serialization; the constructor sets 1.
        /// </summary>
        [DefaultValue(1)]
        public int numOfOrders { get; set; }

        private void storeInputInfo(InputOrderInfo a_info) { }

        public void SetExchangeCode(string l_exchange_code) { }

        /// <summary>Clears the price and quantity; the account stays when the multi order input locks it.</summary>
        protected virtual void resetValue()
        {
            // With no owning input form, the row counts as unlocked and the account is always
            // cleared.
            if (m_input_form == null || !m_input_form.getLockStatus())
            {
                txtCacc.Text = "";
            }
            // The product and the B/S flag are not cleared, so the next order on this row starts
            // from the same product and side.
            txtPrice.Text = "";
            txtQty.Text = "";
            // The order type is refilled rather than blanked, so a reset row is ready to send with
            // the user's default type for the current exchange.
            txtOrderType.Text = getDefaultOrderType();
        }

        protected string getDefaultOrderType()
        {
            // The result depends on the exchange stored on the product box, so it changes when
            // setValue gives the row a new exchange.
            return MTSClientInfo.getUserExchangeDefaultOrderType(txtProduct.exchangeCode);
        }

        protected void setProductCode(string a_product_code) { }

        private void storeLockedInputInfo(InputOrderInfo a_info) { }

        public virtual void resetScreen()
        {
            // Virtual, so a subclass can clear more fields while keeping the base reset of
            // account, price, quantity and order type.
            resetValue();
        }

        private void debugOut(object a_msg, params object[] a_param) { }

        protected virtual void sendOrderBefore(obmeno.order.OrderInputInfo a_info) { }
        protected virtual void sendOrderAfter(OrderInputInfo a_input_info,
                                                OrderReturnInfo a_info) { }

        protected virtual void resetCondition(bool a_validate) { }

        /// <summary>
        /// Static, so it can be called without a panel instance. As shown, it always returns true
        /// for any control and row.
        /// </summary>
        public static bool chkCDOrderSoftPrice(Control a_control, DSOrders.ordersRow a_row)
        {
            return true;
        }

        protected virtual void sendOrderWithVerification() { }

        public virtual void LoadLastOrderInput() { }

        public virtual void SaveOrderInput() { }

        public virtual void VerificationBeforeSend(bool a_is_multi) { }

        /// <summary>
        /// Sends the row's order numOfOrders times (a row without product or quantity sends nothing),
        /// then clears it; a send the user declines stops it.
        /// </summary>
        public virtual void sendOrder(bool a_is_multi)
        {
            // Whitespace-only text counts as empty after Trim. Such a row returns here before
            // SaveBefore is raised, so subscribers are not told and nothing is cleared. The price
            // is not checked here.
            if (txtProduct.Text.Trim().Length == 0 || txtQty.Text.Trim().Length == 0)
            {
                return;
            }
            // SaveBefore is raised once per Send, not once per repetition. Every subscriber
            // receives the same args object, so a later handler can set Cancel back to false after
            // an earlier one set it.
            CancelEventArgs l_before = new CancelEventArgs();
            if (SaveBefore != null)
            {
                SaveBefore(this, l_before);
            }
            if (l_before.Cancel)
            {
                return;
            }
            // A single info object is reused for all repetitions. Any change that sendOrderBefore
            // or sendOrderAfter makes to it carries into the next pass.
            OrderInputInfo l_info = new OrderInputInfo();
            // Only the B/S flag is upper-cased: " b " becomes "B". The account, product and order
            // type are trimmed but keep their case.
            l_info.bs_flag = txtBS.Text.Trim().ToUpper();
            l_info.client_acc_code = txtCacc.Text.Trim();
            // The exchange comes from the product box, not from any visible field of the row.
            l_info.exchange_code = txtProduct.exchangeCode;
            l_info.product_code = txtProduct.Text.Trim();
            l_info.order_type = txtOrderType.Text.Trim();
            // Price and quantity are converted by Library.toDecimal from the raw text. The
            // quantity is known to be non-blank, but the price may still be blank here.
            l_info.price = Library.toDecimal(txtPrice.Text);
            l_info.qty = Library.toDecimal(txtQty.Text);
            l_info.input_channel = MTSClientInfo.getStationOrderInputChannel();
            l_info.approve_reason = approve_reason;
            // With numOfOrders at 3, the same order is placed three times in a row. With 0 or
            // less, the loop sends nothing, yet resetScreen still clears the row.
            for (int i = 0; i < this.numOfOrders; i++)
            {
                // Set again on each pass, so a hook that turned the check off for one placement
                // does not leave it off for the next.
                l_info.enablePriceWarningChecking = true;
                // Evaluated inside the loop, so the property or the system setting is read fresh
                // before each placement.
                l_info.enableApprovalWarning = "Y".Equals(enableApprovalWarning ?? MTSClientInfo.systemSetting()["order_approval_warning"].ToString());
                sendOrderBefore(l_info);
                OrderReturnInfo l_return = placeOrder(this, l_info, a_is_multi);
                // A null result ends the whole Send. Any remaining repetitions are skipped, and
                // resetScreen does not run, so the row keeps its input. Orders placed in earlier
                // passes are not undone.
                if (l_return == null)
                {
                    return;
                }
                sendOrderAfter(l_info, l_return);
            }
            // The row is cleared only after every repetition has returned a result.
            resetScreen();
        }

        protected virtual ViewOrderInputSmallConfirmation getViewOrderInputSmallConfirmation(int confirmBoxX, int confirmBoxY)
        {
            return default(ViewOrderInputSmallConfirmation);
        }

        /// <summary>Places the order as the order input does, asking the user about each warning of the server.</summary>
        public static OrderReturnInfo placeOrder(object a_obj, OrderInputInfo a_input, bool a_is_multi)
        {
            // The calling panel is passed on as a_obj, and the same placement path as the order
            // input is used.
            return ViewOrderInput.placeOrder(a_obj, a_input);
        }

        private static PreviewOrderResult showCreditPreview(object a_obj, obmeno.exception.CreditCheckerPreviewException a_preview)
        {
            return default(PreviewOrderResult);
        }

        private static void approveOrder(string a_order_id) { }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Passing false marks this as a single-row send, as opposed to a send driven by the
            // multi order input.
            try
            {
                sendOrder(false);
            }
            catch (Exception ex)
            {
                // The error goes to the library's handler with this panel as its owner.
                Library.errHandle(this, ex);
            }
        }

        protected virtual void setBSBlag(string a_bs) { }

        protected virtual void setBSColor(string a_bs) { }

        protected virtual void txtBS_ValueChanged(object sender, System.EventArgs e) { }

        private void cbLinkBuyCheckedChanged(object sender, System.EventArgs e) { }

        protected void refreshAdvSettingMsg() { }

        private void btnAdvSetting_Click(object sender, System.EventArgs e) { }

        protected void changeRTQuoteProduct() { }

        #region Set and get Order input value

        /// <summary>
        /// This overload adds the T1 session and the numerator to the eleven-argument overload
        /// below.
        /// </summary>
        public virtual void setValue(string a_bs, string a_exchange, string a_product_code,
                                    string a_client_acc_code, string a_order_type,
                                    decimal a_price, decimal a_qty, string a_condition,
                                    DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date, string a_t1_session, decimal a_numerator)
        {
            setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
        }

        public virtual void setValue(string a_bs, string a_exchange, string a_product_code,
                                     string a_client_acc_code, string a_order_type,
                                     decimal a_price, decimal a_qty, string a_condition,
                                     DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            // An empty exchange leaves the previous exchange code in place. This must come before
            // the order type line below, because getDefaultOrderType reads the exchange from the
            // product box.
            if (!Library.isEmpty(a_exchange))
            {
                txtProduct.exchangeCode = a_exchange;
            }
            // The B/S value is shown exactly as given; sendOrder upper-cases it later, when the
            // order is built.
            txtBS.Text = a_bs;
            txtProduct.Text = a_product_code;
            txtCacc.Text = a_client_acc_code;
            // A blank order type falls back to the default for the exchange just set. For example,
            // an empty a_order_type with exchange "X" shows X's default type.
            txtOrderType.Text = Library.isEmpty(a_order_type) ? getDefaultOrderType() : a_order_type;
            // A zero price is shown as a blank box. Other prices use decimal.ToString with the
            // current culture and keep their scale, so 12.50m shows "12.50".
            txtPrice.Text = a_price == 0 ? "" : a_price.ToString();
            // A zero quantity leaves the box blank, and sendOrder then skips this row without
            // sending or raising SaveBefore.
            txtQty.Text = a_qty == 0 ? "" : a_qty.ToString();
        }

        protected virtual decimal getMarketPrice(string a_bs,
                                                string a_exchange,
                                                string a_product_code)
        {
            return default(decimal);
        }

        /// <summary>
        /// This overload adds an auto-fill price argument to the three-argument overload above.
        /// </summary>
        protected virtual decimal getMarketPrice(string a_bs,
                                                string a_exchange,
                                                string a_product_code, string a_autoFillPrice)
        {
            return default(decimal);
        }

        protected virtual void productValidated(decimal a_nominal, DataRow a_pro_row) { }

        public virtual void txtProduct_Validated(object sender, System.EventArgs e) { }

        #endregion

        public virtual void handleFuncShortcut(KeyEventArgs e) { }

        protected void handleFuncShortcut(OrderInputShortcutKeys a_keys, KeyEventArgs e) { }

        protected override void onFormKeyDown(KeyEventArgs e) { }

        #region Order input shortcut function
        private DataRow getPriceQuoteProduct(string a_exchange, DataRow a_row)
        {
            return default(DataRow);
        }

        private void setPrice(decimal a_price) { }

        public virtual void shortcutFuncBuy(bool a_move_cursor) { }

        public virtual void shortcutFuncBuyBestAsk(bool a_move_cursor, int a_spread) { }

        public virtual void shortcutFuncBuyBestBid(bool a_move_cursor) { }

        public virtual void shortcutFuncSell(bool a_move_cursor) { }

        public virtual void shortcutFuncSellBestBid(bool a_move_cursor, int a_spread) { }

        public virtual void shortcutFuncSellBestAsk(bool a_move_cursor) { }

        public virtual void shortcutFuncSellPortfolio(bool a_move_cursor) { }

        protected virtual void shortcutFuncCopyLastTrade() { }

        protected virtual void shortcutFuncOrderUpdateLastQty(Keys a_key) { }

        protected virtual void shortcutFuncOrderUpdateLastPrice(Keys a_key) { }

        protected virtual void shortcutFuncOrderCancelLast() { }

        protected virtual void shortcutFuncOrderCancelAll() { }

        protected virtual void shortcutFuncOrderCancelBuy() { }

        protected virtual void shortcutFuncOrderCancelSell() { }

        /// <summary>
        /// Private overload that takes a count. The parameterless protected version has the same
        /// name, so callers choose between them by the argument list.
        /// </summary>
        private void shortcutFuncOrderCancelAll(int a_last_count) { }

        private void shortcutFuncOrderCancelBuySell(string bs_flag) { }

        protected virtual void shortcutFuncHoldLastOrder() { }

        protected virtual void shortcutFuncHoldAllOrders() { }

        protected virtual void shortcutFuncReleaseLastOrder() { }

        protected virtual void shortcutFuncReleaseAllOrders() { }

        protected virtual void shortcutFuncSend() { }

        protected virtual void shortcutFuncClearField() { }

        protected virtual void shortcutFuncQtyUp() { }

        protected virtual void shortcutFuncQtyDown() { }

        protected virtual void shortcutFuncPriceUp() { }

        protected virtual void shortcutFuncPriceDown() { }

        /// <summary>
        /// The bool overloads let a caller say whether the price lock is ignored. The parameterless
        /// versions above stay as separate virtual members and can be overridden on their own.
        /// </summary>
        protected virtual void shortcutFuncPriceUp(bool ignore_lock) { }

        protected virtual void shortcutFuncPriceDown(bool ignore_lock) { }

        protected virtual void shortcutFuncGotoClient() { }

        protected virtual void shortcutFuncGotoProduct() { }

        protected virtual void shortcutFuncGotoPrice() { }

        protected virtual void shortcutFuncGotoQty() { }

        protected virtual void shortcutFuncGotoType() { }

        protected virtual void shortcutFuncLockClient() { }

        protected virtual void shortcutFuncLockProduct() { }

        protected virtual void shortcutFuncLockPrice() { }

        protected virtual void shortcutFuncLockQty() { }

        protected virtual void shortcutFuncLockType() { }

        protected virtual void shortcutFuncLockRef() { }

        protected virtual void shortcutFuncLockRef1() { }

        protected virtual void shortcutFuncOrderEnq() { }

        protected virtual void shortcutFuncClearScreen() { }

        protected virtual void showClientPortfolio(string txtCacc) { }

        protected virtual void shortcutFuncClientPortfolio() { }

        protected virtual void shortcutFuncActiveClientList() { }

        #endregion

        private void ViewMultiOrderInputDetail_Load(object sender, System.EventArgs e) { }

        private Control getFirstControl(Control a_control1, Control a_control2) { return default(Control); }

        private Control getLastControl(Control a_control1, Control a_control2) { return default(Control); }

        public virtual void setFocusAfterAutoFill() { }

        private bool shouldSetFocus(Control a_control) { return default(bool); }

        public bool setFocus()
        {
            return default(bool);
        }

        public override bool isFocusPreviousKey(Keys keyData)
        {
            return default(bool);
        }

        public override bool isFocusNextKey(Keys keyData)
        {
            return default(bool);
        }

        public virtual void txtOrderType_ValueChanged(object sender, System.EventArgs e) { }

        public void btnExit_Click(object sender, System.EventArgs e) { }

        private void contextMenuPrice_ActionPerformed(object sender, StateEventArgs e) { }

        private void contextMenuQty_ActionPerformed(object sender, StateEventArgs e) { }

        private void btnShortcut_Click(object sender, System.EventArgs e) { }

        private void lblBS_Click(object sender, System.EventArgs e) { }

        protected virtual void txtCacc_ValidatedValueChanged(object sender, EventArgs e) { }

        public void showPicNotice() { }

        private void invokeAutoFillClientEnquiry(Object state) { }

        protected virtual void setT1Session(string a_client_acc_id) { }

        protected virtual void setSGXFeatureCacc(string a_client_acc_id) { }

        public void forceComponentBGColor(Control a_control, string a_bs) { }

        protected virtual void getMiscSettings(Setting a_setting) { }

        protected virtual void setMiscSettings(Setting a_setting) { }

        public override string getMiscSettings()
        {
            return default(string);
        }

        public override void setMiscSettings(string a_setting) { }

        public UICheckBox LinkBuycbx { get; set; }

        /// <summary>
        /// As with numOfOrders, DefaultValue(true) does not set the backing field. This flag and
        /// the next one start as false on a new instance unless they are assigned.
        /// </summary>
        [DefaultValue(true)]
        public bool orderInputShortcutEnabled { get; set; }

        [DefaultValue(true)]
        public bool funcShortcutEnabled { get; set; }

        public virtual bool isExchangeSupported(string a_exchange)
        {
            return default(bool);
        }

        public virtual bool isBSFlagSupported(string a_bs)
        {
            return default(bool);
        }

        protected bool isAllowToChangeLockPrice()
        {
            return default(bool);
        }

        protected decimal getSellPortfolioQty()
        {
            return default(decimal);
        }

        /// <summary>
        /// Overload that takes an explicit account and product, so it does not read them from the
        /// panel.
        /// </summary>
        protected decimal getSellPortfolioQty(string a_cacc_id, string a_product_id)
        {
            return default(decimal);
        }

        /// <summary>
        /// Instance member that shares its name with the static two-argument overload below.
        /// Overriding this one does not change what the static one returns.
        /// </summary>
        protected virtual decimal getMaxSellPortfolioQty()
        {
            return default(decimal);
        }

        public void ensureNoShortSell() { }

        /// <summary>
        /// Static variant, usable without a panel instance, for example from placeOrder.
        /// </summary>
        public static decimal getMaxSellPortfolioQty(string a_cacc_id, string a_product_id)
        {
            return default(decimal);
        }

        protected OrderInputShortcutKeys getShortcutKeys()
        {
            return default(OrderInputShortcutKeys);
        }

        private bool isShortCutKeyPressed(Keys a_key)
        {
            return default(bool);
        }

        private void checkShortcutKeyPressed(Keys a_key, KeyPressEventArgs e) { }

        private void txtPrice_TextChanged(object sender, System.EventArgs e) { }

        private void txtQty_TextChanged(object sender, System.EventArgs e) { }

        protected virtual void setAmount() { }

        private void cbLockCacc_CheckedChanged(object sender, System.EventArgs e) { }

        private void cbLockProduct_CheckedChanged(object sender, System.EventArgs e) { }

        private void cbLockPrice_CheckedChanged(object sender, System.EventArgs e) { }

        private void cbLockQty_CheckedChanged(object sender, System.EventArgs e) { }

        /// <summary>
        /// Shared handler for the individual lock checkbox events. It pairs an input control with
        /// the checkbox that locks it.
        /// </summary>
        protected void lockCheckedChanged(Control a_input, CheckBox a_lock) { }

        private void cbLockBS_CheckedChanged(object sender, EventArgs e) { }

        private void cbLockRef_CheckedChanged(object sender, EventArgs e) { }

        private void cbLockRef1_CheckedChanged(object sender, EventArgs e) { }

        private void cbLockType_CheckedChanged(object sender, EventArgs e) { }

        protected string getInputChannel()
        {
            return default(string);
        }

        protected virtual void btnMaxQty_Click(object sender, EventArgs e) { }

        protected decimal getPurchasePwr(string a_cacc_id, string a_channel, string a_exchange, string a_product_code, decimal a_price)
        {
            return default(decimal);
        }

        protected DataTable getPortfolio(string a_cacc_id)
        {
            return default(DataTable);
        }

        protected decimal getCashPositionAmt(string a_cacc_id)
        {
            return default(decimal);
        }

        private void ViewMultiOrderInputDetail_FormKeyPress(object sender, KeyPressEventArgs e) { }

        private void btnMaxByAmt_Click(object sender, EventArgs e) { }

        private void ViewMultiOrderInputDetail_MdiFormActivate(object sender, EventArgs e)
        {
            // The Enter event, not MDI activation, drives this. Tabbing from row 2 into row 3
            // makes row 3 the recorded panel, and it stays recorded until another row is entered.
            lastActivatedViewMultiOrderInputDetail = this;
        }

        public bool isLinkBSFocused(string sBSFlag)
        {
            return default(bool);
        }

        public void UncheckLinkBS() { }

        public void UncheckLinkBS(string sBSFlag) { }

        public bool isLinkBSChecked(string sBSFlag)
        {
            return default(bool);
        }

        private void cbLinkSell_CheckedChanged(object sender, System.EventArgs e) { }

        private void btnQtyAdd1_Click(object sender, EventArgs e) { }

    }
}
