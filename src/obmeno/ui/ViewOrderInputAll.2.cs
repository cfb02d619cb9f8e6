/*
 * Extends the order-input view with an exchange lookup box and a hidden exchange lock check box,
 * and keeps the product box, the order-type list and the bound orders row in step with the chosen
 * exchange. Picking an exchange clears the product, narrows the order types to that exchange and
 * writes its default order type into the current row. Both setValue and resetValue go through
 * setupExchangeInfo before the other fields are filled. The separate_exchange_product_lock flag
 * decides whether the product lock also restores the exchange or the two locks act independently,
 * and it gates the saving and loading of the exchange lock setting.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using lib.util;
using lib.ui.events;
using lib.ui.control;

using obmeno.control;
using obmeno.info;
using mts.util;

namespace obmeno.ui
{
    public class ViewOrderInputAll : ViewOrderInput
    {
		protected TextBoxExchange txtExchange;
        protected UICheckBox cbLockExchange;
        /// <summary>
        /// When false, cbLockProduct governs the exchange too; when true, cbLockExchange is read
        /// separately. Nothing in this class assigns it, so it stays false unless set elsewhere.
        /// </summary>
        protected bool separate_exchange_product_lock;


        private System.ComponentModel.Container components = null;

		public ViewOrderInputAll()
        {
            InitializeComponent();            
		}

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputAll));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            this.txtExchange = new obmeno.control.TextBoxExchange();
            this.cbLockExchange = new lib.ui.control.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(465, 56);
            this.btnSave.Size = new System.Drawing.Size(67, 26);
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout1;
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(152, 30);
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(252, 30);
            this.lblProductName.Size = new System.Drawing.Size(164, 25);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout2;
            this.txtOrderType.ValueChanged += new System.EventHandler(this.txtOrderType_ValueChanged);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(416, 30);
            this.lblAdvSetting.Size = new System.Drawing.Size(64, 25);
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.CheckedChanged += new System.EventHandler(this.cbLockProduct_CheckedChanged);
            // 
            // txtExchange
            // 
            this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
            this.txtExchange.bindingDataMember = "exchange_code";
            this.txtExchange.bindingDataSource = this.dsOrder.orders;
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout3;
            this.txtExchange.DisplayMember = "";
            this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.txtExchange.Location = new System.Drawing.Point(52, 30);
            this.txtExchange.lookupKey = "TRADING_EXCHANGE";
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(96, 20);
            this.txtExchange.TabIndex = 33;
            this.txtExchange.ValueMember = "";
            this.txtExchange.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.txtExchange_LookupValueChanged);
            // 
            // cbLockExchange
            // 
            this.cbLockExchange.dataType = lib.info.DataType.Bool;
            this.cbLockExchange.Location = new System.Drawing.Point(547, 9);
            this.cbLockExchange.Name = "cbLockExchange";
            this.cbLockExchange.Size = new System.Drawing.Size(15, 14);
            this.cbLockExchange.TabIndex = 68;
            this.cbLockExchange.TabStop = false;
            this.cbLockExchange.Text = "";
            this.cbLockExchange.Visible = false;
            this.cbLockExchange.CheckedChanged += new System.EventHandler(this.cbLockExchange_CheckedChanged);
            // 
            // ViewOrderInputAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.txtExchange);
            this.Controls.Add(this.cbLockExchange);
            this.Name = "ViewOrderInputAll";
            this.Size = new System.Drawing.Size(565, 96);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            this.Controls.SetChildIndex(this.cbLockCacc, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.cbLockExchange, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.lblRef1, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.txtExchange, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The amount label shows only for a valid product whose amount factor is nonzero; a factor
        /// of 0 or an invalid product hides it.
        /// </summary>
        public virtual void txtProduct_Validated(object sender, System.EventArgs e)
        {
            if (txtProduct.isValidProduct())
            {
                Decimal amountfactor = MTSClientInfo.getProductAmountFactor(txtProduct.productInfo["product_id"].ToString());
                lblAmt.Visible = (amountfactor != 0);
            }
            else
                lblAmt.Visible = false;
        }

        protected virtual void setupExchangeInfo(string a_exchange)
        {
            // 將恰當的exchange_code 設定至product combobox
            // 以及拿取適合的Order Type List
            txtProduct.exchangeCode = a_exchange;
            DataTable tbl = txtOrderType.DataSource as DataTable;
            // Single quotes are doubled so a code such as A'B stays one string literal in the
            // filter, and a null exchange becomes an empty-string match.
            tbl.DefaultView.RowFilter = "exchange_code = '" + (a_exchange ?? "").Replace("'", "''") + "'";
            // 將恰當的default order type 顯示
            try
            {
                // Pending edits are committed before the current row is read, so the order_type
                // write lands on that row; the second endCurrentEdit commits it into the table.
                this.endCurrentEdit(this.dsOrder.orders);
                DataRow r = this.currentEditingRow(this.dsOrder.orders);
                string defaultOrderType = MTSClientInfo.getExchangeChannelInfo(a_exchange, MTSClientInfo.getStationOrderInputChannel())["default_order_type"].ToString();
                r["order_type"] = defaultOrderType;
                this.endCurrentEdit(this.dsOrder.orders);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The product is cleared before the exchange is applied, so a product from the previous
        /// exchange is not kept.
        /// </summary>
        private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
            string selectedExchange = this.txtExchange.Text;
            this.txtProduct.clearText();
            this.setupExchangeInfo(selectedExchange);
        }

        public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            if (!Library.isEmpty(a_exchange))
            {
                // The exchange is applied before base.setValue, so the product box and the
                // order-type filter already match it when the base class fills the other fields.
                setupExchangeInfo(a_exchange);

                this.endCurrentEdit(this.dsOrder.orders);
                DataRow r = this.currentEditingRow(this.dsOrder.orders);
                r["exchange_code"] = a_exchange;
                this.endCurrentEdit(this.dsOrder.orders);
            }
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);

            // Loading from an existing order row fixes the exchange; resetValue makes the box
            // editable again.
            if (!Library.isEmpty(a_cacc_order_row))
                this.txtExchange.ReadOnly = true;
        }

        protected override void resetValue()
        {
            base.resetValue();
            txtExchange.ReadOnly = false;
            DataRow r = this.currentEditingRow(this.dsOrder.orders);

            // The view's defaultExchange wins, and the user's default exchange is used only when
            // it is empty.
            string exchange = defaultExchange;
            if (Library.isEmpty(exchange))
                exchange = MTSClientInfo.getUserDefaultExchangeCode();

            if (!Library.isEmpty(exchange))
            {
                r["exchange_code"] = exchange;
                this.setupExchangeInfo(exchange);
            }
            this.endCurrentEdit(this.dsOrder.orders);

            // In combined mode, the product lock or the retain_product_code setting restores both
            // exchange and product from lockInfo, but only when both saved codes are non-empty.
            if (!this.separate_exchange_product_lock)
            {
                if ((this.cbLockProduct.Checked || MTSClientInfo.getUserInfoSetting("retain_product_code")) && (!Library.isEmpty(this.lockInfo.product_code) && !Library.isEmpty(this.lockInfo.exchange_code)))
                {
                    r["exchange_code"] = this.lockInfo.exchange_code;
                    // setupExchangeInfo writes the channel's default order type, which the user's
                    // own exchange default below then replaces.
                    this.setupExchangeInfo(this.lockInfo.exchange_code);   // verify setup again
                    txtProduct.exchangeCode = this.lockInfo.exchange_code;
                    this.setProductCode(this.lockInfo.product_code);

                    // should follow the order type if lock == true;
                    r["order_type"] = MTSClientInfo.getUserExchangeDefaultOrderType(lockInfo.exchange_code);
                }
            }
            else
            {
                // In separate mode, each lock restores only its own field. With just
                // retain_product_code on and neither box checked, the outer test passes but
                // nothing is restored.
                if (this.cbLockProduct.Checked || this.cbLockExchange.Checked || MTSClientInfo.getUserInfoSetting("retain_product_code"))
                {
                    if (!Library.isEmpty(this.lockInfo.product_code) && !Library.isEmpty(this.lockInfo.exchange_code))
                    {
                        if (this.cbLockExchange.Checked)
                        {
                            r["exchange_code"] = this.lockInfo.exchange_code;
                            this.setupExchangeInfo(this.lockInfo.exchange_code);   // verify setup again
                            txtProduct.exchangeCode = this.lockInfo.exchange_code;

                            // should follow the order type if lock == true;
                            r["order_type"] = MTSClientInfo.getUserExchangeDefaultOrderType(lockInfo.exchange_code);
                        }

                        if (this.cbLockProduct.Checked)
                        {
                            this.setProductCode(this.lockInfo.product_code);
                        }
                    }
                }
            }
            this.endCurrentEdit(this.dsOrder.orders);

        }

        protected new virtual void txtOrderType_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Price entry is disabled when the price is locked or the exchange and order type
                // call for no price. A null order type is passed on as null.
                txtPrice.Enabled = (!cbLockPrice.Checked) && !MTSInfo.isNullPrice(txtProduct.exchangeCode, txtOrderType.Value == null ? null :txtOrderType.Value.ToString());
            }
            catch (Exception exc)
            {
                ClientLib.errHandle(this, exc);
            }

        }

        private void cbLockProduct_CheckedChanged(object sender, System.EventArgs e)
        {
            // In separate mode, the product lock leaves the exchange box alone.
            if (this.separate_exchange_product_lock)
                return;

            lockCheckedChanged(this.txtExchange, this.cbLockProduct);
        }

        private void cbLockExchange_CheckedChanged(object sender, System.EventArgs e)
        {
            lockCheckedChanged(this.txtExchange, this.cbLockExchange);
        }

        protected override void getMiscSettings(ViewOrderInput.Setting a_setting)
        {
            if (!separate_exchange_product_lock)
                return;

            // The exchange code is saved only in separate mode, when the exchange lock is checked
            // and the product box has an exchange. The lock flag itself is saved whenever separate
            // mode is on.
            if (!Library.isEmpty(txtProduct.exchangeCode) &&  this.cbLockExchange.Checked)
            {
                a_setting.exchange_code = txtProduct.exchangeCode;
            }
            a_setting.lockFieldSetting.lockExchange = this.cbLockExchange.Checked;
        }

        protected override void setMiscSettings(ViewOrderInput.Setting a_setting)
        {
            // A null setting is ignored, so the exchange lock keeps its current state.
            if (!separate_exchange_product_lock || a_setting == null)
                return;

            this.cbLockExchange.Checked = a_setting.lockFieldSetting.lockExchange;
        }
    }
}
