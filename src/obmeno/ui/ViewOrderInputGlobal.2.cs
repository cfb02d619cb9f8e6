/*
 * An order-entry panel built on ViewOrderInputAll, with separate Buy and Sell buttons and an
 * embedded order-condition panel. A button click or its shortcut key writes the buy/sell flag into
 * the current editing row of dsOrder.orders and then calls sendOrder. sendOrder copies the
 * condition panel's values into that same row before the base class sends it. When the
 * OrderConditionSeperate feature is on, exchange and order-type changes are passed to the
 * condition panel, and product changes always push the product's ps code into it. Orders for
 * exchanges that isLocalMarket matches are rejected before sending unless a feature flag allows
 * them.
 */
namespace obmeno.ui {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using lib.ui.events;
    using lib.ui.control;
    using lib.info;
    using lib.util;
    using lib.exception;
    using obmeno.info;
    using obmeno.order;

    public class ViewOrderInputGlobal : ViewOrderInputAll {
        protected UIButton btnBuy;
        protected UIButton btnSell;
        /// <summary>
        /// Sub-panel whose values are written into the order row by sendOrder and loaded back from
        /// it by setValue.
        /// </summary>
        private ViewOrderInputCondition viewOrderInputCondition;
        protected System.ComponentModel.Container components = null;

        public ViewOrderInputGlobal() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputGlobal));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            this.btnBuy = new lib.ui.control.UIButton();
            this.btnSell = new lib.ui.control.UIButton();
            this.viewOrderInputCondition = new ViewOrderInputCondition();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // txtExchange
            // 
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout1;
            this.txtExchange.Location = new System.Drawing.Point(68, 60);
            this.txtExchange.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.txtExchange_LookupValueChanged);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(4, 132);
            this.lblPrice.Size = new System.Drawing.Size(44, 23);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(4, 156);
            this.lblQty.Size = new System.Drawing.Size(44, 23);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(184, 28);
            this.btnSave.Size = new System.Drawing.Size(16, 24);
            this.btnSave.Visible = false;
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout2;
            this.txtBS.Location = new System.Drawing.Point(192, 56);
            this.txtBS.Size = new System.Drawing.Size(8, 22);
            this.txtBS.Visible = false;
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(4, 4);
            // 
            // txtCacc
            // 
            this.txtCacc.Location = new System.Drawing.Point(68, 4);
            this.txtCacc.Size = new System.Drawing.Size(96, 22);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(4, 56);
            this.lblProduct.Size = new System.Drawing.Size(60, 23);
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(68, 85);
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
            this.txtProduct.LookupValueChanging += new lib.ui.events.LookupValueChangingEventHandler(this.txtProduct_LookupValueChanging);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(180, 56);
            this.lblBS.Size = new System.Drawing.Size(8, 23);
            this.lblBS.Visible = false;
            // 
            // txtPrice
            // 
            this.txtPrice.allowZero = true;
            this.txtPrice.Location = new System.Drawing.Point(52, 132);
            this.txtPrice.Size = new System.Drawing.Size(80, 22);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(52, 156);
            this.txtQty.Size = new System.Drawing.Size(80, 22);
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(4, 28);
            this.lblCaccName.Size = new System.Drawing.Size(180, 28);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(4, 106);
            this.lblProductName.Size = new System.Drawing.Size(180, 24);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout3;
            this.txtOrderType.Location = new System.Drawing.Point(7, 182);
            this.txtOrderType.Size = new System.Drawing.Size(125, 22);
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(183, 29);
            this.btnAdvSetting.Size = new System.Drawing.Size(17, 24);
            this.btnAdvSetting.Visible = false;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(176, 4);
            this.lblType.Size = new System.Drawing.Size(16, 23);
            this.lblType.Visible = false;
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(402, 217);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(402, 244);
            // 
            // picNotice
            // 
            this.picNotice.Location = new System.Drawing.Point(184, 8);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(184, 29);
            this.lblAdvSetting.Size = new System.Drawing.Size(16, 23);
            this.lblAdvSetting.Visible = false;
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(7, 205);
            this.lblAmt.Size = new System.Drawing.Size(125, 23);
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.Location = new System.Drawing.Point(152, 132);
            this.btnPriceMinus1.Visible = true;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.Location = new System.Drawing.Point(176, 132);
            this.btnPriceAdd1.Visible = true;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.Location = new System.Drawing.Point(152, 156);
            this.btnQtyMinus1.Visible = true;
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.Location = new System.Drawing.Point(176, 156);
            this.btnQtyAdd1.Visible = true;
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(218, 242);
            this.lblRef1.Size = new System.Drawing.Size(61, 23);
            this.lblRef1.Visible = true;
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.Location = new System.Drawing.Point(383, 244);
            this.cbLockRef1.Visible = true;
            // 
            // txtRef1
            // 
            this.txtRef1.Location = new System.Drawing.Point(282, 244);
            this.txtRef1.Size = new System.Drawing.Size(95, 22);
            this.txtRef1.Visible = true;
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(218, 218);
            this.lblRef.Size = new System.Drawing.Size(61, 23);
            this.lblRef.Visible = true;
            // 
            // txtRef
            // 
            this.txtRef.Location = new System.Drawing.Point(282, 220);
            this.txtRef.Size = new System.Drawing.Size(95, 22);
            this.txtRef.Visible = true;
            // 
            // cbLockRef
            // 
            this.cbLockRef.Location = new System.Drawing.Point(383, 220);
            this.cbLockRef.Visible = true;
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(152, 182);
            this.btnMaxQty.Size = new System.Drawing.Size(47, 23);
            // 
            // cbLockBS
            // 
            this.cbLockBS.Location = new System.Drawing.Point(184, 26);
            // 
            // cbLockQty
            // 
            this.cbLockQty.Location = new System.Drawing.Point(136, 157);
            this.cbLockQty.Visible = true;
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.Location = new System.Drawing.Point(136, 133);
            this.cbLockPrice.Visible = true;
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.Location = new System.Drawing.Point(166, 60);
            this.cbLockProduct.Visible = true;
            // 
            // cbLockCacc
            // 
            this.cbLockCacc.Location = new System.Drawing.Point(166, 3);
            this.cbLockCacc.Visible = true;
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(136, 187);
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Location = new System.Drawing.Point(182, 29);
            this.btnMaxByAmt.Size = new System.Drawing.Size(17, 23);
            // 
            // btnBuy
            // 
            this.btnBuy.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
            this.btnBuy.ForeColor = System.Drawing.Color.White;
            this.btnBuy.imageSize = new System.Drawing.Size(24, 24);
            this.btnBuy.Location = new System.Drawing.Point(7, 228);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(91, 36);
            this.btnBuy.TabIndex = 28;
            this.btnBuy.TabStop = false;
            this.btnBuy.Text = "=Lookup.B/S.B";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
            this.btnSell.ForeColor = System.Drawing.Color.White;
            this.btnSell.imageSize = new System.Drawing.Size(24, 24);
            this.btnSell.Location = new System.Drawing.Point(124, 228);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(91, 36);
            this.btnSell.TabIndex = 30;
            this.btnSell.TabStop = false;
            this.btnSell.Text = "=Lookup.B/S.S";
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // viewOrderInputCondition
            // 
            this.viewOrderInputCondition.Location = new System.Drawing.Point(200, 2);
            this.viewOrderInputCondition.Name = "viewOrderInputCondition";
            this.viewOrderInputCondition.Size = new System.Drawing.Size(226, 212);
            this.viewOrderInputCondition.TabIndex = 123;
            this.viewOrderInputCondition.TabStop = false;
            this.viewOrderInputCondition.Tag = "";
            this.viewOrderInputCondition.ConditionChanged += new System.EventHandler(this.viewOrderInputCondition_ConditionChanged);
            // 
            // ViewOrderInputGlobal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.viewOrderInputCondition);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnSell);
            this.Name = "ViewOrderInputGlobal";
            this.Size = new System.Drawing.Size(436, 281);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputGlobal1_FormKeyDown);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.lblRef1, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.cbLockCacc, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.btnSell, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.btnBuy, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.viewOrderInputCondition, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.txtExchange, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Runs after the base setup. It colours the two buttons by side and appends each shortcut
        /// key's name in parentheses to the caption; a key of Keys.None leaves the designer
        /// caption.
        /// </summary>
        public override void initializeUI() {
            base.initializeUI();
            btnBuy.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
            btnSell.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);

            if (shortcutKeys.Buy!=Keys.None) {btnBuy.Text = ClientInfo.msg("Lookup.B/S.B") + "(" + shortcutKeys.Buy + ")";}
            if (shortcutKeys.Sell!=Keys.None) {btnSell.Text = ClientInfo.msg("Lookup.B/S.S") + "(" +  shortcutKeys.Sell + ")";}

            if (MTSClientInfo.CurrentFeature.OrderConditionSeperate) {
                string exchange ;
                // A configured defaultExchange wins; only when it is empty is the exchange typed
                // in txtExchange used.
                if (Library.isEmpty(defaultExchange)) {exchange = txtExchange.Text;}
                else {exchange=defaultExchange;}

                debugOut("Passed to order condition :>" + exchange + "<:");
                viewOrderInputCondition.setupOrderCondition(exchange);
            }
        }

        /// <summary>
        /// The flag is committed with endCurrentEdit before sending, so sendOrder reads a row that
        /// already holds Buy.
        /// </summary>
        private void btnBuy_Click(object sender, System.EventArgs e) {
            DataRow editingRow = currentEditingRow(dsOrder.orders);
            editingRow["bs_flag"]=BSFlag.Buy;
            endCurrentEdit(dsOrder.orders);
            sendOrder();
        }

        private void btnSell_Click(object sender, System.EventArgs e) {
            DataRow editingRow = currentEditingRow(dsOrder.orders);
            editingRow["bs_flag"]=BSFlag.Sell;
            endCurrentEdit(dsOrder.orders);
            sendOrder();
        }

        /// <summary>
        /// The condition panel is reset with the rest of the screen, and focus returns to the
        /// account field.
        /// </summary>
        public override void resetScreen() {
            base.resetScreen();
            viewOrderInputCondition.resetValue();
            ClientLib.setFocus(this,txtCacc);
        }

        private void ViewOrderInputGlobal1_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // A key that an earlier handler already handled is ignored here.
            if (e.Handled) {return;}

            // KeyData includes modifier keys, so the press must match the configured shortcut
            // exactly.
            if (e.KeyData==shortcutKeys.Buy) {
                e.Handled = true;
                btnBuy.PerformClick();
            } else if (e.KeyData==shortcutKeys.Sell) {
                e.Handled = true;
                btnSell.PerformClick();
            }
        }
        private void txtExchange_LookupValueChanged(object sender, lib.ui.events.LookupValueChangedEventArgs e) {
            if (MTSClientInfo.CurrentFeature.OrderConditionSeperate) {
                string exchange = txtExchange.Text;
                viewOrderInputCondition.setupOrderCondition(exchange);
            }
        }
        private void debugOut(object a_msg, params object[] a_param) {Library.debugOut(this,a_msg,a_param);}

        /// <summary>
        /// The ps code is refreshed only when both exchange and product are given. The condition
        /// panel is filled from the edited row only when a condition was passed.
        /// </summary>
        public override void setValue (string a_bs, string a_exchange,string a_product_code,string a_client_acc_code,string a_order_type,decimal a_price,decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date) {
            base.setValue(a_bs, a_exchange,a_product_code,a_client_acc_code,a_order_type,a_price,a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
            if (!Library.isEmpty(a_exchange) && !Library.isEmpty(a_product_code)) {
                refreshPSCode();
            }
            if (!Library.isEmpty(a_condition)) {
                viewOrderInputCondition.setValues(currentEditingRow(dsOrder.orders));
            }
        }

        private void refreshPSCode() {
            // When no product info is found, the condition panel keeps its previous ps code.
            DataRow productInfo = txtProduct.findProductInfo();
            if (productInfo!=null) {
                debugOut("set ps code = " + productInfo["ps_code"].ToString());
                viewOrderInputCondition.setPSCode(productInfo["ps_code"].ToString());
            }
        }

        /// <summary>
        /// After the product field validates, the ps code and exchange info follow the product's
        /// exchange code.
        /// </summary>
        private void txtProduct_Validated(object sender, System.EventArgs e) {
            refreshPSCode();
            setupExchangeInfo(txtProduct.exchangeCode);
        }

        protected override void sendOrderBefore(OrderInputInfo a_info) {
            // Throwing here stops the base checks and the send.
            if (!MTSClientInfo.CurrentFeature.AllowLocalMarketOnGlobalOrderInput && isLocalMarket(a_info.exchange_code)) {
                throw new AppException("Error.NotAllowLocalMarket" , new string[]{a_info.exchange_code});
            }
            base.sendOrderBefore(a_info);
        }

        /// <summary>
        /// Exact, case-sensitive match against two codes.
        /// </summary>
        protected virtual bool isLocalMarket(string a_exchange_code) {return a_exchange_code=="VELTEVEL" || a_exchange_code=="HKF";}

        private void viewOrderInputCondition_ConditionChanged(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// The first commit flushes pending edits from bound controls. The condition values are
        /// then saved into the row and committed again, so the base sendOrder sees both.
        /// </summary>
        protected override void sendOrder() {
            endCurrentEdit(dsOrder.orders);
            DataRow orderRow = currentEditingRow(dsOrder.orders);
            viewOrderInputCondition.saveValues(orderRow);
            endCurrentEdit(dsOrder.orders);
            base.sendOrder();
        }

        /// <summary>
        /// Reaches the base colouring that the override below suppresses.
        /// </summary>
        protected void forceSetBSColor(string a_bs) {base.setBSColor(a_bs);}

        /// <summary>
        /// Empty, so base-class calls never recolour this panel.
        /// </summary>
        protected override void setBSColor(string a_bs) {
            //do nothing
        }

        /// <summary>
        /// Throwing during LookupValueChanging rejects a product whose exchange is not supported.
        /// Otherwise the product's exchange code is stored on txtProduct and in the order row, then
        /// committed.
        /// </summary>
        private void txtProduct_LookupValueChanging(object sender, lib.ui.events.LookupValueChangingEventArgs e) {
            endCurrentEdit (dsOrder.orders);
            DataRow orderRow = currentEditingRow(dsOrder.orders);
            string exchange_code = e.selectedRow["exchange_code"].ToString();
            if (!isExchangeSupported(exchange_code)) {
                throw new AppException("Error.InvalidValue" , new string[]{"=Exchange"});
            }
            txtProduct.exchangeCode = exchange_code;
            orderRow["exchange_code"]=txtProduct.exchangeCode;
            endCurrentEdit(dsOrder.orders);
        }

        protected override void txtOrderType_ValueChanged(object sender, EventArgs e) {
            base.txtOrderType_ValueChanged(sender, e);
            // The condition panel is updated only for a non-empty order type.
            if (MTSClientInfo.CurrentFeature.OrderConditionSeperate && !Library.isEmpty(txtOrderType.Value)) {
                viewOrderInputCondition.setupOrderType((string) txtOrderType.Value);
            }
        }
    }
}
