/*
 * Provides the order entry panel. Side, client account, product, order type, price and quantity
 * are bound to the first row of an order DataSet. Sending turns that row into an OrderInputInfo
 * for the trading engine and repeats the send after the user accepts a price or credit warning.
 * State shared between calls lives in lockInfo, which holds the last order and the locked or
 * retained fields so that resetValue can prefill the next entry, and in the XML Setting that
 * getMiscSettings and setMiscSettings save and restore. Keys go through onFormKeyDown, first to
 * the user's order shortcut table and then to the function shortcut dispatcher. An amend mode
 * reuses the same screen but cancels the normal send through SaveBefore and sends an order update
 * instead.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using lib.info;
using lib.util;
using lib.exception;
using lib.service;
using lib.data;
using lib.ui.db;
using lib.ui.control;
using lib.ui.util;
using lib.ui.window;
using lib.ui.appform;
using lib.ui.form;

using obmeno.info;
using obmeno.control;
using obmeno.order;

namespace obmeno.ui
{
    /// <summary>
    /// The virtual members are the points a subclass can change: the send hooks, productValidated,
    /// the Setting overloads of get/setMiscSettings, the setValue overloads and the shortcut
    /// handlers. Everything else works on the single row of dsOrder.orders.
    /// </summary>
    public class ViewOrderInput : lib.ui.form.UIFunctionFormView
    {
        /// <summary>
        /// resetValue uses this exchange code for the futures/options default-quantity check. When
        /// it is empty, resetValue uses the user's default exchange from MTSClientInfo instead.
        /// </summary>
        protected string defaultExchange;

        /// <summary>
        /// The last amount typed into the max-by-amount prompt. It is passed by ref to
        /// showMessageInput so the prompt opens with it, and then handed to getMaxBuyQty.
        /// </summary>
        private decimal maxByAmt;

        /// <summary>
        /// The linked order row given to setValue. While it is non-null, setAmount shows a
        /// projected average price built from its exec_qty and exec_amt. setValue replaces it on
        /// every call, including with null.
        /// </summary>
        private DataRow cdOrderRow;

        /// <summary>
        /// This screen's own shortcut key set. getShortcutKeys uses it only while
        /// funcShortcutEnabled is false, and it is written to and read from Setting.keySetting.
        /// handleFuncShortcut(KeyEventArgs) always uses the global set from MTSClientInfo.
        /// </summary>
        public OrderInputShortcutKeys shortcutKeys;
        protected lib.ui.control.UILabel lblPrice;
        protected lib.ui.control.UILabel lblQty;
        protected lib.ui.control.UIButton btnSave;
        protected obmeno.order.DSOrders dsOrder;
        protected lib.ui.control.UICombo txtBS;
        protected lib.ui.control.UILabel lblCacc;
        protected obmeno.control.TextBoxClient txtCacc;
        protected lib.ui.control.UILabel lblProduct;
        protected obmeno.control.TextBoxProduct txtProduct;
        protected lib.ui.control.UILabel lblBS;
        protected obmeno.control.TextBoxPrice txtPrice;
        protected obmeno.control.TextBoxQty txtQty;
        protected lib.ui.control.UILabel lblCaccName;
        protected lib.ui.control.UILabel lblProductName;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing delegate of SaveBefore. sendOrder invokes it after the field checks and before
        /// the soft-price check, the confirmation dialog and placing.
        /// </summary>
        private System.ComponentModel.CancelEventHandler saveBefore;
        /// <summary>
        /// When true, a completed send exits the screen through tbExit. It takes priority over
        /// clearAfterSave.
        /// </summary>
        public bool closeAfterSave;
        protected lib.ui.control.UICombo txtOrderType;
        protected lib.ui.control.UIButton btnAdvSetting;
        private obmeno.control.ContextMenuQty contextMenuQty;
        private obmeno.control.ContextMenuPrice contextMenuPrice;
        protected lib.ui.control.UILabel lblType;
        protected lib.ui.control.UIButton btnShortcut;
        protected lib.ui.control.UIButton btnClear;
        protected lib.ui.control.UIPictureBox picNotice;
        protected lib.ui.control.UILabel lblAdvSetting;
        protected string defaultOrderClass;
        protected lib.ui.control.UILabel lblAmt;
        protected lib.ui.control.UIButton btnPriceMinus1;
        protected lib.ui.control.UIButton btnPriceAdd1;
        protected lib.ui.control.UIButton btnQtyMinus1;
        protected lib.ui.control.UIButton btnQtyAdd1;
        protected lib.ui.control.UILabel lblRef1;
        protected lib.ui.control.UICheckBox cbLockRef1;
        protected lib.ui.control.UITextBox txtRef1;
        protected lib.ui.control.UILabel lblRef;
        protected lib.ui.control.UITextBox txtRef;
        protected lib.ui.control.UICheckBox cbLockRef;
        protected lib.ui.control.UIButton btnMaxQty;
        protected lib.ui.control.UICheckBox cbLockBS;
        protected lib.ui.control.UICheckBox cbLockQty;
        protected lib.ui.control.UICheckBox cbLockPrice;
        protected lib.ui.control.UICheckBox cbLockProduct;
        protected lib.ui.control.UICheckBox cbLockCacc;
        protected lib.ui.control.UICheckBox cbLockType;
        protected lib.ui.control.UIButton btnMaxByAmt;
        /// <summary>
        /// Computes an adjusted price from a base price, a signed step count and the product's
        /// decimal_denom, ps_code and product_sub_type. The best bid/ask shortcuts use it when
        /// given a spread, and the amend price list uses it.
        /// </summary>
        private PriceSpreadChecker priceChecker = new ClientPriceSpreadChecker();
        /// <summary>
        /// Account that marks web orders. When no single account is configured, resetValue makes it
        /// the fixed, read-only account. sendOrder sends orders for it with the Internet input
        /// channel.
        /// </summary>
        public string webClientAcc;
        /// <summary>
        /// Last position of the confirmation dialog. It is read back after each dialog closes so
        /// the next one opens in the same place, and it is saved in Setting.
        /// </summary>
        public int confirmBoxX;
        public int confirmBoxY;
        /// <summary>
        /// Values carried from one entry to the next. sendOrder, storeInputInfo,
        /// storeLockedInputInfo and setMiscSettings write it. resetValue reads it to prefill a
        /// field when that field's lock box is checked or its retain_* user setting is on.
        /// </summary>
        protected InputOrderInfo lockInfo = new InputOrderInfo();
        /// <summary>
        /// Applies only when closeAfterSave is false. When true, a completed send stores the entry
        /// in lockInfo and resets the screen; when false, the values just sent stay on screen.
        /// </summary>
        public bool clearAfterSave  = true;

        /// <summary>
        /// Shared by all instances. placeOrder records the price of each buy the engine accepted
        /// under exchange_code + ":" + product_code. A buy of product 123 on exchange A is stored
        /// at "A:123", and a later buy of the same product overwrites it.
        /// </summary>
        public static System.Collections.IDictionary lastInputBuyPrices = new System.Collections.Hashtable();

        public static ViewOrderInput lastActivatedViewOrderInput = null;

        /// <summary>
        /// Number of times sendOrder places the same order; 1 by default.
        /// </summary>
        private int _numOfOrders = 1;

        private bool _orderInputShortcutEnabled = true;

        private bool _funcShortcutEnabled = true;

        /// <summary>
        /// Overrides the system order_approval_warning setting when non-null. "Y" turns the
        /// approval warning on, and any other value turns it off.
        /// </summary>
        private string _enableApprovalWarning;

        /// <summary>
        /// When non-null, it is copied onto the OrderInputInfo before each placeOrder pass.
        /// </summary>
        private string _approve_reason;

        /// <summary>
        /// When set, setFocus moves focus here and returns true without searching for an empty
        /// field.
        /// </summary>
        private System.Windows.Forms.Control _focus_control;

        /// <summary>
        /// A handler can set Cancel to stop sendOrder before the soft-price check, the confirmation
        /// dialog and placing; amend mode uses this to send an update instead. The field checks in
        /// sendOrder have already run by then, so handlers only see rows with a valid side, a type
        /// and a non-zero quantity.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler SaveBefore
        {
            // Synchronized makes add and remove lock on this instance, so two subscriptions at
            // once cannot lose a handler in the Combine/Remove read-modify-write.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.saveBefore = (System.ComponentModel.CancelEventHandler)System.Delegate.Combine(this.saveBefore, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.saveBefore = (System.ComponentModel.CancelEventHandler)System.Delegate.Remove(this.saveBefore, value);
            }
        }

        /// <summary>
        /// Builds only the designer layout. initializeUI does the setup that needs client settings
        /// and creates the first order row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewOrderInput()
            : base()
        {
            // This call is required by the designer.
            this.InitializeComponent();
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose(true), not from a
        /// finalizer; the base form is disposed either way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region BASIC UI STUFFS
        /// <summary>
        /// Designer layout. Each input is bound by bindingDataMember to a column of dsOrder.orders
        /// (bs_flag, order_type, price, qty, reference, reference1), so edits go into the row that
        /// resetValue creates. The lock boxes, step buttons, max buttons and reference boxes are
        /// built hidden and stacked near x 538. The step buttons are handed to txtQty and txtPrice,
        /// and the product and account boxes write their names into the labels beside them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInput));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            this.dsOrder = new obmeno.order.DSOrders();
            this.txtBS = new lib.ui.control.UICombo();
            this.lblBS = new lib.ui.control.UILabel();
            this.lblPrice = new lib.ui.control.UILabel();
            this.lblQty = new lib.ui.control.UILabel();
            this.btnSave = new lib.ui.control.UIButton();
            this.lblCaccName = new lib.ui.control.UILabel();
            this.lblCacc = new lib.ui.control.UILabel();
            this.lblProduct = new lib.ui.control.UILabel();
            this.lblProductName = new lib.ui.control.UILabel();
            this.btnAdvSetting = new lib.ui.control.UIButton();
            this.btnPriceMinus1 = new lib.ui.control.UIButton();
            this.btnPriceAdd1 = new lib.ui.control.UIButton();
            this.btnQtyMinus1 = new lib.ui.control.UIButton();
            this.btnQtyAdd1 = new lib.ui.control.UIButton();
            this.txtOrderType = new lib.ui.control.UICombo();
            this.lblType = new lib.ui.control.UILabel();
            this.btnClear = new lib.ui.control.UIButton();
            this.btnShortcut = new lib.ui.control.UIButton();
            this.picNotice = new lib.ui.control.UIPictureBox();
            this.lblAdvSetting = new lib.ui.control.UILabel();
            this.lblAmt = new lib.ui.control.UILabel();
            this.lblRef1 = new lib.ui.control.UILabel();
            this.cbLockRef1 = new lib.ui.control.UICheckBox();
            this.txtRef1 = new lib.ui.control.UITextBox();
            this.lblRef = new lib.ui.control.UILabel();
            this.txtRef = new lib.ui.control.UITextBox();
            this.cbLockRef = new lib.ui.control.UICheckBox();
            this.btnMaxQty = new lib.ui.control.UIButton();
            this.cbLockBS = new lib.ui.control.UICheckBox();
            this.cbLockQty = new lib.ui.control.UICheckBox();
            this.cbLockPrice = new lib.ui.control.UICheckBox();
            this.cbLockProduct = new lib.ui.control.UICheckBox();
            this.cbLockCacc = new lib.ui.control.UICheckBox();
            this.cbLockType = new lib.ui.control.UICheckBox();
            this.btnMaxByAmt = new lib.ui.control.UIButton();
            this.txtQty = new obmeno.control.TextBoxQty();
            this.txtPrice = new obmeno.control.TextBoxPrice();
            this.txtProduct = new obmeno.control.TextBoxProduct();
            this.txtCacc = new obmeno.control.TextBoxClient();
            this.contextMenuQty = new obmeno.control.ContextMenuQty(this.components);
            this.contextMenuPrice = new obmeno.control.ContextMenuPrice(this.components);
            ((System.ComponentModel.ISupportInitialize)this.dsOrder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // dsOrder
            // 
            this.dsOrder.DataSetName = "DSOrders";
            this.dsOrder.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsOrder.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtBS
            // 
            this.txtBS.bindingDataMember = "bs_flag";
            this.txtBS.bindingDataSource = this.dsOrder.orders;
            this.txtBS.BackColor = System.Drawing.SystemColors.Window;
            this.txtBS.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout2;
            this.txtBS.DisplayMember = "";
            this.txtBS.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBS.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.txtBS.Location = new System.Drawing.Point(52, 4);
            this.txtBS.lookupCondition = "B/S";
            this.txtBS.lookupKey = "SYS_LOOKUP";
            this.txtBS.Name = "txtBS";
            this.txtBS.Size = new System.Drawing.Size(96, 20);
            this.txtBS.TabIndex = 0;
            this.txtBS.ValueMember = "";
            this.txtBS.ValueChanged += new System.EventHandler(this.txtBS_ValueChanged);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(0, 2);
            this.lblBS.Name = "lblBS";
            this.lblBS.Size = new System.Drawing.Size(52, 25);
            this.lblBS.TabIndex = 3;
            this.lblBS.Tag = "LABEL";
            this.lblBS.Text = "=B/S";
            this.lblBS.Click += new System.EventHandler(this.lblBS_Click);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(176, 53);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(36, 25);
            this.lblPrice.TabIndex = 4;
            this.lblPrice.Tag = "LABEL";
            this.lblPrice.Text = "=Price";
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(270, 53);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(32, 25);
            this.lblQty.TabIndex = 5;
            this.lblQty.Tag = "LABEL";
            this.lblQty.Text = "=QTY";
            // 
            // btnSave
            // 
            this.btnSave.imageSize = new System.Drawing.Size(16, 16);
            this.btnSave.Location = new System.Drawing.Point(462, 56);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "=Btn.Send";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(316, 4);
            this.lblCaccName.Name = "lblCaccName";
            this.lblCaccName.Size = new System.Drawing.Size(192, 25);
            this.lblCaccName.TabIndex = 13;
            this.lblCaccName.Tag = "LABEL";
            this.lblCaccName.Text = "";
            this.lblCaccName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(152, 2);
            this.lblCacc.Name = "lblCacc";
            this.lblCacc.Size = new System.Drawing.Size(60, 25);
            this.lblCacc.TabIndex = 7;
            this.lblCacc.Tag = "LABEL";
            this.lblCacc.Text = "=ClientAcc";
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(0, 28);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(52, 25);
            this.lblProduct.TabIndex = 8;
            this.lblProduct.Tag = "LABEL";
            this.lblProduct.Text = "=Product";
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(152, 30);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(216, 25);
            this.lblProductName.TabIndex = 14;
            this.lblProductName.Tag = "LABEL";
            this.lblProductName.Text = "";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.imageName = "setup.ico";
            this.btnAdvSetting.imageSize = new System.Drawing.Size(16, 16);
            this.btnAdvSetting.Location = new System.Drawing.Point(508, 30);
            this.btnAdvSetting.Name = "btnAdvSetting";
            this.btnAdvSetting.Size = new System.Drawing.Size(24, 26);
            this.btnAdvSetting.TabIndex = 10;
            this.btnAdvSetting.TabStop = false;
            this.btnAdvSetting.Text = "";
            this.btnAdvSetting.toolTipText = "=Msg.AdvancedSetting";
            this.btnAdvSetting.Click += new System.EventHandler(this.btnAdvSetting_Click);
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.imageSize = new System.Drawing.Size(24, 24);
            this.btnPriceMinus1.Location = new System.Drawing.Point(538, 3);
            this.btnPriceMinus1.Name = "btnPriceMinus1";
            this.btnPriceMinus1.Size = new System.Drawing.Size(24, 26);
            this.btnPriceMinus1.TabIndex = 74;
            this.btnPriceMinus1.TabStop = false;
            this.btnPriceMinus1.Text = "--";
            this.btnPriceMinus1.Visible = false;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.imageSize = new System.Drawing.Size(24, 24);
            this.btnPriceAdd1.Location = new System.Drawing.Point(538, 4);
            this.btnPriceAdd1.Name = "btnPriceAdd1";
            this.btnPriceAdd1.Size = new System.Drawing.Size(24, 26);
            this.btnPriceAdd1.TabIndex = 73;
            this.btnPriceAdd1.TabStop = false;
            this.btnPriceAdd1.Text = "+";
            this.btnPriceAdd1.Visible = false;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.imageSize = new System.Drawing.Size(24, 24);
            this.btnQtyMinus1.Location = new System.Drawing.Point(538, 3);
            this.btnQtyMinus1.Name = "btnQtyMinus1";
            this.btnQtyMinus1.Size = new System.Drawing.Size(24, 26);
            this.btnQtyMinus1.TabIndex = 72;
            this.btnQtyMinus1.TabStop = false;
            this.btnQtyMinus1.Text = "--";
            this.btnQtyMinus1.Visible = false;
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.imageSize = new System.Drawing.Size(24, 24);
            this.btnQtyAdd1.Location = new System.Drawing.Point(538, 4);
            this.btnQtyAdd1.Name = "btnQtyAdd1";
            this.btnQtyAdd1.Size = new System.Drawing.Size(24, 26);
            this.btnQtyAdd1.TabIndex = 75;
            this.btnQtyAdd1.TabStop = false;
            this.btnQtyAdd1.Text = "+";
            this.btnQtyAdd1.Visible = false;
            // 
            // txtOrderType
            // 
            this.txtOrderType.bindingDataMember = "order_type";
            this.txtOrderType.bindingDataSource = this.dsOrder.orders;
            this.txtOrderType.BackColor = System.Drawing.SystemColors.Window;
            this.txtOrderType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout3;
            this.txtOrderType.DisplayMember = "";
            this.txtOrderType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOrderType.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.txtOrderType.Location = new System.Drawing.Point(52, 56);
            this.txtOrderType.lookupKey = "ORDER_TYPE";
            this.txtOrderType.Name = "txtOrderType";
            this.txtOrderType.Size = new System.Drawing.Size(120, 20);
            this.txtOrderType.TabIndex = 18;
            this.txtOrderType.ValueMember = "";
            this.txtOrderType.ValueChanged += new System.EventHandler(this.txtOrderType_ValueChanged);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(0, 53);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(52, 25);
            this.lblType.TabIndex = 17;
            this.lblType.Tag = "LABEL";
            this.lblType.Text = "=Type";
            // 
            // btnClear
            // 
            this.btnClear.CausesValidation = false;
            this.btnClear.imageName = "new.ico";
            this.btnClear.imageSize = new System.Drawing.Size(16, 16);
            this.btnClear.Location = new System.Drawing.Point(508, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(24, 26);
            this.btnClear.TabIndex = 20;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "";
            this.btnClear.toolTipText = "=Btn.Clear";
            this.btnClear.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnShortcut
            // 
            this.btnShortcut.imageName = "keyboard.ico";
            this.btnShortcut.imageSize = new System.Drawing.Size(16, 16);
            this.btnShortcut.Location = new System.Drawing.Point(484, 30);
            this.btnShortcut.Name = "btnShortcut";
            this.btnShortcut.Size = new System.Drawing.Size(24, 26);
            this.btnShortcut.TabIndex = 0;
            this.btnShortcut.TabStop = false;
            this.btnShortcut.Text = "";
            this.btnShortcut.toolTipText = "=ViewClientOrderInput.SetupShortcut";
            this.btnShortcut.Click += new System.EventHandler(this.btnShortcut_Click);
            // 
            // picNotice
            // 
            this.picNotice.Image = ((System.Drawing.Image)(resources.GetObject("picNotice.Image")));
            this.picNotice.imageName = "notice.ico";
            this.picNotice.imageSize = new System.Drawing.Size(16, 16);
            this.picNotice.Location = new System.Drawing.Point(300, 9);
            this.picNotice.Name = "picNotice";
            this.picNotice.Size = new System.Drawing.Size(16, 17);
            this.picNotice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNotice.TabIndex = 21;
            this.picNotice.TabStop = false;
            this.picNotice.Visible = false;
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(372, 30);
            this.lblAdvSetting.Name = "lblAdvSetting";
            this.lblAdvSetting.Size = new System.Drawing.Size(112, 25);
            this.lblAdvSetting.TabIndex = 22;
            this.lblAdvSetting.Tag = "";
            this.lblAdvSetting.Text = "";
            this.lblAdvSetting.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(386, 53);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(76, 25);
            this.lblAmt.TabIndex = 23;
            this.lblAmt.Text = "$0";
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(536, 5);
            this.lblRef1.Name = "lblRef1";
            this.lblRef1.Size = new System.Drawing.Size(26, 25);
            this.lblRef1.TabIndex = 81;
            this.lblRef1.Tag = "LABEL";
            this.lblRef1.Text = "[Reference]2";
            this.lblRef1.Visible = false;
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.dataType = lib.info.DataType.BOOLEAN;
            this.cbLockRef1.Location = new System.Drawing.Point(547, 11);
            this.cbLockRef1.Name = "cbLockRef1";
            this.cbLockRef1.Size = new System.Drawing.Size(15, 14);
            this.cbLockRef1.TabIndex = 82;
            this.cbLockRef1.TabStop = false;
            this.cbLockRef1.Text = "";
            this.cbLockRef1.Visible = false;
            this.cbLockRef1.CheckedChanged += new System.EventHandler(this.cbLockRef1_CheckedChanged);
            // 
            // txtRef1
            // 
            this.txtRef1.bindingDataMember = "reference1";
            this.txtRef1.bindingDataSource = this.dsOrder.orders;
            this.txtRef1.Location = new System.Drawing.Point(538, 3);
            this.txtRef1.Name = "txtRef1";
            this.txtRef1.Size = new System.Drawing.Size(24, 20);
            this.txtRef1.TabIndex = 80;
            this.txtRef1.Visible = false;
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(536, 5);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(26, 25);
            this.lblRef.TabIndex = 78;
            this.lblRef.Tag = "LABEL";
            this.lblRef.Text = "[Reference]1";
            this.lblRef.Visible = false;
            // 
            // txtRef
            // 
            this.txtRef.bindingDataMember = "reference";
            this.txtRef.bindingDataSource = this.dsOrder.orders;
            this.txtRef.Location = new System.Drawing.Point(538, 4);
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(24, 20);
            this.txtRef.TabIndex = 77;
            this.txtRef.Visible = false;
            // 
            // cbLockRef
            // 
            this.cbLockRef.dataType = lib.info.DataType.BOOLEAN;
            this.cbLockRef.Location = new System.Drawing.Point(539, 7);
            this.cbLockRef.Name = "cbLockRef";
            this.cbLockRef.Size = new System.Drawing.Size(15, 14);
            this.cbLockRef.TabIndex = 79;
            this.cbLockRef.TabStop = false;
            this.cbLockRef.Text = "";
            this.cbLockRef.Visible = false;
            this.cbLockRef.CheckedChanged += new System.EventHandler(this.cbLockRef_CheckedChanged);
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.imageSize = new System.Drawing.Size(24, 24);
            this.btnMaxQty.Location = new System.Drawing.Point(538, 5);
            this.btnMaxQty.Name = "btnMaxQty";
            this.btnMaxQty.Size = new System.Drawing.Size(24, 25);
            this.btnMaxQty.TabIndex = 76;
            this.btnMaxQty.TabStop = false;
            this.btnMaxQty.Text = "=Max";
            this.btnMaxQty.Visible = false;
            this.btnMaxQty.Click += new System.EventHandler(this.btnMaxQty_Click);
            // 
            // cbLockBS
            // 
            this.cbLockBS.dataType = lib.info.DataType.BOOLEAN;
            this.cbLockBS.Location = new System.Drawing.Point(547, 10);
            this.cbLockBS.Name = "cbLockBS";
            this.cbLockBS.Size = new System.Drawing.Size(15, 14);
            this.cbLockBS.TabIndex = 71;
            this.cbLockBS.TabStop = false;
            this.cbLockBS.Text = "";
            this.cbLockBS.Visible = false;
            this.cbLockBS.CheckedChanged += new System.EventHandler(this.cbLockBS_CheckedChanged);
            // 
            // cbLockQty
            // 
            this.cbLockQty.dataType = lib.info.DataType.BOOLEAN;
            this.cbLockQty.Location = new System.Drawing.Point(539, 8);
            this.cbLockQty.Name = "cbLockQty";
            this.cbLockQty.Size = new System.Drawing.Size(15, 14);
            this.cbLockQty.TabIndex = 70;
            this.cbLockQty.TabStop = false;
            this.cbLockQty.Text = "";
            this.cbLockQty.Visible = false;
            this.cbLockQty.CheckedChanged += new System.EventHandler(this.cbLockQty_CheckedChanged);
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.dataType = lib.info.DataType.BOOLEAN;
            this.cbLockPrice.Location = new System.Drawing.Point(547, 10);
            this.cbLockPrice.Name = "cbLockPrice";
            this.cbLockPrice.Size = new System.Drawing.Size(15, 14);
            this.cbLockPrice.TabIndex = 69;
            this.cbLockPrice.TabStop = false;
            this.cbLockPrice.Text = "";
            this.cbLockPrice.Visible = false;
            this.cbLockPrice.CheckedChanged += new System.EventHandler(this.cbLockPrice_CheckedChanged);
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.dataType = lib.info.DataType.BOOLEAN;
            this.cbLockProduct.Location = new System.Drawing.Point(547, 10);
            this.cbLockProduct.Name = "cbLockProduct";
            this.cbLockProduct.Size = new System.Drawing.Size(15, 14);
            this.cbLockProduct.TabIndex = 68;
            this.cbLockProduct.TabStop = false;
            this.cbLockProduct.Text = "";
            this.cbLockProduct.Visible = false;
            this.cbLockProduct.CheckedChanged += new System.EventHandler(this.cbLockProduct_CheckedChanged);
            // 
            // cbLockCacc
            // 
            this.cbLockCacc.dataType = lib.info.DataType.BOOLEAN;
            this.cbLockCacc.Location = new System.Drawing.Point(547, 8);
            this.cbLockCacc.Name = "cbLockCacc";
            this.cbLockCacc.Size = new System.Drawing.Size(15, 14);
            this.cbLockCacc.TabIndex = 67;
            this.cbLockCacc.TabStop = false;
            this.cbLockCacc.Text = "";
            this.cbLockCacc.Visible = false;
            this.cbLockCacc.CheckedChanged += new System.EventHandler(this.cbLockCacc_CheckedChanged);
            // 
            // cbLockType
            // 
            this.cbLockType.dataType = lib.info.DataType.BOOLEAN;
            this.cbLockType.Location = new System.Drawing.Point(539, 14);
            this.cbLockType.Name = "cbLockType";
            this.cbLockType.Size = new System.Drawing.Size(15, 14);
            this.cbLockType.TabIndex = 83;
            this.cbLockType.TabStop = false;
            this.cbLockType.Text = "";
            this.cbLockType.Visible = false;
            this.cbLockType.CheckedChanged += new System.EventHandler(this.cbLockType_CheckedChanged);
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.imageSize = new System.Drawing.Size(24, 24);
            this.btnMaxByAmt.Location = new System.Drawing.Point(538, 4);
            this.btnMaxByAmt.Name = "btnMaxByAmt";
            this.btnMaxByAmt.Size = new System.Drawing.Size(24, 25);
            this.btnMaxByAmt.TabIndex = 125;
            this.btnMaxByAmt.TabStop = false;
            this.btnMaxByAmt.Text = "[Max] $...";
            this.btnMaxByAmt.Visible = false;
            this.btnMaxByAmt.Click += new System.EventHandler(this.btnMaxByAmt_Click);
            // 
            // txtQty
            // 
            this.txtQty.bindingDataMember = "qty";
            this.txtQty.bindingDataSource = this.dsOrder.orders;
            this.txtQty.btnQtyDown = this.btnQtyMinus1;
            this.txtQty.btnQtyUp = this.btnQtyAdd1;
            this.txtQty.changeSize = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtQty.Location = new System.Drawing.Point(308, 56);
            this.txtQty.lotSize = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(76, 20);
            this.txtQty.TabIndex = 12;
            this.txtQty.Text = "0";
            this.txtQty.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.WordWrap = false;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // txtPrice
            // 
            this.txtPrice.bindingDataMember = "price";
            this.txtPrice.bindingDataSource = this.dsOrder.orders;
            this.txtPrice.btnPriceDown = this.btnPriceMinus1;
            this.txtPrice.btnPriceUp = this.btnPriceAdd1;
            this.txtPrice.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.Location = new System.Drawing.Point(212, 56);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(56, 20);
            this.txtPrice.TabIndex = 11;
            this.txtPrice.Text = "0";
            this.txtPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.WordWrap = false;
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            // 
            // txtProduct
            // 
            this.txtProduct.labelName = this.lblProductName;
            this.txtProduct.Location = new System.Drawing.Point(52, 30);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(96, 20);
            this.txtProduct.TabIndex = 9;
            this.txtProduct.Tag = "";
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
            // 
            // txtCacc
            // 
            this.txtCacc.Callback = null;
            this.txtCacc.labelName = this.lblCaccName;
            this.txtCacc.Location = new System.Drawing.Point(212, 4);
            this.txtCacc.Name = "txtCacc";
            this.txtCacc.Size = new System.Drawing.Size(88, 20);
            this.txtCacc.TabIndex = 6;
            this.txtCacc.Tag = "";
            this.txtCacc.ValidatedValueChanged += new System.EventHandler(this.txtCacc_ValidatedValueChanged);
            // 
            // ViewOrderInput
            // 
            this.autoCreateToolBar = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnMaxByAmt);
            this.Controls.Add(this.btnMaxQty);
            this.Controls.Add(this.btnPriceMinus1);
            this.Controls.Add(this.btnQtyMinus1);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.cbLockType);
            this.Controls.Add(this.lblAdvSetting);
            this.Controls.Add(this.cbLockCacc);
            this.Controls.Add(this.picNotice);
            this.Controls.Add(this.lblRef1);
            this.Controls.Add(this.btnShortcut);
            this.Controls.Add(this.cbLockProduct);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.cbLockRef1);
            this.Controls.Add(this.txtOrderType);
            this.Controls.Add(this.cbLockPrice);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.txtRef1);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.cbLockQty);
            this.Controls.Add(this.btnAdvSetting);
            this.Controls.Add(this.lblRef);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.cbLockBS);
            this.Controls.Add(this.txtCacc);
            this.Controls.Add(this.txtRef);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPriceAdd1);
            this.Controls.Add(this.txtBS);
            this.Controls.Add(this.cbLockRef);
            this.Controls.Add(this.lblCaccName);
            this.Controls.Add(this.btnQtyAdd1);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblCacc);
            this.Controls.Add(this.lblBS);
            this.Name = "ViewOrderInput";
            this.Size = new System.Drawing.Size(568, 93);
            this.Load += new System.EventHandler(this.ViewOrderInput_Load);
            this.FormKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ViewOrderInput_FormKeyPress);
            this.MdiFormActivate += new System.EventHandler(this.ViewOrderInput_MdiFormActivate);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.lblRef1, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.cbLockCacc, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Setup that needs client settings. It takes this screen's copy of the shortcut keys, sets
        /// field validation from the user settings, filters the order type list, and then builds
        /// the first entry through resetValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            base.initializeUI();

            // shortcut
            this.shortcutKeys = (OrderInputShortcutKeys)lib.util.Library.cloneObject(MTSClientInfo.getOrderInputShortcutKeys());

            // other
            this.txtCacc.fieldValidation = !MTSClientInfo.getUserInfoSetting("disable_field_validation");
            // When the user setting disable_field_validation is on, field validation is turned off
            // on each typed input box.
            this.txtProduct.fieldValidation = !MTSClientInfo.getUserInfoSetting("disable_field_validation");
            this.txtPrice.fieldValidation = !MTSClientInfo.getUserInfoSetting("disable_field_validation");
            this.txtQty.fieldValidation = !MTSClientInfo.getUserInfoSetting("disable_field_validation");
            this.txtQty.fieldValidation = !MTSClientInfo.CurrentFeature.DisableOrderInputQtyValidation;

            // Narrows the order type list to the types of the exchange the product box holds at
            // this moment. For exchange code ABC the filter becomes exchange_code = 'ABC'. The
            // filter is set only here, so it does not follow later exchange changes.
            DataTable dtOrderType = this.txtOrderType.DataSource as DataTable;
            if (dtOrderType != null)
            {
                dtOrderType.DefaultView.RowFilter = "exchange_code = '" + this.txtProduct.exchangeCode + "'";
            }

            // set value
            this.resetValue();
        }

        /// <summary>
        /// sendOrder places the same OrderInputInfo this many times in a row. A value of 0 or less
        /// places nothing, but the steps after sending (lockInfo update, close or clear) still run.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        public int numOfOrders
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _numOfOrders; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _numOfOrders = value; }
        }

        /// <summary>
        /// Screen state saved as XML by getMiscSettings and read back by setMiscSettings. Field
        /// values are kept only where their lock box or retain_* setting applies; lock box states,
        /// shortcut keys and the dialog position are always kept.
        /// </summary>
        public class Setting
        {
            public string bs_flag;
            public string client_acc_code;
            public string exchange_code;
            public string product_code;
            public string order_type;
            public string reference;
            public string reference1;
            public decimal price;
            public decimal qty;
            public string other_setting;
            public int confirmBoxX;
            public int confirmBoxY;

            /// <summary>
            /// Filled by shortcutKeys.createSetting on save and given to shortcutKeys.loadSetting
            /// on restore.
            /// </summary>
            public OrderInputShortcutKeysSetting keySetting = new OrderInputShortcutKeysSetting();

            public LockFieldSetting lockFieldSetting = new LockFieldSetting();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Setting()
                : base()
            {
            }
        }

        /// <summary>
        /// Checked state of each lock box, which setMiscSettings puts back into the boxes.
        /// </summary>
        public class LockFieldSetting
        {
            public bool lockBS;
            public bool lockOrderType;
            public bool lockClientAcc;
            public bool lockProduct;
            public bool lockRef;
            public bool lockRef1;
            public bool lockPrice;
            public bool lockQty;
            public bool lockExchange;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LockFieldSetting()
                : base()
            {
            }
        }

        /// <summary>
        /// Values remembered between entries, held in lockInfo. resetValue skips empty strings and
        /// zero or negative amounts, so those mean nothing is remembered.
        /// </summary>
        public class InputOrderInfo
        {
            public string bs_flag;
            public string order_type;
            public string client_acc_code;
            public string exchange_code;
            public string product_code;
            public string reference;
            public string reference1;
            public decimal qty;
            public decimal price;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public InputOrderInfo()
                : base()
            {
            }
        }

        /// <summary>
        /// Copies the whole current entry into a_info, whatever the lock boxes say. Account and
        /// product code come from the boxes' text, and the other fields from the bound row. It does
        /// nothing while the table has no row, and it leaves the references as sendOrder set them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void storeInputInfo(InputOrderInfo a_info)
        {
            if (dsOrder.orders.Count > 0)
            {
                obmeno.order.DSOrders.ordersRow r = dsOrder.orders[0];
                a_info.bs_flag = r["bs_flag"].ToString();
                a_info.client_acc_code = txtCacc.Text;
                a_info.order_type = r["order_type"].ToString();
                a_info.price = Library.toDecimal(r["price"]);
                a_info.exchange_code = txtProduct.exchangeCode;
                a_info.product_code = txtProduct.Text;
                a_info.qty = Library.toDecimal(r["qty"]);
            }
        }

        /// <summary>
        /// Starts a fresh entry. It drops any pending edit, empties the order DataSet and adds one
        /// new row through the binding context, then fills the row in layers, each overwriting the
        /// last: the futures/options default quantity, the quantity from an open quantity view,
        /// values kept under retain_* user settings, and finally values for each checked lock box.
        /// Every remembered value comes from lockInfo, so callers update lockInfo first
        /// (resetScreen, sendOrder, setMiscSettings).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void resetValue()
        {
            // The pending edit is cancelled before Clear so that it is discarded rather than
            // committed.
            this.cancelCurrentEdit(this.dsOrder.orders);
            this.dsOrder.Clear();
            this.BindingContext[dsOrder.orders].AddNew();

            this.txtCacc.clearText();
            lblAdvSetting.Text = "";
            // Lifts the read-only flags that setValue sets for a linked order or that a fixed
            // account set. The account may be fixed again below.
            this.txtBS.ReadOnly = false;
            this.txtCacc.ReadOnly = false;
            this.txtProduct.ReadOnly = false;

            DataRow dr = this.currentEditingRow(this.dsOrder.orders);
            string exchangeCode = this.defaultExchange;
            if (lib.util.Library.isEmpty(exchangeCode))
            {
                exchangeCode = MTSClientInfo.getUserDefaultExchangeCode();
            }

            // FUT_OPT exchanges start with the feature's default futures/options quantity. Other
            // groups keep the new row's default.
            if (!lib.util.Library.isEmpty(exchangeCode)
                && MTSClientInfo.getExchangeProductTypeGroup(exchangeCode) == "FUT_OPT")
            {
                dr["qty"] = MTSClientInfo.CurrentFeature.DefaultFuturesOptionsOrderInputQty;
            }

            // An open view in this form group that implements IViewOrderInputQty supplies the
            // quantity, overriding the futures/options default. With several such views, the last
            // one in the returned list wins.
            System.Collections.IList forms = UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(formGroupCode, typeof(IViewOrderInputQty));
            if (forms != null && forms.Count > 0)
            {
                IViewOrderInputQty vs = (IViewOrderInputQty)forms[forms.Count - 1];
                dr["qty"] = vs.getQty();
            }
            // retain_bs restores the last side, but only when a side was remembered.
            if (MTSClientInfo.getUserInfoSetting("retain_bs") && !Library.isEmpty(lockInfo.bs_flag))
            {
                dr["bs_flag"] = lockInfo.bs_flag;
            }

            // A single configured account, or else webClientAcc, fixes the account: it is set,
            // made read-only and dropped from the tab order, so setFocus skips it. Only when
            // neither exists does retain_cacc_code restore the remembered account.
            string cacc = MTSClientInfo.getSingleCaccId();
            if (Library.isEmpty(cacc))
                cacc = webClientAcc;

            if (Library.isEmpty(cacc))
            {
                if (MTSClientInfo.getUserInfoSetting("retain_cacc_code") && !Library.isEmpty(lockInfo.client_acc_code))
                {
                    this.txtCacc.setClientAccCode(lockInfo.client_acc_code);
                }
            }
            else
            {
                this.txtCacc.setClientAccCode(cacc);
                this.txtCacc.ReadOnly = true;
                this.txtCacc.TabStop = false;
            }

            // The product is cleared, then restored only when it was remembered under the exchange
            // the box now holds. A product remembered for exchange A is not restored while the box
            // is on exchange B.
            this.txtProduct.clearText();
            if (MTSClientInfo.getUserInfoSetting("retain_product_code")
                && !Library.isEmpty(lockInfo.product_code)
                && txtProduct.exchangeCode == lockInfo.exchange_code
                )
            {
                setProductCode(lockInfo.product_code);

                // now get the price
                if (MTSClientInfo.getUserInfoSetting("auto_show_price"))
                {
                    // With auto_show_price, the remembered side selects the price: ask for a buy,
                    // bid for a sell, nominal otherwise. A result of 0 leaves the price empty, and
                    // retain_price below can still replace it.
                    decimal price = this.getMarketPrice(lockInfo.bs_flag, exchangeCode, lockInfo.product_code);
                    if (price != 0)
                    {
                        dr["price"] = price;
                    }
                }
            }
            // retain_price and retain_qty apply only positive remembered values, so a remembered 0
            // never overwrites the defaults set above.
            if (MTSClientInfo.getUserInfoSetting("retain_price") && lockInfo.price > 0)
            {
                dr["price"] = lockInfo.price;
            }
            if (MTSClientInfo.getUserInfoSetting("retain_qty") && lockInfo.qty > 0)
            {
                dr["qty"] = lockInfo.qty;
            }
            // retain_order_type restores the last order type when one was remembered.
            if (MTSClientInfo.getUserInfoSetting("retain_order_type") && !Library.isEmpty(lockInfo.order_type))
            {
                dr["order_type"] = lockInfo.order_type;
            }

            // override value with the lock setting
            if (this.cbLockCacc.Checked && !Library.isEmpty(lockInfo.client_acc_code))
            {
                // A checked lock box restores its field even when the matching retain_* setting is
                // off. Both read the same lockInfo value, so with both on the result is the same.
                this.txtCacc.setClientAccCode(lockInfo.client_acc_code);
            }

            if (this.cbLockProduct.Checked
                && !Library.isEmpty(lockInfo.product_code)
                && txtProduct.exchangeCode == lockInfo.exchange_code
                )
            {
                setProductCode(lockInfo.product_code);
            }

            if (this.cbLockPrice.Checked && lockInfo.price > 0)
            {
                dr["price"] = lockInfo.price;
            }
            if (this.cbLockQty.Checked && lockInfo.qty > 0)
            {
                dr["qty"] = lockInfo.qty;
            }
            if (this.cbLockType.Checked && !Library.isEmpty(lockInfo.order_type))
            {
                dr["order_type"] = lockInfo.order_type;
            }

            // References are restored only through their lock boxes; no retain_* setting covers
            // them.
            if (this.cbLockRef.Checked && !Library.isEmpty(lockInfo.reference))
            {
                dr["reference"] = lockInfo.reference;
            }
            if (this.cbLockRef1.Checked && !Library.isEmpty(lockInfo.reference1))
            {
                dr["reference1"] = lockInfo.reference1;
            }

            // Ends the edit so the prefilled values are committed to the row and shown by the
            // bound boxes.
            this.endCurrentEdit(this.dsOrder.orders);
        }

        /// <summary>
        /// Sets the product box, then copies the found product's lot_size into txtQty and its
        /// ps_code into txtPrice, so the quantity and price boxes work with that product's values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void setProductCode(string a_product_code)
        {
            txtProduct.setProductCode(a_product_code);
            DataRow proRow = txtProduct.productInfo;
            this.txtQty.lotSize = Convert.ToDecimal(proRow["lot_size"]);
            this.txtPrice.psCode = proRow["ps_code"].ToString();
        }

        /// <summary>
        /// Copies into a_info only the fields whose lock box is checked and leaves the others as
        /// they are. A reset then shows locked fields as they are on screen now and other fields as
        /// previously remembered. Does nothing while the table has no row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void storeLockedInputInfo(InputOrderInfo a_info)
        {
            if (dsOrder.orders.Count > 0)
            {
                obmeno.order.DSOrders.ordersRow r = dsOrder.orders[0];
                if (this.cbLockCacc.Checked)
                {
                    a_info.client_acc_code = txtCacc.Text;
                }
                if (this.cbLockType.Checked)
                {
                    a_info.order_type = r["order_type"].ToString();
                }
                if (this.cbLockPrice.Checked)
                {
                    a_info.price = Library.toDecimal(r["price"]);
                }
                if (this.cbLockProduct.Checked)
                {
                    a_info.exchange_code = txtProduct.exchangeCode;
                }
                if (this.cbLockProduct.Checked)
                {
                    a_info.product_code = txtProduct.Text;
                }
                if (this.cbLockQty.Checked)
                {
                    a_info.qty = Library.toDecimal(r["qty"]);
                }
            }
        }

        /// <summary>
        /// The clear path used by the clear button, the clear shortcut and the end of a send.
        /// Locked values are captured first because resetValue empties the row they are read from.
        /// Then the new entry is built and focus goes to the first control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void resetScreen()
        {
            storeLockedInputInfo(this.lockInfo);
            this.resetValue();
            ClientLib.setFirstControlFocus(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        /// <summary>
        /// Hook called before each placeOrder pass with the info about to be sent, so a subclass
        /// can change it. Does nothing here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void sendOrderBefore(OrderInputInfo a_info)
        {
        }

        /// <summary>
        /// Hook called after each placeOrder pass that returned a result. Does nothing here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void sendOrderAfter(OrderReturnInfo a_info)
        {
        }

        /// <summary>
        /// The form of sendOrderAfter that the variants override with the order sent as well; it
        /// goes on to the plain one.
        /// </summary>
        protected virtual void sendOrderAfter(OrderInputInfo a_input_info, OrderReturnInfo a_info)
        {
            this.sendOrderAfter(a_info);
        }

        /// <summary>
        /// Re-reads the hold/release condition text and lets OrderCondition reset its comparison
        /// operators for the current side. With a_validate it also checks the condition against the
        /// row's price. The text is then written back. An empty condition is left alone. sendOrder
        /// calls this with validation; the side toggle on lblBS calls it without.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void resetCondition(bool a_validate)
        {
            // The pending edit is ended first so the side and price read below are the ones on
            // screen.
            this.endCurrentEdit(this.dsOrder.orders);

            // The entry is always the table's first row, the one resetValue creates.
            obmeno.order.DSOrders.ordersRow r = this.dsOrder.orders[0];
            string condition = r["hold_release_condition"].ToString();
            if (!Library.isEmpty(condition))
            {
                obmeno.order.OrderCondition oc = new obmeno.order.OrderCondition(condition);
                oc.resetCompareOperator(r["bs_flag"].ToString());
                if (a_validate)
                {
                    oc.validateCondition(r["bs_flag"].ToString(), lib.util.Library.toDecimal(r["price"]), 0);
                }
                r.hold_release_condition = oc.getCondition();
                this.endCurrentEdit(this.dsOrder.orders);
            }
        }

        /// <summary>
        /// Applies only to an order linked to another order by cacc_order_id. It fetches that order
        /// from the client order trading engine and, when its order_type is S, compares prices: a
        /// buy above that order's price or a sell below it needs a Yes, and the default button is
        /// No. Returns false when the user declines and true otherwise, including when there is no
        /// link or no row. Example: linked price 10.0 — a buy at 10.2 asks, a buy at 9.8 passes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool chkCDOrderSoftPrice(System.Windows.Forms.Control a_control, obmeno.order.DSOrders.ordersRow a_row)
        {
            obmeno.order.DSOrders.ordersRow r = a_row;
            // CD order check
            if (!lib.util.Library.isEmpty(r["cacc_order_id"]))
            {
                obmeno.order.IClTradingEngine cte = (obmeno.order.IClTradingEngine)ObjectRepository.getServerService(MTSServiceNames.ClientOrderTradingEngine);
                DataTable cdTable = cte.getClOrderById(r["cacc_order_id"].ToString());
                if (cdTable.Rows.Count > 0)
                {
                    if (cdTable.Rows[0]["order_type"].ToString() == "S")
                    {
                        decimal cdPrice = Library.toDecimal(r["price"]);
                        decimal softPrice = Library.toDecimal(cdTable.Rows[0]["price"]);
                        string sltBS = r.bs_flag;
                        if (sltBS == obmeno.order.BSFlag.Buy)
                        {
                            // if buy, use [ == , < ]
                            if (cdPrice > softPrice)
                            {
                                if (ClientLib.showConfirm(a_control, ClientInfo.msg("ViewOrderInput.GreaterThanSoftPrice"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                                    return false;
                            }
                        }
                        else if (sltBS == obmeno.order.BSFlag.Sell)
                        {
                            // if sell, use [ == , > ]
                            if (cdPrice < softPrice)
                            {
                                if (ClientLib.showConfirm(a_control, ClientInfo.msg("ViewOrderInput.SmallerThanSoftPrice"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                                    return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Build the OrderInputInfo and send
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void sendOrder()
        {
            // The steps run in a fixed order: fill from the lookups, check the condition,
            // validate, offer to SaveBefore handlers, check a linked order's soft price and
            // confirm, all before any call to the trading engine. Each early return leaves the
            // screen as it is. AppException from the checks goes to the caller; btnSave_Click only
            // re-enables the button.
            this.endCurrentEdit(this.dsOrder.orders);
            obmeno.order.DSOrders.ordersRow orderRow = this.dsOrder.orders[0];
            orderRow.order_status = obmeno.order.OrderStatus.New;
            // Account and product identity, name and exchange are taken from the records the boxes
            // found, not from the typed text.
            orderRow.client_acc_id = txtCacc.clientInfo["client_acc_id"].ToString();
            orderRow.client_acc_code = txtCacc.clientInfo["client_acc_code"].ToString();
            orderRow.client_acc_name = txtCacc.clientInfo["name"].ToString();
            DataRow proRow = txtProduct.productInfo;
            orderRow.product_id = proRow["product_id"].ToString();
            orderRow.product_code = proRow["product_code"].ToString();
            orderRow.product_name = proRow["name"].ToString();
            orderRow.exchange_code = proRow["exchange_code"].ToString();

            this.resetCondition(true);

            // AcceptChanges marks the filled row unchanged. The values stay in place, so the
            // checks below read them.
            this.dsOrder.AcceptChanges();

            if (orderRow.Isbs_flagNull())
            {
                throw new AppException("Error.NotFound", "=BS");
            }
            if (orderRow.Isorder_typeNull())
            {
                throw new AppException("Error.NotFound", "=Type");
            }
            if (orderRow.bs_flag != obmeno.order.BSFlag.Buy && orderRow.bs_flag != obmeno.order.BSFlag.Sell)
            {
                throw new AppException("Error.InvalidValue", "=BS");
            }
            if (orderRow.IsqtyNull())
            {
                throw new AppException("Error.InvalidValue", "=Qty");
            }
            // A zero quantity is rejected with the same message as a missing one.
            if (orderRow.qty == 0)
            {
                throw new AppException("Error.InvalidValue", "=Qty");
            }
            // set outstand_qty = qty
            orderRow.outstand_qty = orderRow.qty;
            // null price for simple order
            if (MTSInfo.isNullPrice(orderRow.exchange_code, orderRow.order_type))
            {
                // Where MTSInfo.isNullPrice reports the exchange and order type pair, the price
                // column is nulled. info.price later reads it through Library.toDecimal.
                orderRow.SetpriceNull();
            }

            // to give chance to override by calling application
            CancelEventArgs oc = new CancelEventArgs();
            // An amend-mode handler sets Cancel and sends the update itself, so nothing below
            // runs.
            if (saveBefore != null) saveBefore(this, oc);
            if (oc.Cancel) return;

            // If the user declines the soft-price warning, the method returns and the entry stays
            // on screen as typed.
            if (!chkCDOrderSoftPrice(this, orderRow))
            {
                return;
            }

            // **********************************************
            // confirm new order
            if (MTSClientInfo.getUserInfoSetting("confirm_new_order"))
            {
                // confirm_new_order picks one of three dialogs by feature flags. The SP simulation
                // dialog needs Yes; the other two stop only on Cancel and hand back their position
                // through confirmBoxX/Y.
                MTSSystemFeature feature = MTSClientInfo.CurrentFeature;
                if (feature != null && feature.SPSimulation)
                {
                    if (obmeno.ui.sp.ViewSPConfirmation.showDialog(this, (DataRow)this.dsOrder.orders[0],
                        ClientInfo.msg("Btn.Input"), default(obmeno.ui.sp.DialogType)) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
                else if (feature != null && feature.SmallConfirmationBox)
                {
                    ViewOrderInputSmallConfirmation fConfirm = new ViewOrderInputSmallConfirmation(this.confirmBoxX, this.confirmBoxY);
                    fConfirm.setOrder(this.dsOrder);
                    System.Windows.Forms.DialogResult dlgResult = fConfirm.ShowDialog(this);
                    this.confirmBoxX = fConfirm.X_Pos;
                    this.confirmBoxY = fConfirm.Y_Pos;
                    if (dlgResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else
                {
                    ViewOrderInputConfirmation f = new ViewOrderInputConfirmation(this.confirmBoxX, this.confirmBoxY);
                    f.setOrder(this.dsOrder);
                    System.Windows.Forms.DialogResult dlgResult = f.ShowDialog(this);
                    this.confirmBoxX = f.X_Pos;
                    this.confirmBoxY = f.Y_Pos;
                    if (dlgResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            // now place the order!
            ITradingEngine te = ObjectRepository.getServerService(MTSServiceNames.TradingEngine) as ITradingEngine;

            // The info is built from the validated row. order_class is the screen's
            // defaultOrderClass, and price, side and type are the values the user confirmed.
            OrderInputInfo info = new OrderInputInfo();
            info.bs_flag = orderRow.bs_flag;
            info.client_acc_code = orderRow.client_acc_code;
            info.exchange_code = orderRow.exchange_code;
            info.order_type = orderRow["order_type"].ToString();
            info.price = Library.toDecimal(orderRow["price"]);
            info.product_code = orderRow.product_code;
            info.qty = orderRow.qty;
            info.order_class = this.defaultOrderClass;
            info.order_validity = orderRow["order_validity"].ToString();
            info.cacc_order_id = orderRow["cacc_order_id"].ToString();
            // Orders for webClientAcc are sent with the Internet channel; all others use the
            // station's configured channel.
            if (orderRow.client_acc_code == this.webClientAcc)
            {
                info.input_channel = OrderInputChannel.Internet;
            }
            else
            {
                info.input_channel = MTSClientInfo.getStationOrderInputChannel();
            }
            // References and the condition pass through Library.toNonZeroLengthString before they
            // go into the info.
            info.reference = Library.toNonZeroLengthString(orderRow["reference"].ToString());
            info.reference1 = Library.toNonZeroLengthString(orderRow["reference1"].ToString());
            info.hold_release_condition = Library.toNonZeroLengthString(orderRow["hold_release_condition"].ToString());
            // Large-lot splitting is on unless the user's auto_split_order is exactly N.
            info.enableLargeLot = MTSClientInfo.userInfo()["auto_split_order"].ToString() != "N";
            // An expiry date is sent only when the row has one, formatted as yyyy-MM-dd text.
            if (!orderRow.Isorder_expiry_dateNull())
            {
                info.order_expiry_date = orderRow.order_expiry_date.ToString("yyyy-MM-dd");
            }

            this.debugOut("place order, Client:" + info.client_acc_code + ":"
                    + info.bs_flag + " "
                    + info.exchange_code + " "
                    + info.product_code + " Price:" + info.price + " Qty:" + info.qty + " Condition:" + info.hold_release_condition);

            // The same info object is reused on every pass. placeOrder may switch off its check
            // flags and set approve_reason, so the flags are set again at the top of each pass.
            // With numOfOrders 3, if the second pass is declined, one order stays placed and the
            // method returns without updating lockInfo or resetting.
            for (int i = 0; i < this.numOfOrders; i++)
            {
                info.enablePriceWarningChecking = true;
                info.enableApprovalWarning = MTSClientInfo.systemSetting()["order_approval_warning"].ToString() == "Y";
                // A non-null enableApprovalWarning property replaces the system setting: "Y" turns
                // the warning on, anything else turns it off.
                if (_enableApprovalWarning != null)
                {
                    info.enableApprovalWarning = "Y".Equals(_enableApprovalWarning);
                }

                if (_approve_reason != null)
                {
                    info.approve_reason = _approve_reason;
                }

                sendOrderBefore(info);
                // A null result means the user declined a warning, so the loop and the steps after
                // sending stop here.
                OrderReturnInfo orInfo = ViewOrderInput.placeOrder(this, info);
                if (orInfo == null)
                {
                    return;
                }
                this.sendOrderAfter(info, orInfo);
            }

            // lockInfo takes the values just sent, references included, so that resetValue can
            // offer them again.
            lockInfo.client_acc_code = info.client_acc_code;
            lockInfo.order_type = info.order_type;
            lockInfo.bs_flag = info.bs_flag;
            lockInfo.qty = info.qty;
            lockInfo.price = info.price;
            lockInfo.exchange_code = info.exchange_code;
            lockInfo.product_code = info.product_code;
            lockInfo.reference = info.reference;
            lockInfo.reference1 = info.reference1;

            // closeAfterSave exits the screen. Otherwise clearAfterSave stores the full entry and
            // resets; storeInputInfo still reads the sent values from the row at this point.
            if (this.closeAfterSave)
            {
                this.performTask(tbExit);
            }
            else if (this.clearAfterSave)
            {
                storeInputInfo(this.lockInfo);
                this.resetScreen();
            }
        }

        /// <summary>
        /// Sends a_input to the trading engine and handles its warnings in a loop. Each warning is
        /// shown; after Yes the matching check on a_input is switched off and the send is repeated,
        /// while No or Cancel returns null. a_obj must be a Control because it parents the dialogs.
        /// After a credit warning has been accepted, the user may be offered to approve the placed
        /// order at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static OrderReturnInfo placeOrder(object a_obj, OrderInputInfo a_input)
        {
            OrderReturnInfo orInfo = null;
            bool again;
            bool noApproval = false;
            do
            {
                again = false;
                try
                {
                    ITradingEngine te = ObjectRepository.getServerService(MTSServiceNames.TradingEngine) as ITradingEngine;
                    orInfo = te.placeOrder(a_input);
                    // Only buys the engine accepted without an exception reach this line,
                    // including retries after a warning.
                    if (a_input.bs_flag == BSFlag.Buy)
                    {
                        lastInputBuyPrices[a_input.exchange_code + ":" + a_input.product_code] = a_input.price;
                    }
                }
                catch (obmeno.exception.PriceWarningException pwe)
                {
                    // A price warning with none of its four flags set skips the dialog and is
                    // retried. Otherwise the message has one localized line per raised flag; range
                    // and nominal together give two lines.
                    if (pwe.rangeWarning || pwe.nominalWarning || pwe.nominalPercentWarning || pwe.noNominalWarning)
                    {
                        string msg = "";
                        if (pwe.rangeWarning)
                        {
                            msg += (ClientInfo.msg("Msg.PriceSpreadRangeWarning") + Environment.NewLine);
                        }
                        if (pwe.nominalWarning)
                        {
                            msg += (ClientInfo.msg("Msg.PriceSpreadNominalWarning") + Environment.NewLine);
                        }
                        if (pwe.nominalPercentWarning)
                        {
                            msg += (ClientInfo.msg("Msg.PriceSpreadNominalPercentWarning") + Environment.NewLine);
                        }
                        if (pwe.noNominalWarning)
                        {
                            msg += (ClientInfo.msg("Msg.NoNominalWarning") + Environment.NewLine);
                        }
                        // WarningConfirmationDefault true makes Yes the default button; otherwise
                        // No is.
                        System.Windows.Forms.MessageBoxDefaultButton defaultButton = (MTSClientInfo.CurrentFeature.WarningConfirmationDefault == true
                        ? System.Windows.Forms.MessageBoxDefaultButton.Button1 : System.Windows.Forms.MessageBoxDefaultButton.Button2);
                        if (ClientLib.showConfirm((Control)a_obj, msg,
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            defaultButton) == System.Windows.Forms.DialogResult.No)
                        {
                            return null;
                        }
                    }
                    // Price checking is switched off whether or not a dialog was shown, so the
                    // retry is sent without it.
                    a_input.enablePriceWarningChecking = false;
                    again = true;
                }
                catch (obmeno.exception.CreditCheckerWarningException cce)
                {
                    // With InputApproveReason the user must type a reason, which is sent with the
                    // retry; otherwise a Yes/No confirmation is enough. Either way the approval
                    // warning is switched off and noApproval is set, so the approval step after
                    // the loop runs.
                    if (MTSClientInfo.CurrentFeature.InputApproveReason)
                    {
                        // *** INPUT APPROVE REASON ***

                        // retrieve approve reason directly from client
                        string reason = null;
                        DialogResult dlgResult = UILib.showMessageInput((Control)a_obj, cce.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage)
                            + Environment.NewLine + Environment.NewLine
                            + ClientInfo.msg("Error.NullValue", "=Reason"), "APPROVE_REASON", ref reason);
                        if (dlgResult == DialogResult.Cancel)
                        {
                            return null;
                        }
                        a_input.approve_reason = reason;
                    }
                    else
                    {
                        // *** JUST CONFIRM APPROVAL ***

                        System.Windows.Forms.MessageBoxDefaultButton defaultButton = (MTSClientInfo.CurrentFeature.WarningConfirmationDefault == true
                        ? System.Windows.Forms.MessageBoxDefaultButton.Button1 : System.Windows.Forms.MessageBoxDefaultButton.Button2);
                        if (ClientLib.showConfirm((Control)a_obj, cce.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage),
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            defaultButton) == System.Windows.Forms.DialogResult.No)
                        {
                            return null;
                        }
                    }
                    noApproval = true;
                    a_input.enableApprovalWarning = false;
                    again = true;
                }
                catch (obmeno.exception.CreditCheckerAlertException cce)
                {
                    // An alert also switches off the approval warning after Yes, but it does not
                    // set noApproval, so no self-approval follows.
                    if (ClientLib.showConfirm((Control)a_obj, cce.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        (MTSClientInfo.CurrentFeature.WarningConfirmationDefault == true ?
                            System.Windows.Forms.MessageBoxDefaultButton.Button1 :
                            System.Windows.Forms.MessageBoxDefaultButton.Button2)) == System.Windows.Forms.DialogResult.No)
                    {
                        return null;
                    }
                    a_input.enableApprovalWarning = false;
                    again = true;
                }
            }
            while (again);

            // approve order
            if (noApproval && !MTSClientInfo.isLiteVersion)
            {
                // Self-approval is offered only after an accepted credit warning, outside the lite
                // version, to users with an APPROVAL_LEVEL and the SELF_APPROVAL setting on. It
                // calls approveOrder on the view of the MTS.OrderApprovalJournal function. An
                // AppException there is shown in a message box, and the placed order is still
                // returned.
                bool showConfirmation = MTSClientInfo.getUserInfoSetting("SELF_APPROVAL");
                if (!Library.isEmpty(MTSClientInfo.userInfo()["APPROVAL_LEVEL"]))
                {
                    // SELF_APPROVAL
                    if (showConfirmation && ClientLib.showConfirm((Control)a_obj, Library.msg(ClientInfo.CurrentLanguage, "SelfApproval"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        IViewOrderApproval vw = (IViewOrderApproval)UIMainForm.activeMainForm.getFunctionForm("MTS.OrderApprovalJournal").view;
                        try
                        {
                            vw.approveOrder(orInfo.order_id);
                        }
                        catch (AppException ae)
                        {
                            System.Windows.Forms.MessageBox.Show(ae.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage));
                        }
                    }
                }
            }

            return orInfo;
        }

        /// <summary>
        /// The button stays disabled for the whole send so clicks during it are not taken. The
        /// finally block re-enables it even when sendOrder throws a validation AppException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.btnSave.Enabled = false;
                this.sendOrder();
            }
            finally
            {
                this.btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the side into the current row between two endCurrentEdit calls. The edit in
        /// progress is committed first, and the new side is committed and shown at once; then the
        /// panel is recolored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void setBSBlag(string a_bs)
        {
            this.endCurrentEdit(this.dsOrder.orders);
            DataRow dr = this.currentEditingRow(this.dsOrder.orders);
            dr["bs_flag"] = a_bs;
            this.endCurrentEdit(this.dsOrder.orders);
            this.setBSColor(a_bs);
        }

        /// <summary>
        /// With change_bs_backcolor, the whole panel takes the side's background color. Otherwise
        /// the side color goes to the side box text, every control tagged LABEL and the side
        /// label's background, with white text on that label. The side label then shows the
        /// localized buy or sell word, or B/S for any other value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void setBSColor(string a_bs)
        {
            string bs = a_bs;
            if (MTSClientInfo.getUserInfoSetting("change_bs_backcolor"))
            {
                this.BackColor = MTSInfo.getBSFlagBackColor(bs);
            }
            else
            {
                Color clr = MTSInfo.getBSFlagColor(bs);
                txtBS.ForeColor = clr;
                foreach (Control c in lib.util.Library.findControlsByTag(this, "LABEL"))
                {
                    c.ForeColor = clr;
                }
                lblBS.BackColor = clr;
                lblBS.ForeColor = Color.White;
            }
            if (bs == BSFlag.Buy)
            {
                lblBS.Text = ClientInfo.msg("Lookup.B/S.B");
            }
            else if (bs == BSFlag.Sell)
            {
                lblBS.Text = ClientInfo.msg("Lookup.B/S.S");
            }
            else
            {
                lblBS.Text = ClientInfo.msg("B/S");
            }
        }

        /// <summary>
        /// Recolors on each side change. An error, such as a null Value here, goes to
        /// ClientLib.errHandle instead of leaving the event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void txtBS_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                string val = this.txtBS.Value.ToString();
                setBSColor(val);
            }
            catch (System.Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
        }

        /// <summary>
        /// Summarizes the advanced settings in lblAdvSetting: "GTD " when an expiry date is set,
        /// followed by the hold/release condition text. With a date and no condition, the label
        /// reads "GTD ".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void refreshAdvSettingMsg()
        {
            DataRow dr = this.currentEditingRow(this.dsOrder.orders);
            string cond = "";
            if (dr["order_expiry_date"] != System.Convert.DBNull)
            {
                cond += "GTD ";
            }
            cond += dr["hold_release_condition"].ToString();
            lblAdvSetting.Text = cond;
        }

        /// <summary>
        /// Opens the advanced settings dialog on the current row with the product's ps_code. The
        /// pending edit is ended first so the dialog sees the values on screen. Values go back into
        /// the row, and the summary label is refreshed, only on OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnAdvSetting_Click(object sender, System.EventArgs e)
        {
            ViewOrderInputAdvSetting vw = new ViewOrderInputAdvSetting();
            vw.host = this;
            UIForm f = UIForm.createDialog(vw);

            this.endCurrentEdit(this.dsOrder.orders);
            DataRow dr = this.currentEditingRow(this.dsOrder.orders);
            vw.setValues(dr, txtProduct.productInfo["ps_code"].ToString());
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                vw.saveValues(dr);
                this.refreshAdvSettingMsg();
            }
        }

        /// <summary>
        /// Points this form group's real-time quote views at the product, but only when
        /// Library.toInt of the code gives a value above zero, and then sets focus on the active
        /// control again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void changeRTQuoteProduct()
        {
            string productCode = (string)this.txtProduct.Value;
            if (Library.toInt(productCode) > 0)
            {
                MTSClientInfo.changeRTQuoteStock(this, formGroupCode, txtProduct.exchangeCode, productCode);
                ClientLib.setFocus(this, this.ActiveControl);
            }
        }

        /// <summary>
        /// Fills the entry for outside callers: order shortcuts, the price quote lookup and amend
        /// mode. An empty string keeps the current value. A price equal to Library.toDecimal("-1")
        /// means "not given", in which case auto_show_price may fetch a market price; a negative
        /// quantity leaves qty as it is. A non-null a_cacc_order_row links the entry to that order,
        /// makes side, product and account read-only and lets setAmount show a projected average.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setValue(
            string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty,
            string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            // The exchange goes onto the product box before setProductCode runs, so the code is
            // set with the new exchange on the box.
            if (!lib.util.Library.isEmpty(a_exchange))
            {
                txtProduct.exchangeCode = a_exchange;
            }
            // set product's lotSize and ps_code
            if (!lib.util.Library.isEmpty(a_product_code))
            {
                txtProduct.setProductCode(a_product_code);
                if (a_price != Library.toDecimal("-1"))
                {
                    this.txtProduct.updateOldValue();
                }
                DataRow proRow = txtProduct.productInfo;
                this.txtQty.lotSize = Convert.ToDecimal(proRow["lot_size"]);
                this.txtPrice.psCode = proRow["ps_code"].ToString();

                // The amount label is shown only for product types with a non-zero amount factor.
                lblAmt.Visible = MTSInfo.getProductTypeAmountFactor(proRow["product_type"].ToString()) != 0;
            }
            if (!lib.util.Library.isEmpty(a_client_acc_code))
            {
                this.txtCacc.setClientAccCode(a_client_acc_code);
            }

            // From here on the row is edited directly. Ending the edit first commits what the
            // bound boxes hold.
            this.endCurrentEdit(this.dsOrder.orders);
            obmeno.order.DSOrders.ordersRow r = this.dsOrder.orders[0];
            if (!lib.util.Library.isEmpty(a_bs))
            {
                r.bs_flag = a_bs;
                setBSColor(a_bs);
            }
            if (!lib.util.Library.isEmpty(a_exchange))
            {
                r.exchange_code = a_exchange;
            }
            if (!lib.util.Library.isEmpty(a_order_type))
            {
                r.order_type = a_order_type;
            }
            if (!lib.util.Library.isEmpty(a_condition))
            {
                r.hold_release_condition = a_condition;
                this.refreshAdvSettingMsg();
            }
            // For GTD validity the expiry date is set and the summary refreshed. Other validities
            // leave any earlier date in the row.
            if (!lib.util.Library.isEmpty(a_validity))
            {
                r.order_validity = a_validity;
                if (a_validity == "GTD")
                {
                    r.order_expiry_date = a_expiry_date;
                    this.refreshAdvSettingMsg();
                }
            }

            // auto market data
            if (a_price != Library.toDecimal("-1"))
            {
                // An explicit price wins. Otherwise, only when side, exchange and product are all
                // given and auto_show_price is on, the market price for that side is used, and a
                // market price of 0 leaves the current price.
                r.price = a_price;
            }
            else if (
                !lib.util.Library.isEmpty(a_bs)
                && !lib.util.Library.isEmpty(a_exchange)
                && !lib.util.Library.isEmpty(a_product_code)
                && MTSClientInfo.getUserInfoSetting("auto_show_price"))
            {
                decimal price = this.getMarketPrice(a_bs, a_exchange, a_product_code);
                if (price != 0)
                {
                    r.price = price;
                }
            }

            // A quantity of 0 is written. The -1 the order shortcut table passes for a null qty
            // leaves the quantity unchanged.
            if (a_qty >= 0)
            {
                r.qty = a_qty;
            }
            // The link is kept in cdOrderRow for setAmount, and its id goes on the row for
            // chkCDOrderSoftPrice. Without a linked row, cacc_order_id is cleared.
            this.cdOrderRow = a_cacc_order_row;
            if (a_cacc_order_row != null)
            {
                r.cacc_order_id = a_cacc_order_row["cacc_order_id"].ToString();
                this.txtBS.ReadOnly = true;
                this.txtProduct.ReadOnly = true;
                this.txtCacc.ReadOnly = true;
            }
            else
            {
                r.cacc_order_id = null;
            }

            // AcceptChanges keeps the values and marks the row unchanged.
            this.dsOrder.AcceptChanges();

            // The quote views follow the product whenever a product code was given.
            if (!lib.util.Library.isEmpty(a_product_code))
                MTSClientInfo.changeRTQuoteStock(this, formGroupCode, txtProduct.exchangeCode, a_product_code);
        }

        /// <summary>
        /// Reads the price feed for the formatted product code: ask for a buy, bid for a sell, and
        /// the nominal price for anything else, including null. Callers treat 0 as "no price".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private decimal getMarketPrice(string a_bs, string a_exchange, string a_product_code)
        {
            obmeno.pricefeed.PriceFeedData feedData = MTSClientInfo.getPriceFeedData(a_exchange, MTSInfo.formatProductCode(a_exchange, a_product_code));
            decimal price = 0;
            if (a_bs == BSFlag.Buy)
            {
                price = feedData.getEffectiveAsk();
            }
            else if (a_bs == BSFlag.Sell)
            {
                price = feedData.getEffectiveBid();
            }
            else
            {
                price = feedData.getEffectiveNominal();
            }
            return price;
        }

        /// <summary>
        /// Hook called after each product validation with the found row (null when the product is
        /// not valid) and the fetched market price, or -1 when no price was fetched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void productValidated(decimal a_nominal, DataRow a_pro_row)
        {
        }

        /// <summary>
        /// For a valid product, copies its lot size and price scale code into the quantity and
        /// price boxes. When the product changed and auto_show_price is on, it fetches the market
        /// price for the current side and writes it if non-zero. An invalid product sets the lot
        /// size to 0 and the price scale code to null. Quote views follow only a valid, changed
        /// product.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void txtProduct_Validated(object sender, System.EventArgs e)
        {
            try
            {
                decimal nominal = -1;
                DataRow proRow = null;
                if (this.txtProduct.isValidProduct())
                {
                    proRow = txtProduct.productInfo;
                    this.txtQty.lotSize = Convert.ToDecimal(proRow["lot_size"]);
                    this.txtPrice.psCode = proRow["ps_code"].ToString();
                    if (this.txtProduct.isValueModified() && MTSClientInfo.getUserInfoSetting("auto_show_price"))
                    {
                        // autoChanging product, get current market price
                        string ex = proRow["exchange_code"].ToString();
                        string cod = proRow["product_code"].ToString();
                        string bs = (this.txtBS.Value == null ? null : this.txtBS.Value.ToString());
                        // nominal keeps the fetched price even when it is 0, so productValidated
                        // can tell 0 (fetched, no price) from -1 (not fetched).
                        nominal = getMarketPrice(bs, ex, cod);
                        if (nominal != 0)
                        {
                            this.endCurrentEdit(this.dsOrder.orders);
                            DataRow dr = this.currentEditingRow(this.dsOrder.orders);
                            dr["price"] = nominal;
                        }
                    }
                }
                else
                {
                    this.txtQty.lotSize = 0;
                    this.txtPrice.psCode = null;
                }
                this.productValidated(nominal, proRow);

                if (this.txtProduct.isValidProduct() && this.txtProduct.isValueModified())
                {
                    this.changeRTQuoteProduct();
                }
            }
            catch (System.Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
        }
        #endregion

        #region SHORTCUT DISPATCHER
        /// <summary>
        /// Handle MTS shortcut method invokation.
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void handleFuncShortcut(System.Windows.Forms.KeyEventArgs e)
        {
            // Function shortcuts are matched against the global set from MTSClientInfo. While
            // funcShortcutEnabled is false, nothing is handled here.
            if (this.funcShortcutEnabled)
            {
                OrderInputShortcutKeys ctrlKeys = MTSClientInfo.getOrderInputShortcutKeys();
                this.handleFuncShortcut(ctrlKeys, e);
            }
        }

        /// <summary>
        /// Compares the key with each configured action in turn. The first match marks the key
        /// handled and runs its action, so when two actions share a key only the earlier branch
        /// runs. A key that matches none is left unhandled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void handleFuncShortcut(OrderInputShortcutKeys a_keys, System.Windows.Forms.KeyEventArgs e)
        {
            OrderInputShortcutKeys ctrlKeys = a_keys;
            if (e.KeyData == ctrlKeys.ActiveClientList)
            {
                e.Handled = true;
                shortcutFuncActiveClientList();
            }
            else if (e.KeyData == ctrlKeys.ClientPortfolio)
            {
                e.Handled = true;
                shortcutFuncClientPortfolio();
            }
            else if (e.KeyData == ctrlKeys.ClearScreen)
            {
                e.Handled = true;
                shortcutFuncClearScreen();
            }
            else if (e.KeyData == ctrlKeys.Buy)
            {
                e.Handled = true;
                shortcutFuncBuy(ctrlKeys.moveCursorWhenBS);
            }
            else if (e.KeyData == ctrlKeys.BuyBestBid)
            {
                e.Handled = true;
                shortcutFuncBuyBestBid(ctrlKeys.moveCursorWhenBS);
            }
            else if (e.KeyData == ctrlKeys.BuyBestAsk)
            {
                e.Handled = true;
                shortcutFuncBuyBestAsk(ctrlKeys.moveCursorWhenBS, 0);
            }
            else if (e.KeyData == ctrlKeys.BuyTran)
            {
                e.Handled = true;
                // BuyTran and SellTran reuse the best-price handlers with the user's
                // market_order_spread_count cast to int, so a setting of 2.7 gives 2.
                shortcutFuncBuyBestAsk(ctrlKeys.moveCursorWhenBS, (int)MTSClientInfo.getUserInfoSettingDecimal("market_order_spread_count"));
            }
            else if (e.KeyData == ctrlKeys.Sell)
            {
                e.Handled = true;
                shortcutFuncSell(ctrlKeys.moveCursorWhenBS);
            }
            else if (e.KeyData == ctrlKeys.SellBestAsk)
            {
                e.Handled = true;
                shortcutFuncSellBestAsk(ctrlKeys.moveCursorWhenBS);
            }
            else if (e.KeyData == ctrlKeys.SellBestBid)
            {
                e.Handled = true;
                shortcutFuncSellBestBid(ctrlKeys.moveCursorWhenBS, 0);
            }
            else if (e.KeyData == ctrlKeys.SellTran)
            {
                e.Handled = true;
                shortcutFuncSellBestBid(ctrlKeys.moveCursorWhenBS, (int)MTSClientInfo.getUserInfoSettingDecimal("market_order_spread_count"));
            }
            else if (e.KeyData == ctrlKeys.SellPortfolio)
            {
                e.Handled = true;
                shortcutFuncSellPortfolio(ctrlKeys.moveCursorWhenBS);
            }
            else if (e.KeyData == ctrlKeys.OrderEnq)
            {
                e.Handled = true;
                shortcutFuncOrderEnq();
            }
            else if (e.KeyData == ctrlKeys.GoToClient)
            {
                e.Handled = true;
                shortcutFuncGotoClient();
            }
            else if (e.KeyData == ctrlKeys.GoToPrice)
            {
                e.Handled = true;
                shortcutFuncGotoPrice();
            }
            else if (e.KeyData == ctrlKeys.GoToProduct)
            {
                e.Handled = true;
                shortcutFuncGotoProduct();
            }
            else if (e.KeyData == ctrlKeys.GoToQty)
            {
                e.Handled = true;
                shortcutFuncGotoQty();
            }
            else if (e.KeyData == ctrlKeys.GoToType)
            {
                e.Handled = true;
                shortcutFuncGotoType();
            }
            else if (e.KeyData == ctrlKeys.LockClient)
            {
                e.Handled = true;
                shortcutFuncLockClient();
            }
            else if (e.KeyData == ctrlKeys.LockProduct)
            {
                e.Handled = true;
                shortcutFuncLockProduct();
            }
            else if (e.KeyData == ctrlKeys.LockPrice)
            {
                e.Handled = true;
                shortcutFuncLockPrice();
            }
            else if (e.KeyData == ctrlKeys.LockQty)
            {
                e.Handled = true;
                shortcutFuncLockQty();
            }
            else if (e.KeyData == ctrlKeys.LockType)
            {
                e.Handled = true;
                shortcutFuncLockType();
            }
            else if (e.KeyData == ctrlKeys.PriceUp)
            {
                e.Handled = true;
                shortcutFuncPriceUp();
            }
            else if (e.KeyData == ctrlKeys.PriceDown)
            {
                e.Handled = true;
                shortcutFuncPriceDown();
            }
            else if (e.KeyData == ctrlKeys.QtyUp)
            {
                e.Handled = true;
                shortcutFuncQtyUp();
            }
            else if (e.KeyData == ctrlKeys.QtyDown)
            {
                e.Handled = true;
                shortcutFuncQtyDown();
            }
            else if (e.KeyData == ctrlKeys.HoldLastOrder)
            {
                e.Handled = true;
                shortcutFuncHoldLastOrder();
            }
            else if (e.KeyData == ctrlKeys.HoldAllOrders)
            {
                e.Handled = true;
                shortcutFuncHoldAllOrders();
            }
            else if (e.KeyData == ctrlKeys.ReleaseLastOrder)
            {
                e.Handled = true;
                shortcutFuncReleaseLastOrder();
            }
            else if (e.KeyData == ctrlKeys.ReleaseAllOrders)
            {
                e.Handled = true;
                shortcutFuncReleaseAllOrders();
            }
            else if (e.KeyData == ctrlKeys.Send)
            {
                e.Handled = true;
                shortcutFuncSend();
            }
            else if (e.KeyData == ctrlKeys.LastTrade)
            {
                e.Handled = true;
                shortcutFuncCopyLastTrade();
            }
            else if (e.KeyData == ctrlKeys.ClearField)
            {
                e.Handled = true;
                shortcutFuncClearField();
            }
            else if (e.KeyData == ctrlKeys.OrderUpdateLastQty)
            {
                e.Handled = true;
                shortcutFuncOrderUpdateLastQty(e.KeyData);
            }
            else if (e.KeyData == ctrlKeys.OrderUpdateLastPrice)
            {
                e.Handled = true;
                shortcutFuncOrderUpdateLastPrice(e.KeyData);
            }
            else if (e.KeyData == ctrlKeys.OrderCancelLast)
            {
                e.Handled = true;
                shortcutFuncOrderCancelLast();
            }
            else if (e.KeyData == ctrlKeys.OrderCancelAll)
            {
                e.Handled = true;
                shortcutFuncOrderCancelAll();
            }
            else if (e.KeyData == ctrlKeys.OrderCancelBuy)
            {
                e.Handled = true;
                shortcutFuncOrderCancelBuy();
            }
            else if (e.KeyData == ctrlKeys.OrderCancelSell)
            {
                e.Handled = true;
                shortcutFuncOrderCancelSell();
            }
            else if (e.KeyData == ctrlKeys.Keys000)
            {
                // The zero keys are consumed even when the quantity box lacks focus. Only while
                // the box has focus do they append 000, 000000 or 000000000 to its text, so 5
                // becomes 5000.
                e.Handled = true;
                if (this.txtQty.Focused)
                {
                    this.txtQty.appendText("000");
                }
            }
            else if (e.KeyData == ctrlKeys.Keys000000)
            {
                e.Handled = true;
                if (this.txtQty.Focused)
                {
                    this.txtQty.appendText("000000");
                }
            }
            else if (e.KeyData == ctrlKeys.Keys000000000)
            {
                e.Handled = true;
                if (this.txtQty.Focused)
                {
                    this.txtQty.appendText("000000000");
                }
            }
        }
        #endregion

        /// <summary>
        /// Base handling runs first. A key it leaves unhandled is matched against the user's order
        /// shortcut table, and a key still unhandled after that goes to the function shortcuts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void onFormKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.onFormKeyDown(e);

            if (!e.Handled)
            {
                // *** ORDER INPUT SHORTCUT ***
                if (this.orderInputShortcutEnabled)
                {
                    // Keys are compared by their Keys.ToString text; Ctrl+F1 reads "F1, Control".
                    // The loop does not stop at a match, so rows sharing a key are applied one
                    // after another and the last row's values remain.
                    string key = e.KeyData.ToString();
                    for (int i = 0; i < MTSClientInfo.tableOrderInputShortcut.Rows.Count; i++)
                    {
                        DataRow r = MTSClientInfo.tableOrderInputShortcut.Rows[i];
                        if (r["shortcut_key_code"].ToString() == key)
                        {
                            string exchangeCode = r["exchange_code"].ToString();
                            string bs = r["bs_flag"].ToString();
                            string productCode = r["product_code"].ToString();
                            string orderType = r["order_type"].ToString();
                            string caccCode = r["client_acc_code"].ToString();
                            // A null price becomes the "not given" price and a null quantity
                            // becomes -1, so setValue leaves them or fetches a market price.
                            decimal price = r.IsNull("price") ? Library.toDecimal("-1") : Library.toDecimal(r["price"]);
                            decimal qty = r.IsNull("qty") ? -1 : Library.toDecimal(r["qty"]);
                            // With ClearOrderInputShortcutValues the entry is emptied first;
                            // otherwise the row's values are laid over what is on screen.
                            if (MTSClientInfo.CurrentFeature.ClearOrderInputShortcutValues) resetValue();
                            this.setValue(bs, exchangeCode, productCode, caccCode, orderType, price, qty, null, null, null, DateTime.MinValue);
                            // setFocus returns true when it found an empty field to move to. Only
                            // when every field is filled is focus forced to the send button, and
                            // only then does an auto_send row press it. Example: a row with no qty
                            // while the screen's qty is 0 moves to the quantity box and does not
                            // send.
                            bool called = setFocus();
                            if (!called && this.btnSave.Visible && this.btnSave.Enabled)
                            {
                                // Force focus
                                lib.util.ClientLib.setFocus(this, this.btnSave);
                            }
                            if (!called && this.btnSave.Visible && this.btnSave.Enabled && r["auto_send"].ToString() == "Y")
                            {
                                this.btnSave.PerformClick();
                            }
                            e.Handled = true;
                        }
                    }
                }
            }

            // Function shortcuts run for any key that the base and the order table left unhandled.
            if (!e.Handled)
            {
                // *** ALWAYS HANDLE OTHER MTS SHORTCUT ***
                handleFuncShortcut(e);
            }
        }

        /// <summary>
        /// When no product is entered on VELTEVEL, this takes the product from the top-left open VELTEVEL
        /// price quote view, writes it into the form and looks it up again. Otherwise it returns
        /// a_row unchanged. It can return null when neither source gives a product.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DataRow getPriceQuoteProduct(string a_exchange, System.Data.DataRow a_row)
        {
            // veltevel focus price quote, and order input product is empty -> use price quote product
            if (a_row == null && a_exchange == "VELTEVEL")
            {
                string productCode = null;
                // get the current price quote..........
                ViewPriceQuoteDetailVELTEVEL pQuote = (ViewPriceQuoteDetailVELTEVEL)lib.ui.util.UILib.findLeftTopestView(UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(this.formGroupCode, typeof(ViewPriceQuoteDetailVELTEVEL)));
                if (pQuote != null)
                {
                    productCode = pQuote.currentProductCode;
                }

                if (!Library.isEmpty(productCode))
                {
                    // Only the product is given, with the exchange taken from the box and "not
                    // given" price and quantity, so the rest of the entry stays as it is.
                    setValue(null, txtProduct.exchangeCode, productCode, null, null, Library.toDecimal("-1"), Library.toDecimal("-1"), null, null, null, DateTime.MinValue);
                }

                return txtProduct.findProductInfo();
            }
            else
            {
                return a_row;
            }
        }

        /// <summary>
        /// Same commit, write, commit pattern as setBSBlag, so the new price shows at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setPrice(decimal a_price)
        {
            this.endCurrentEdit(this.dsOrder.orders);
            System.Data.DataRow r = this.currentEditingRow(this.dsOrder.orders);
            r["price"] = a_price;
            this.endCurrentEdit(this.dsOrder.orders);
        }

        /// <summary>
        /// Sets buy only if the active control validates. The nominal price is filled in only when
        /// the price box holds 0, so a typed price is kept. The product comes from the box or, when
        /// that is empty on VELTEVEL, from the price quote view. Focus then goes to the price box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void shortcutFuncBuy(bool a_move_cursor)
        {
            if (this.validateActiveControl())
            {
                this.setBSBlag(obmeno.order.BSFlag.Buy);
                if (Library.toDecimal(this.txtPrice.Value) == 0)
                {
                    System.Data.DataRow proRow = txtProduct.findProductInfo();
                    proRow = this.getPriceQuoteProduct(this.txtProduct.exchangeCode, proRow);
                    if (proRow != null)
                    {
                        this.setPrice(MTSClientInfo.getPriceFeedData(proRow["exchange_code"].ToString(), proRow["product_code"].ToString()).getEffectiveNominal());
                    }
                }

                if (a_move_cursor)
                {
                    ClientLib.setFocus(this, this.txtPrice);
                }
            }
        }

        /// <summary>
        /// Always overwrites the price with the ask, moved through priceChecker by a_spread when
        /// that is non-zero, and then moves to the quantity box. BuyBestAsk passes 0; BuyTran
        /// passes the spread setting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void shortcutFuncBuyBestAsk(bool a_move_cursor, int a_spread)
        {
            if (this.validateActiveControl())
            {
                this.setBSBlag(obmeno.order.BSFlag.Buy);
                System.Data.DataRow proRow = txtProduct.findProductInfo();
                proRow = this.getPriceQuoteProduct(this.txtProduct.exchangeCode, proRow);
                if (proRow != null)
                {
                    decimal price = MTSClientInfo.getPriceFeedData(proRow["exchange_code"].ToString(), proRow["product_code"].ToString()).ask;
                    if (a_spread != 0)
                    {
                        DataRow pRow = this.txtProduct.findProductInfo();
                        price = priceChecker.getPrice(Library.toDecimal(pRow["decimal_denom"]), pRow["ps_code"].ToString(), pRow["product_sub_type"].ToString(), price, a_spread);
                    }
                    this.setPrice(price);
                }
                if (a_move_cursor)
                {
                    ClientLib.setFocus(this, this.txtQty);
                }
            }
        }

        /// <summary>
        /// Buy at the current bid, with no spread, then focus the quantity box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void shortcutFuncBuyBestBid(bool a_move_cursor)
        {
            if (this.validateActiveControl())
            {
                this.setBSBlag(obmeno.order.BSFlag.Buy);
                System.Data.DataRow proRow = txtProduct.findProductInfo();
                proRow = this.getPriceQuoteProduct(this.txtProduct.exchangeCode, proRow);
                if (proRow != null)
                {
                    this.setPrice(MTSClientInfo.getPriceFeedData(proRow["exchange_code"].ToString(), proRow["product_code"].ToString()).bid);
                }
                if (a_move_cursor)
                {
                    ClientLib.setFocus(this, this.txtQty);
                }
            }
        }

        /// <summary>
        /// Mirror of shortcutFuncBuy for sell: nominal price only when the price is 0, then the
        /// price box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void shortcutFuncSell(bool a_move_cursor)
        {
            if (this.validateActiveControl())
            {
                this.setBSBlag(obmeno.order.BSFlag.Sell);
                if (Library.toDecimal(this.txtPrice.Value) == 0)
                {
                    System.Data.DataRow proRow = txtProduct.findProductInfo();
                    proRow = this.getPriceQuoteProduct(this.txtProduct.exchangeCode, proRow);
                    if (proRow != null)
                    {
                        this.setPrice(MTSClientInfo.getPriceFeedData(proRow["exchange_code"].ToString(), proRow["product_code"].ToString()).getEffectiveNominal());
                    }
                }
                if (a_move_cursor)
                {
                    ClientLib.setFocus(this, this.txtPrice);
                }
            }
        }

        /// <summary>
        /// Sell at the bid. The spread is passed negated, so SellTran with a spread of 2 passes -2
        /// to priceChecker where BuyTran passes 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void shortcutFuncSellBestBid(bool a_move_cursor, int a_spread)
        {
            if (this.validateActiveControl())
            {
                this.setBSBlag(obmeno.order.BSFlag.Sell);
                System.Data.DataRow proRow = txtProduct.findProductInfo();
                proRow = this.getPriceQuoteProduct(this.txtProduct.exchangeCode, proRow);
                if (proRow != null)
                {
                    decimal price = MTSClientInfo.getPriceFeedData(proRow["exchange_code"].ToString(), proRow["product_code"].ToString()).bid;
                    if (a_spread != 0)
                    {
                        DataRow pRow = this.txtProduct.findProductInfo();
                        price = priceChecker.getPrice(Library.toDecimal(pRow["decimal_denom"]), pRow["ps_code"].ToString(), pRow["product_sub_type"].ToString(), price, -a_spread);
                    }
                    this.setPrice(price);
                }
                if (a_move_cursor)
                {
                    ClientLib.setFocus(this, this.txtQty);
                }
            }
        }

        /// <summary>
        /// Sell at the current ask, with no spread, then focus the quantity box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void shortcutFuncSellBestAsk(bool a_move_cursor)
        {
            if (this.validateActiveControl())
            {
                this.setBSBlag(obmeno.order.BSFlag.Sell);
                System.Data.DataRow proRow = txtProduct.findProductInfo();
                proRow = this.getPriceQuoteProduct(this.txtProduct.exchangeCode, proRow);
                if (proRow != null)
                {
                    this.setPrice(MTSClientInfo.getPriceFeedData(proRow["exchange_code"].ToString(), proRow["product_code"].ToString()).ask);
                }
                if (a_move_cursor)
                {
                    ClientLib.setFocus(this, this.txtQty);
                }
            }
        }

        /// <summary>
        /// Takes the account and product ids from the records the boxes found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected decimal getSellPortfolioQty()
        {
            string cacc_id = this.txtCacc.clientInfo["client_acc_id"].ToString();
            string product_id = this.txtProduct.productInfo["product_id"].ToString();
            return this.getSellPortfolioQty(cacc_id, product_id);
        }

        /// <summary>
        /// Sums the qty column of every row that ViewOrderInput.GetSellPortfolioQty returns, and
        /// gives 0 when it returns none. Unlike getMaxSellPortfolioQty, the sum can be negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected decimal getSellPortfolioQty(string a_cacc_id, string a_product_id)
        {
            string cacc_id = a_cacc_id;
            string product_id = a_product_id;

            ParameterRow pr = new ParameterRow();
            pr.addParameter("client_acc_id", cacc_id);
            pr.addParameter("product_id", product_id);

            DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInput.GetSellPortfolioQty", pr);

            decimal qty = 0;
            foreach (DataRow r in dt.Rows)
            {
                qty += Library.toDecimal(r["qty"]);
            }

            return qty;
        }

        /// <summary>
        /// Takes the ids from the records the boxes found and asks the static version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected decimal getMaxSellPortfolioQty()
        {
            string cacc_id = this.txtCacc.clientInfo["client_acc_id"].ToString();
            string product_id = this.txtProduct.productInfo["product_id"].ToString();
            return ViewOrderInput.getMaxSellPortfolioQty(cacc_id, product_id);
        }

        /// <summary>
        /// Caps a sell quantity at the result of getMaxSellPortfolioQty: a qty of 1000 against a
        /// maximum of 600 becomes 600. Buys, zero quantities and entries with no found account or
        /// product are left alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ensureNoShortSell()
        {
            DataRow r = this.currentEditingRow(this.dsOrder.orders);
            decimal qty = Library.toDecimal(r["qty"]);
            if (r["bs_flag"].ToString() == BSFlag.Sell
                && qty > 0
                && this.txtCacc.findClientInfo() != null
                && this.txtProduct.findProductInfo() != null
                )
            {
                r["qty"] = Math.Min(qty, this.getMaxSellPortfolioQty());
                this.endCurrentEdit(this.dsOrder.orders);
            }
        }

        /// <summary>
        /// Sums the qty column of the ViewOrderInput.GetMaxSellQty rows and floors the total at 0.
        /// Rows of 500 and -800 give -300, which is returned as 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static decimal getMaxSellPortfolioQty(string a_cacc_id, string a_product_id)
        {
            string cacc_id = a_cacc_id;
            string product_id = a_product_id;

            ParameterRow pr = new ParameterRow();
            pr.addParameter("client_acc_id", cacc_id);
            pr.addParameter("product_id", product_id);

            DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInput.GetMaxSellQty", pr);

            decimal qty = 0;
            foreach (DataRow r in dt.Rows)
            {
                qty += Library.toDecimal(r["qty"]);
            }

            return Math.Max(0, qty);
        }

        /// <summary>
        /// Sets sell with the full sellable quantity and the bid price. The quote-view product
        /// lookup runs before the quantity is read, so a product taken from the quote view is
        /// already on the box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void shortcutFuncSellPortfolio(bool a_move_cursor)
        {
            if (this.validateActiveControl())
            {
                System.Data.DataRow pRow = this.txtProduct.findProductInfo();
                pRow = this.getPriceQuoteProduct(this.txtProduct.exchangeCode, pRow);

                decimal qty = this.getMaxSellPortfolioQty();

                this.setBSBlag(obmeno.order.BSFlag.Sell);

                DataRow r = this.currentEditingRow(this.dsOrder.orders);
                // The quantity is written without ending the edit; setPrice below ends it when a
                // product was found.
                r["qty"] = qty;

                if (pRow != null)
                {
                    this.setPrice(MTSClientInfo.getPriceFeedData(pRow["exchange_code"].ToString(), pRow["product_code"].ToString()).bid);
                }

                if (a_move_cursor)
                {
                    ClientLib.setFocus(this, this.txtQty);
                }
            }
        }

        /// <summary>
        /// Fetches the user's latest trade of today by server date, passing 1 as the last
        /// retrieveTable argument. It flips the side to enter the opposite order and hands the row
        /// to ViewOrderJournal.inputSameOrder. AcceptChanges marks the flipped row unchanged first.
        /// A side other than buy or sell is passed on unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncCopyLastTrade()
        {
            // copy last trade
            ParameterRow pr = new ParameterRow();
            pr.addParameter("user_code", ClientInfo.CurrentLogonUser);
            pr.addParameter("today", UIMainForm.activeMainForm.serverClock.getServerDate());
            DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInput.GetLastUserTrade", pr, null, 1);
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                // opposite the last order
                if (r["bs_flag"].ToString() == obmeno.order.BSFlag.Buy)
                {
                    r["bs_flag"] = obmeno.order.BSFlag.Sell;
                }
                else if (r["bs_flag"].ToString() == obmeno.order.BSFlag.Sell)
                {
                    r["bs_flag"] = obmeno.order.BSFlag.Buy;
                }
                dt.AcceptChanges();
                ViewOrderJournal.inputSameOrder(this, this.formGroupCode, dt.Rows[0]);
            }
        }

        /// <summary>
        /// Passes true for a quantity update and false for a price update, together with the key
        /// pressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncOrderUpdateLastQty(System.Windows.Forms.Keys a_key)
        {
            ViewOrderJournal.updateLastOrder(true, a_key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncOrderUpdateLastPrice(System.Windows.Forms.Keys a_key)
        {
            ViewOrderJournal.updateLastOrder(false, a_key);
        }

        /// <summary>
        /// Cancel-last and cancel-all share one routine, passing 1 and 0 as its count. Only the
        /// count-0 path asks for confirmation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncOrderCancelLast()
        {
            shortcutFuncOrderCancelAll(1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncOrderCancelAll()
        {
            this.debugOut("cancel all orders shortcut triggered");
            shortcutFuncOrderCancelAll(0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncOrderCancelBuy()
        {
            shortcutFuncOrderCancelBuySell("B");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncOrderCancelSell()
        {
            shortcutFuncOrderCancelBuySell("S");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void shortcutFuncOrderCancelAll(int a_last_count)
        {
            ParameterRow pr = new ParameterRow();
            pr.addParameter("user_code", ClientInfo.CurrentLogonUser);
            DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInputVELTEVEL.GetOSOrder", pr, null, a_last_count);

            if (dt.Rows.Count > 0)
            {
                bool doCalcel = true;
                if (MTSClientInfo.getUserInfoSetting("confirm_cancel_order") && a_last_count <= 0)
                {
                    doCalcel = ClientLib.showConfirm(this, ClientInfo.msg("Msg.CancelAllOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
                if (doCalcel)
                {
                    string error = "";
                    foreach (DataRow r in dt.Rows)
                    {
                        string orderNo = r["order_no"].ToString();
                        try
                        {
                            // cancel order
                            ITradingEngine te = ObjectRepository.getServerService(MTSServiceNames.TradingEngine) as ITradingEngine;

                            OrderCancelInfo info = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
                            info.order_id = r["order_id"].ToString();
                            te.cancelOrder(info);
                        }
                        catch (System.Exception cancelEx)
                        {
                            error += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(cancelEx)) + "\n";
                        }
                    }

                    if (!Library.isEmpty(error))
                    {
                        if (MTSClientInfo.CurrentFeature.IgnoreCancelOrderMessage)
                        {
                            this.debugOut("cancel error : " + error);
                        }
                        else
                        {
                            ClientLib.showError(this, error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same cancel loop for outstanding orders of one side. The confirmation does not
        /// depend on a count, and any flag other than "B" gets the sell message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void shortcutFuncOrderCancelBuySell(string bs_flag)
        {
            ParameterRow pr = new ParameterRow();
            pr.addParameter("user_code", ClientInfo.CurrentLogonUser);
            pr.addParameter("bs_flag", bs_flag);
            DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInputVELTEVEL.GetOSOrderBuySell", pr, null, 0);

            if (dt.Rows.Count > 0)
            {
                bool doCalcel = true;
                if (MTSClientInfo.getUserInfoSetting("confirm_cancel_order"))
                {
                    if (bs_flag == "B")
                    {
                        doCalcel = ClientLib.showConfirm(this, ClientInfo.msg("Msg.CancelAllBuyOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes;
                    }
                    else
                    {
                        doCalcel = ClientLib.showConfirm(this, ClientInfo.msg("Msg.CancelAllSellOrder"), MessageBoxButtons.YesNo) == DialogResult.Yes;
                    }
                    
                }
                if (doCalcel)
                {
                    string error = "";
                    foreach (DataRow r in dt.Rows)
                    {
                        string orderNo = r["order_no"].ToString();
                        try
                        {
                            // cancel order
                            ITradingEngine te = ObjectRepository.getServerService(MTSServiceNames.TradingEngine) as ITradingEngine;

                            OrderCancelInfo info = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
                            info.order_id = r["order_id"].ToString();
                            te.cancelOrder(info);
                        }
                        catch (System.Exception cancelEx)
                        {
                            error += ClientInfo.msg("Error.OrderError", orderNo, ClientLib.getLocalizedExceptionMessage(cancelEx)) + "\n";
                        }
                    }

                    if (!Library.isEmpty(error))
                    {
                        if (MTSClientInfo.CurrentFeature.IgnoreCancelOrderMessage)
                        {
                            this.debugOut("cancel error : " + error);
                        }
                        else
                        {
                            ClientLib.showError(this, error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The hold and release shortcuts act on orders through ViewOrderJournal's static methods,
        /// not on this entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncHoldLastOrder()
        {
            ViewOrderJournal.holdLastOrder();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncHoldAllOrders()
        {
            ViewOrderJournal.holdAllOrders();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncReleaseLastOrder()
        {
            ViewOrderJournal.releaseLastHoldOrder();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncReleaseAllOrders()
        {
            ViewOrderJournal.releaseAllHoldOrders();
        }

        /// <summary>
        /// PerformClick goes through btnSave_Click, so the send runs with the button disabled, as
        /// on a mouse click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncSend()
        {
            this.btnSave.PerformClick();
        }

        /// <summary>
        /// Clears text only in the six input boxes. With focus on a combo, a button or a lock box,
        /// it does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncClearField()
        {
            if (this.ActiveControl == this.txtCacc
                || this.ActiveControl == this.txtProduct
                || this.ActiveControl == this.txtPrice
                || this.ActiveControl == this.txtQty
                || this.ActiveControl == this.txtRef
                || this.ActiveControl == this.txtRef1
                )
            {
                this.ActiveControl.Text = null;
            }
        }

        /// <summary>
        /// Skipped while the quantity is locked. Otherwise it calls changeQty(1), or changeQty(-1)
        /// below, and focuses the box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncQtyUp()
        {
            if (!this.cbLockQty.Checked)
            {
                this.txtQty.changeQty(1);
                ClientLib.setFocus(this, this.txtQty);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncQtyDown()
        {
            if (!this.cbLockQty.Checked)
            {
                this.txtQty.changeQty(-1);
                ClientLib.setFocus(this, this.txtQty);
            }
        }

        /// <summary>
        /// Skipped while the price is locked. Otherwise it calls changePrice(1), or changePrice(-1)
        /// below, and focuses the box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncPriceUp()
        {
            if (!this.cbLockPrice.Checked)
            {
                this.txtPrice.changePrice(1);

                ClientLib.setFocus(this, this.txtPrice);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncPriceDown()
        {
            if (!this.cbLockPrice.Checked)
            {
                this.txtPrice.changePrice(-1);
                ClientLib.setFocus(this, this.txtPrice);
            }
        }

        /// <summary>
        /// The goto shortcuts focus a box and select its text so typing replaces it. The type combo
        /// is only focused.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncGotoClient()
        {
            ClientLib.setFocus(this, this.txtCacc);
            this.txtCacc.SelectAll();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncGotoProduct()
        {
            ClientLib.setFocus(this, this.txtProduct);
            this.txtProduct.SelectAll();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncGotoPrice()
        {
            ClientLib.setFocus(this, this.txtPrice);
            this.txtPrice.SelectAll();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncGotoQty()
        {
            ClientLib.setFocus(this, this.txtQty);
            this.txtQty.SelectAll();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncGotoType()
        {
            ClientLib.setFocus(this, this.txtOrderType);
        }

        /// <summary>
        /// The lock shortcuts flip a lock box only after the active control validates. The box's
        /// CheckedChanged handler then disables or re-enables the input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncLockClient()
        {
            if (this.validateActiveControl())
            {
                this.cbLockCacc.Checked = !this.cbLockCacc.Checked;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncLockProduct()
        {
            if (this.validateActiveControl())
            {
                this.cbLockProduct.Checked = !this.cbLockProduct.Checked;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncLockPrice()
        {
            if (this.validateActiveControl())
            {
                this.cbLockPrice.Checked = !this.cbLockPrice.Checked;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncLockQty()
        {
            if (this.validateActiveControl())
            {
                this.cbLockQty.Checked = !this.cbLockQty.Checked;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncLockType()
        {
            if (this.validateActiveControl())
            {
                this.cbLockType.Checked = !this.cbLockType.Checked;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncLockRef()
        {
            if (this.validateActiveControl())
            {
                this.cbLockRef.Checked = !this.cbLockRef.Checked;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncLockRef1()
        {
            if (this.validateActiveControl())
            {
                this.cbLockRef1.Checked = !this.cbLockRef1.Checked;
            }
        }

        /// <summary>
        /// With the product box active, it shows the pending orders of that product in a dialog, or
        /// of no product when the box holds 0 or nothing. Otherwise it brings this form group's
        /// top-left order journal forward and moves it to its last row. With no journal open,
        /// nothing happens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncOrderEnq()
        {
            if (this.ActiveControl == this.txtProduct)
            {
                string prodId = null;
                if (this.txtProduct.Text != "0" && this.txtProduct.Text != "")
                {
                    // Setting the code again refreshes productInfo before its product_id is read.
                    this.txtProduct.setProductCode(this.txtProduct.Text);
                    prodId = this.txtProduct.productInfo["product_id"].ToString();
                }

                ViewPendingOrdersByProduct vw = new ViewPendingOrdersByProduct();
                UIForm f = UIForm.createDialog(vw);
                vw.setDataTable(prodId, this.shortcutKeys);
                f.ShowDialog(this);
            }
            else
            {
                IList forms = new System.Collections.ArrayList();
                foreach (UIView form in UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(this.formGroupCode, typeof(ViewOrderJournal)))
                {
                    forms.Add(form);
                }

                UIView f = UILib.findLeftTopestView(forms);
                if (f != null && f.FindForm() != null)
                {
                    f.FindForm().Activate();
                }

                ViewOrderJournal j = (ViewOrderJournal)f;
                if (j != null)
                {
                    j.gotoLastRow();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncClearScreen()
        {
            this.resetScreen();
        }

        /// <summary>
        /// Opens the MTS.CaccPosition view as a form for the typed account. An error while setting
        /// the account is reported, and the form is still shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncClientPortfolio()
        {
            ViewClientPositionBase vw = (ViewClientPositionBase)UIMainForm.activeMainForm.getFunctionObject("MTS.CaccPosition");
            UIForm f = UIFunctionForm.createDialog(vw);
            try
            {
                string cacc = this.txtCacc.Text;
                if (!Library.isEmpty(cacc))
                {
                    vw.setClientAcc(cacc);
                }
            }
            catch (System.Exception ex)
            {
                Library.errHandle(this, ex);
            }
            UIMainForm.activeMainForm.showForm(f);
        }

        /// <summary>
        /// Shows the user's account shortcut lookup. Choosing an entry sets the account box;
        /// cancelling leaves it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void shortcutFuncActiveClientList()
        {
            ParameterRow pr = new ParameterRow();
            pr.addParameter("user_code", ClientInfo.CurrentLogonUser);
            pr.addParameter("shortcut_type", "ClientAcc");
            DataRow clientInfo = lib.ui.appform.UIViewLookup.showLookup(this, "CACC_SHORTCUT", pr);
            if (clientInfo != null)
            {
                txtCacc.setClientAccCode(clientInfo["client_acc_code"].ToString());
            }
        }

        /// <summary>
        /// Focus goes to the first empty field as soon as the panel loads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewOrderInput_Load(object sender, System.EventArgs e)
        {
            setFocus();
        }

        /// <summary>
        /// Orders controls top to bottom, then left to right: the higher one wins, and on the same
        /// row the one further left. txtBS at (52, 4) and txtCacc at (212, 4) share y 4, so txtBS
        /// wins. Equal positions return a_control1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Windows.Forms.Control getFirstControl(System.Windows.Forms.Control a_control1, System.Windows.Forms.Control a_control2)
        {
            if (a_control2.Location.Y < a_control1.Location.Y)
            {
                return a_control2;
            }
            else if (a_control2.Location.Y > a_control1.Location.Y)
            {
                return a_control1;
            }
            else if (a_control2.Location.X < a_control1.Location.X)
            {
                return a_control2;
            }
            else
            {
                return a_control1;
            }
        }

        /// <summary>
        /// Reverse of getFirstControl: the lower control wins, then the one further right. txtQty
        /// at (308, 56) beats txtPrice at (212, 56).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Windows.Forms.Control getLastControl(System.Windows.Forms.Control a_control1, System.Windows.Forms.Control a_control2)
        {
            if (a_control2.Location.Y > a_control1.Location.Y)
            {
                return a_control2;
            }
            else if (a_control2.Location.Y < a_control1.Location.Y)
            {
                return a_control1;
            }
            else if (a_control2.Location.X > a_control1.Location.X)
            {
                return a_control2;
            }
            else
            {
                return a_control1;
            }
        }

        /// <summary>
        /// Hidden, disabled and non-tab-stop controls are not candidates. The fixed account box,
        /// which resetValue removes from the tab order, is therefore never chosen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool shouldSetFocus(System.Windows.Forms.Control a_control)
        {
            return a_control.Visible && a_control.Enabled && a_control.TabStop;
        }

        /// <summary>
        /// Focuses the first empty candidate in screen order and returns true. Empty means no text
        /// for side, account, product and type, and a value of 0 for price and quantity. With none
        /// empty, it focuses the last candidate and returns false. getFirstControl and
        /// getLastControl decide the order, so the Hashtable's enumeration order does not matter.
        /// Example: product empty and price 0 — product at y 30 is above price at y 56 and gets
        /// focus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool setFocus()
        {
            if (_focus_control != null)
            {
                ClientLib.setFocus(this, _focus_control);
                return true;
            }

            System.Collections.IDictionary ctrls = new System.Collections.Hashtable();
            if (this.shouldSetFocus(this.txtBS))
            {
                ctrls[this.txtBS] = lib.util.Library.isEmpty(this.txtBS.Text);
            }
            if (this.shouldSetFocus(this.txtCacc))
            {
                ctrls[this.txtCacc] = lib.util.Library.isEmpty(this.txtCacc.Text);
            }
            if (this.shouldSetFocus(this.txtProduct))
            {
                ctrls[this.txtProduct] = lib.util.Library.isEmpty(this.txtProduct.Text);
            }
            if (this.shouldSetFocus(this.txtOrderType))
            {
                ctrls[this.txtOrderType] = lib.util.Library.isEmpty(this.txtOrderType.Text);
            }
            if (this.shouldSetFocus(this.txtPrice))
            {
                ctrls[this.txtPrice] = lib.util.Library.toDecimal(this.txtPrice.Value) == 0;
            }
            if (this.shouldSetFocus(this.txtQty))
            {
                ctrls[this.txtQty] = lib.util.Library.toDecimal(this.txtQty.Value) == 0;
            }
            System.Windows.Forms.Control serve = null;
            System.Windows.Forms.Control lastControl = null;
            foreach (System.Collections.DictionaryEntry entry in ctrls)
            {
                System.Windows.Forms.Control c = (System.Windows.Forms.Control)entry.Key;
                bool needFocus = (bool)entry.Value;
                lastControl = (lastControl == null ? c : this.getLastControl(lastControl, c));
                if (needFocus)
                {
                    serve = (serve == null ? c : this.getFirstControl(serve, c));
                }
            }
            if (serve != null)
            {
                ClientLib.setFocus(this, serve);
                return true;
            }
            else
            {
                // serve last
                ClientLib.setFocus(this, lastControl);
                return false;
            }
        }

        /// <summary>
        /// The keypad divide key also moves focus back. A shortcut key never moves focus, so its
        /// action runs instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool isFocusPreviousKey(System.Windows.Forms.Keys keyData)
        {
            return (base.isFocusPreviousKey(keyData) || keyData == System.Windows.Forms.Keys.Divide)
                && !this.isShortCutKeyPressed(keyData);
        }

        /// <summary>
        /// A shortcut key is never treated as a next-field key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool isFocusNextKey(System.Windows.Forms.Keys keyData)
        {
            return base.isFocusNextKey(keyData) && !this.isShortCutKeyPressed(keyData);
        }

        /// <summary>
        /// The price box stays enabled only when the price is not locked and the order type is not
        /// a no-price type on the product's exchange. sendOrder nulls the price for the same pairs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void txtOrderType_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                //  null price for simple order
                this.txtPrice.Enabled = !cbLockPrice.Checked &&
                    !MTSInfo.isNullPrice(this.txtProduct.exchangeCode, this.txtOrderType.Value == null ? null : this.txtOrderType.Value.ToString());
            }
            catch (System.Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
        }

        /// <summary>
        /// Wired to the clear button: it resets the entry and does not close the screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.resetScreen();
        }

        /// <summary>
        /// Writes the menu action's state, as a decimal, into the price column and commits it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void contextMenuPrice_ActionPerformed(object sender, lib.events.StateEventArgs e)
        {
            DataRow dr = this.currentEditingRow(this.dsOrder.orders);
            dr["price"] = lib.util.Library.toDecimal(e.state);
            this.endCurrentEdit(this.dsOrder.orders);
        }

        /// <summary>
        /// Writes the menu action's state, as a decimal, into the qty column and commits it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void contextMenuQty_ActionPerformed(object sender, lib.events.StateEventArgs e)
        {
            DataRow dr = this.currentEditingRow(this.dsOrder.orders);
            dr["qty"] = lib.util.Library.toDecimal(e.state);
            this.endCurrentEdit(this.dsOrder.orders);
        }

        /// <summary>
        /// Opens the function where the user sets up order shortcuts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnShortcut_Click(object sender, System.EventArgs e)
        {
            UIMainForm.activeMainForm.startFunction("MTS.OrderInputShortcut");
        }

        /// <summary>
        /// Clicking the side label toggles the side: buy becomes sell, and anything else, including
        /// no side, becomes buy. The condition's operators are then reset for the new side without
        /// validation, and the summary is refreshed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblBS_Click(object sender, System.EventArgs e)
        {
            obmeno.order.DSOrders.ordersRow r = this.dsOrder.orders[0];
            string bs = r["bs_flag"].ToString();
            if (bs == obmeno.order.BSFlag.Buy)
            {
                r.bs_flag = obmeno.order.BSFlag.Sell;
            }
            else
            {
                r.bs_flag = obmeno.order.BSFlag.Buy;
            }
            setBSColor(r.bs_flag);
            resetCondition(false);
            this.refreshAdvSettingMsg();
        }

        /// <summary>
        /// A validated account change refreshes the notice icon and the client enquiry screens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void txtCacc_ValidatedValueChanged(object sender, System.EventArgs e)
        {
            this.showPicNotice();
        }

        /// <summary>
        /// Shows the notice icon, with the account's alert_remark as tooltip, when there is a
        /// remark, and hides it otherwise. For any found account it also fills this form group's
        /// client enquiry screens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void showPicNotice()
        {
            DataRow r = txtCacc.findClientInfo();
            if (r == null || Library.isEmpty(r["alert_remark"]))
            {
                this.picNotice.Visible = false;
            }
            else
            {
                this.setToolTip(this.picNotice, r["alert_remark"].ToString());
                this.picNotice.Visible = true;
            }

            if (r != null)
            {
                MTSClientInfo.fillDataToClientEnquiryScreen(this, formGroupCode, r["client_acc_code"].ToString());
            }
        }

        /// <summary>
        /// Gives another control the side's background color. Does nothing unless
        /// change_bs_backcolor is on, the same rule setBSColor uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void forceComponentBGColor(System.Windows.Forms.Control a_control, string a_bs)
        {
            if (MTSClientInfo.getUserInfoSetting("change_bs_backcolor"))
            {
                a_control.BackColor = MTSInfo.getBSFlagBackColor(a_bs);
            }
        }

        /// <summary>
        /// Hook for a subclass to add its own values to the Setting before serialization.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void getMiscSettings(Setting a_setting)
        {
        }

        /// <summary>
        /// Hook called with the Setting read back, after the base fields are restored and before
        /// resetValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void setMiscSettings(Setting a_setting)
        {
        }

        /// <summary>
        /// Serializes the screen to XML. A field value is stored only when it is non-empty and its
        /// lock box is checked or its retain_* setting is on; references are stored only through
        /// their lock boxes. Position, shortcut keys and every lock box state are always stored.
        /// The edit is ended first so the row holds what is shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string getMiscSettings()
        {
            this.endCurrentEdit(this.dsOrder.orders);
            DataRow r = this.currentEditingRow(this.dsOrder.orders);
            Setting setting = new Setting();

            if (!Library.isEmpty(r["bs_flag"]) && (this.cbLockBS.Checked || MTSClientInfo.getUserInfoSetting("retain_bs")))
            {
                setting.bs_flag = r["bs_flag"].ToString();
            }
            if (!Library.isEmpty(this.txtCacc.Text) && (this.cbLockCacc.Checked || MTSClientInfo.getUserInfoSetting("retain_cacc_code")))
            {
                setting.client_acc_code = this.txtCacc.Text;
            }
            if (!Library.isEmpty(r["order_type"]) && (this.cbLockType.Checked || MTSClientInfo.getUserInfoSetting("retain_order_type")))
            {
                setting.order_type = r["order_type"].ToString();
            }
            if (!Library.isEmpty(this.txtProduct.Text) && (this.cbLockProduct.Checked || MTSClientInfo.getUserInfoSetting("retain_product_code")))
            {
                setting.product_code = this.txtProduct.Text;
            }
            // The exchange is saved with the product under the same rule, because resetValue
            // restores a product only when the exchanges match.
            if (!Library.isEmpty(this.txtProduct.exchangeCode))
            {
                if ((this.cbLockProduct.Checked || MTSClientInfo.getUserInfoSetting("retain_product_code")))
                {
                        setting.exchange_code = this.txtProduct.exchangeCode;
                }               
            }
            if (!Library.isEmpty(r["price"]) && (this.cbLockPrice.Checked || MTSClientInfo.getUserInfoSetting("retain_price")))
            {
                setting.price = lib.util.Library.toDecimal(r["price"]);
            }
            if (!Library.isEmpty(r["qty"]) && (this.cbLockQty.Checked || MTSClientInfo.getUserInfoSetting("retain_qty")))
            {
                setting.qty = lib.util.Library.toDecimal(r["qty"]);
            }
            if (!Library.isEmpty(r["reference"]) && this.cbLockRef.Checked)
            {
                setting.reference = r["reference"].ToString();
            }
            if (!Library.isEmpty(r["reference1"]) && this.cbLockRef1.Checked)
            {
                setting.reference1 = r["reference1"].ToString();
            }
            setting.confirmBoxX = this.confirmBoxX;
            setting.confirmBoxY = this.confirmBoxY;
            setting.keySetting = this.shortcutKeys.createSetting();
            setting.lockFieldSetting.lockRef = this.cbLockRef.Checked;
            setting.lockFieldSetting.lockRef1 = this.cbLockRef1.Checked;
            setting.lockFieldSetting.lockBS = this.cbLockBS.Checked;
            setting.lockFieldSetting.lockClientAcc = this.cbLockCacc.Checked;
            setting.lockFieldSetting.lockProduct = this.cbLockProduct.Checked;
            setting.lockFieldSetting.lockOrderType = this.cbLockType.Checked;
            setting.lockFieldSetting.lockPrice = this.cbLockPrice.Checked;
            setting.lockFieldSetting.lockQty = this.cbLockQty.Checked;

            this.getMiscSettings(setting);
            return lib.util.Library.toXml(setting);
        }

        /// <summary>
        /// Reads the XML back into lockInfo, the shortcut keys, the confirmation position and the
        /// lock boxes, then resets the entry so the values appear. When the read gives null, those
        /// stay as they were, but the reset still runs. Setting a lock box raises its
        /// CheckedChanged, which disables, or enables and focuses, its input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void setMiscSettings(string a_setting)
        {
            ViewOrderInput.Setting setting = (ViewOrderInput.Setting)lib.util.Library.readObjectFromXml(a_setting, typeof(ViewOrderInput.Setting), null);
            if (setting != null)
            {
                this.lockInfo.bs_flag = setting.bs_flag;
                this.lockInfo.client_acc_code = setting.client_acc_code;
                this.lockInfo.exchange_code = setting.exchange_code;
                this.lockInfo.product_code = setting.product_code;
                this.lockInfo.order_type = setting.order_type;
                this.lockInfo.price = setting.price;
                this.lockInfo.qty = setting.qty;
                this.lockInfo.reference = setting.reference;
                this.lockInfo.reference1 = setting.reference1;
                this.shortcutKeys.loadSetting(setting.keySetting);
                this.confirmBoxX = setting.confirmBoxX;
                this.confirmBoxY = setting.confirmBoxY;
                this.cbLockRef.Checked = setting.lockFieldSetting.lockRef;
                this.cbLockRef1.Checked = setting.lockFieldSetting.lockRef1;
                this.cbLockBS.Checked = setting.lockFieldSetting.lockBS;
                this.cbLockCacc.Checked = setting.lockFieldSetting.lockClientAcc;
                this.cbLockProduct.Checked = setting.lockFieldSetting.lockProduct;
                this.cbLockType.Checked = setting.lockFieldSetting.lockOrderType;
                this.cbLockPrice.Checked = setting.lockFieldSetting.lockPrice;
                this.cbLockQty.Checked = setting.lockFieldSetting.lockQty;
                this.setMiscSettings(setting);
            }
            this.resetValue();
        }

        /// <summary>
        /// When false, onFormKeyDown does not apply the order shortcut table and its keys do not
        /// count as shortcut keys.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool orderInputShortcutEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _orderInputShortcutEnabled; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _orderInputShortcutEnabled = value; }
        }

        /// <summary>
        /// When false, handleFuncShortcut(KeyEventArgs) ignores all function keys, and
        /// getShortcutKeys switches to this screen's own set.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool funcShortcutEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _funcShortcutEnabled; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _funcShortcutEnabled = value; }
        }

        /// <summary>
        /// Accepts every exchange here; a subclass can narrow it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isExchangeSupported(string a_exchange)
        {
            return true;
        }

        /// <summary>
        /// Accepts every side here; a subclass can narrow it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isBSFlagSupported(string a_bs)
        {
            return true;
        }

        /// <summary>
        /// Returns the global set while function shortcuts are on and this screen's own set
        /// otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected OrderInputShortcutKeys getShortcutKeys()
        {
            OrderInputShortcutKeys ctrlKeys = null;
            if (this.funcShortcutEnabled)
            {
                ctrlKeys = MTSClientInfo.getOrderInputShortcutKeys();
            }
            else
            {
                ctrlKeys = this.shortcutKeys;
            }
            return ctrlKeys;
        }

        /// <summary>
        /// A key counts as a shortcut when the chosen set reports it, except for that set's
        /// OrderUpdate and OrderCancel keys. It also counts, while order shortcuts are on, when its
        /// text equals a table row's key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool isShortCutKeyPressed(System.Windows.Forms.Keys a_key)
        {
            OrderInputShortcutKeys ctrlKeys = this.getShortcutKeys();
            if (ctrlKeys.isShortCutKey(a_key)
                && a_key != ctrlKeys.OrderUpdate
                && a_key != ctrlKeys.OrderCancel)
            {
                return true;
            }
            if (this.orderInputShortcutEnabled)
            {
                foreach (DataRow r in MTSClientInfo.tableOrderInputShortcut.Rows)
                {
                    if (r["shortcut_key_code"].ToString() == a_key.ToString())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Marks the KeyPress handled for a shortcut key, so a shortcut pressed in a text box does
        /// not type its character.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void checkShortcutKeyPressed(System.Windows.Forms.Keys a_key, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (this.isShortCutKeyPressed(a_key))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The amount is refreshed on each change of the price or quantity text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPrice_TextChanged(object sender, System.EventArgs e)
        {
            this.setAmount();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtQty_TextChanged(object sender, System.EventArgs e)
        {
            this.setAmount();
        }

        /// <summary>
        /// Shows price times quantity from the boxes, not the row, rounded to 2 places with
        /// thousands separators: 12.5 and 1000 give "$12,500". For a linked order it also shows the
        /// projected average: exec_qty 2000 and exec_amt 24000 plus 1000 at 12.5 give 36500 / 3000
        /// ≈ 12.1667, which is passed with the side to calcCDOrderAveragePrice. Errors go to
        /// Library.errHandle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void setAmount()
        {
            try
            {
                string buysell = Library.toString(this.txtBS.Value);
                decimal qty = Library.toDecimal(this.txtQty.Value);
                decimal price = Library.toDecimal(this.txtPrice.Value);
                lblAmt.Text = "$" + Library.round(Library.toDecimal(this.txtPrice.Value) *
                                                    Library.toDecimal(this.txtQty.Value), 2).ToString("###,###,##0.##");
                if (this.cdOrderRow != null)
                {
                    // adjust the projected avg price by CD Order criteria
                    decimal execQty = Library.toDecimal(this.cdOrderRow["exec_qty"]);
                    decimal execAmt = Library.toDecimal(this.cdOrderRow["exec_amt"]);
                    decimal projQty = execQty + qty;
                    decimal projAmt = execAmt + price * qty;
                    // A projected quantity of 0 leaves the label as it was, which avoids a
                    // division by zero.
                    if (projQty != 0)
                    {
                        lblAdvSetting.Text = ClientInfo.msg("ViewOrderInput.ProjAvgPrice")
                                              + " : " + MTSInfo.calcCDOrderAveragePrice(buysell, projAmt / projQty, MTSClientInfo.CurrentFeature.CDOrderAvgPriceDecimalPlace).ToString("0.######");
                    }
                }
            }
            catch (System.Exception ex)
            {
                lib.util.Library.errHandle(this, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLockCacc_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lockCheckedChanged(this.txtCacc, this.cbLockCacc);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLockProduct_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lockCheckedChanged(this.txtProduct, this.cbLockProduct);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLockPrice_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lockCheckedChanged(this.txtPrice, this.cbLockPrice);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLockQty_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lockCheckedChanged(this.txtQty, this.cbLockQty);
        }

        /// <summary>
        /// A checked lock disables its input so the locked value is not edited. Unlocking enables
        /// the input and focuses it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void lockCheckedChanged(System.Windows.Forms.Control a_input, System.Windows.Forms.CheckBox a_lock)
        {
            a_input.Enabled = !a_lock.Checked;
            if (a_input.Enabled)
            {
                ClientLib.setFocus(this, a_input);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLockBS_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lockCheckedChanged(this.txtBS, this.cbLockBS);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLockRef_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lockCheckedChanged(this.txtRef, this.cbLockRef);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLockRef1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lockCheckedChanged(this.txtRef1, this.cbLockRef1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLockType_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lockCheckedChanged(this.txtOrderType, this.cbLockType);
        }

        /// <summary>
        /// Input channel for the max quantity queries: TradingStation for webClientAcc, otherwise
        /// the station's configured channel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected string getInputChannel()
        {
            string inputChannel = (txtCacc.clientInfo["client_acc_code"].ToString() == this.webClientAcc ?
                    lib.util.Library.toString(obmeno.order.OrderInputChannel.TradingStation) : MTSClientInfo.getStationOrderInputChannel());
            return inputChannel;
        }

        /// <summary>
        /// Asks the trading engine for the largest buy quantity for the account, channel, product
        /// and the row's current price, and writes it to qty. The pending edit is ended first so
        /// the price on screen is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void btnMaxQty_Click(object sender, System.EventArgs e)
        {
            ITradingEngine te = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

            this.endCurrentEdit(this.dsOrder.orders);
            DataRow dr = this.currentEditingRow(this.dsOrder.orders);
            System.Data.DataRow pr = this.txtProduct.productInfo;
            dr["qty"] = te.getMaxBuyQty(txtCacc.clientInfo["client_acc_id"].ToString(),
                                        this.getInputChannel(),
                                        pr["exchange_code"].ToString(),
                                        pr["product_code"].ToString(),
                                        lib.util.Library.toDecimal(dr["price"]));
            this.endCurrentEdit(this.dsOrder.orders);
        }

        /// <summary>
        /// KeyPress carries a character, not a key, so the last key seen by KeyDown (lastKeyDown)
        /// is checked instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewOrderInput_FormKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.checkShortcutKeyPressed(this.lastKeyDown, e);
        }

        /// <summary>
        /// The same query, limited by an amount the user types. The prompt opens with the last
        /// amount through ref maxByAmt, and nothing is queried unless it returns OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnMaxByAmt_Click(object sender, System.EventArgs e)
        {
            if (UILib.showMessageInput(this, ClientInfo.msg("Amount"), ref this.maxByAmt) == DialogResult.OK)
            {
                ITradingEngine te = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

                this.endCurrentEdit(this.dsOrder.orders);
                DataRow dr = this.currentEditingRow(this.dsOrder.orders);
                System.Data.DataRow pr = this.txtProduct.productInfo;
                dr["qty"] = te.getMaxBuyQty(txtCacc.clientInfo["client_acc_id"].ToString(),
                                            this.getInputChannel(),
                                            pr["exchange_code"].ToString(),
                                            pr["product_code"].ToString(),
                                            lib.util.Library.toDecimal(dr["price"]), this.maxByAmt);
                this.endCurrentEdit(this.dsOrder.orders);
            }
        }

        /// <summary>
        /// When the application setting AutoFillPriceQuoteWhenOrderInputFormActivated is Y,
        /// activating the form points the quote views at this entry's product.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewOrderInput_MdiFormActivate(object sender, EventArgs e)
        {
            try
            {
                if (Library.getApplicationSetting("AutoFillPriceQuoteWhenOrderInputFormActivated") == "Y")
                {
                    this.changeRTQuoteProduct();
                }
            }
            catch (System.Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
        }

        public string enableApprovalWarning
        {
            get { return _enableApprovalWarning; }
            set { _enableApprovalWarning = value; }
        }

        public string approve_reason
        {
            get { return _approve_reason; }
            set { _approve_reason = value; }
        }

        /// <summary>
        /// Setting this moves focus at once. From then on setFocus returns to it even when other
        /// fields are empty; setting null restores the normal search.
        /// </summary>
        public System.Windows.Forms.Control focus_control
        {
            get
            {
                return _focus_control;
            }
            set
            {
                _focus_control = value;
                ClientLib.setFocus(this, _focus_control);
            }
        }

        // The side for an order brought in from another screen (ViewExternalOrderEnquiry): the order's
        // data (orderDataSet), its order id box, and amend mode, in which saving amends that order
        // instead of placing a new one.
        #region external order
        /// <summary>The order brought in; setNDataSetControlRow puts a row of it on the screen.</summary>
        public NDataSource orderDataSet = new NDataSource();

        /// <summary>
        /// The limit prices around the amended order's price, one tick apart, its own price in the middle
        /// (index 3). Choosing one sets the price.
        /// </summary>
        public ComboBox txtLimitPrice = new ComboBox();

        /// <summary>
        /// Read-only order id box placed in the amend panel and handed out by getTxtOrdId.
        /// </summary>
        private lib.ui.control.UITextBox txtOrdId = new lib.ui.control.UITextBox();
        /// <summary>
        /// Add-on Qty box placed in the amend panel and handed out by getCbAddOnQty.
        /// </summary>
        private lib.ui.control.UICheckBox cbAddOnQty = new lib.ui.control.UICheckBox();
        /// <summary>
        /// Built once by showAmendPanel. Non-null means the panel and its handler already exist.
        /// </summary>
        private FlowLayoutPanel panelAmend;
        /// <summary>
        /// The order being amended, set by changeOrderToAmend. amendOrder takes its order_id, and
        /// getDisclosedQty its disclosed_qty.
        /// </summary>
        private DataRow amendOrderRow;

        public lib.ui.control.UITextBox getTxtOrdId()
        {
            return txtOrdId;
        }

        public lib.ui.control.UICheckBox getCbAddOnQty()
        {
            return cbAddOnQty;
        }

        /// <summary>The disclosed quantity of the amended order; 0 when its row has none.</summary>
        public decimal getDisclosedQty()
        {
            // A row from a table without a disclosed_qty column also gives 0.
            if (amendOrderRow == null || !amendOrderRow.Table.Columns.Contains("disclosed_qty"))
            {
                return 0;
            }
            return Library.toDecimal(amendOrderRow["disclosed_qty"]);
        }

        /// <summary>A new order id from the trading system; a_with_channel puts the station's input channel before it.</summary>
        public string generateOrderID(bool a_with_channel)
        {
            return new mts.core.global.FrontEnd().generateOrderId(a_with_channel ? MTSClientInfo.getStationOrderInputChannel() : "");
        }

        /// <summary>Puts the row of the screen's data source of the name (a field, e.g. orderDataSet) on the screen.</summary>
        public void setNDataSetControlRow(string a_name, int a_row)
        {
            // The field is found by name through reflection, public or not, and must hold an
            // NDataSource. a_row indexes the rows of its current table's Global.
            System.Reflection.FieldInfo l_field = GetType().GetField(a_name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            NDataSource l_source = (NDataSource)l_field.GetValue(this);
            setOrderValues(l_source.CurrentTable.Global.Rows[a_row]);
        }

        /// <summary>
        /// Puts the first of the order rows on the screen in amend mode: its account, product and side are
        /// kept, saving amends the order; a_price_list fills txtLimitPrice around its price.
        /// </summary>
        public void changeOrderToAmend(ICollection a_rows, bool a_price_list)
        {
            // Only the first item of a_rows is used. An empty collection leaves amendOrderRow as
            // it was.
            foreach (DataRow l_row in a_rows)
            {
                amendOrderRow = l_row;
                break;
            }
            setOrderValues(amendOrderRow);
            // Account, product and side are disabled, not only read-only, while the order is being
            // amended.
            this.txtCacc.Enabled = false;
            this.txtProduct.Enabled = false;
            this.txtBS.Enabled = false;
            showAmendPanel();

            // The price list is emptied every time. It is refilled with seven prices, for offsets
            // -3 to 3, only when a_price_list is true, the order has a price and the product is
            // found; offset -3 is entry 0.
            txtLimitPrice.Items.Clear();
            DataRow l_pro_row = txtProduct.productInfo;
            if (a_price_list && !amendOrderRow.IsNull("price") && l_pro_row != null)
            {
                decimal l_price = Convert.ToDecimal(amendOrderRow["price"]);
                for (int i = -3; i <= 3; i++)
                {
                    txtLimitPrice.Items.Add(priceChecker.getPrice(Library.toDecimal(l_pro_row["decimal_denom"]), l_pro_row["ps_code"].ToString(), l_pro_row["product_sub_type"].ToString(), l_price, i));
                }
            }
            // Removing before adding keeps exactly one amendOrder subscription, however often
            // amend mode is entered.
            this.SaveBefore -= new CancelEventHandler(amendOrder);
            this.SaveBefore += new CancelEventHandler(amendOrder);
        }

        /// <summary>
        /// Passes the row to setValue. A null price becomes the "not given" price, so
        /// auto_show_price may fetch a market price. A null expiry becomes DateTime.MinValue, which
        /// setValue uses only for GTD. No linked order row is passed, so cacc_order_id is cleared.
        /// </summary>
        private void setOrderValues(DataRow a_row)
        {
            setValue(
                Library.toString(a_row["bs_flag"]), Library.toString(a_row["exchange_code"]), Library.toString(a_row["product_code"]),
                Library.toString(a_row["client_acc_code"]), Library.toString(a_row["order_type"]),
                a_row.IsNull("price") ? Library.toDecimal("-1") : Convert.ToDecimal(a_row["price"]), Library.toDecimal(a_row["qty"]),
                Library.toString(a_row["hold_release_condition"]), null, Library.toString(a_row["order_validity"]),
                a_row.IsNull("order_expiry_date") ? DateTime.MinValue : Convert.ToDateTime(a_row["order_expiry_date"]));
        }

        /// <summary>
        /// Builds the panel once and docks it at the top. The guard also keeps the selection
        /// handler from being attached twice.
        /// </summary>
        private void showAmendPanel()
        {
            if (panelAmend != null)
            {
                return;
            }
            lib.ui.control.UILabel l_label = new lib.ui.control.UILabel();
            l_label.AutoSize = true;
            l_label.Text = "Order ID";
            txtOrdId.ReadOnly = true;
            txtLimitPrice.DropDownStyle = ComboBoxStyle.DropDownList;
            txtLimitPrice.SelectedIndexChanged += new EventHandler(txtLimitPrice_SelectedIndexChanged);
            cbAddOnQty.Text = "Add-on Qty";
            panelAmend = new FlowLayoutPanel();
            panelAmend.AutoSize = true;
            panelAmend.Dock = DockStyle.Top;
            panelAmend.Controls.AddRange(new Control[] { l_label, txtOrdId, txtLimitPrice, cbAddOnQty });
            this.Controls.Add(panelAmend);
        }

        private void txtLimitPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a list price writes it into the price box. The items are the decimals that
            // changeOrderToAmend added.
            if (txtLimitPrice.SelectedItem != null)
            {
                this.txtPrice.Value = (decimal)txtLimitPrice.SelectedItem;
            }
        }

        /// <summary>In amend mode saving sends the screen's price and quantity as an update of the order, not a new order.</summary>
        private void amendOrder(object sender, CancelEventArgs e)
        {
            // Cancel stops sendOrder right after SaveBefore. The field checks have run, but the
            // soft-price check, confirmation dialog, numOfOrders loop and lockInfo update do not.
            // ViewOrderAmend.updateOrder then sends the row's price, quantity, references and
            // condition for the amended order under the station channel.
            e.Cancel = true;
            DSOrders.ordersRow l_row = this.dsOrder.orders[0];
            OrderUpdateInfo l_info = new OrderUpdateInfo(MTSClientInfo.getStationOrderInputChannel());
            l_info.order_id = amendOrderRow["order_id"].ToString();
            l_info.price = Library.toDecimal(l_row["price"]);
            l_info.qty = Library.toDecimal(l_row["qty"]);
            l_info.reference = Library.toNonZeroLengthString(l_row["reference"].ToString());
            l_info.reference1 = Library.toNonZeroLengthString(l_row["reference1"].ToString());
            l_info.hold_release_condition = Library.toNonZeroLengthString(l_row["hold_release_condition"].ToString());
            ViewOrderAmend.updateOrder(this, amendOrderRow, l_info);
        }
        #endregion

        #region setValue with session
        /// <summary>
        /// The form of setValue that also carries the T+1 session and the numerator, which the
        /// variants with those fields override. This screen has neither, so the order is filled as
        /// by the plain setValue.
        /// </summary>
        public virtual void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price,
            decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date, string a_t1_session, decimal a_numerator)
        {
            this.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
        }
        #endregion
    }
}
