/*
 * Order entry view that adds one-click Buy and Sell buttons, an optional price-depth panel, an
 * "AO" checkbox and a condition panel to the shared order input screen. All order data lives in
 * the dsOrder.orders row. Edits are committed with endCurrentEdit before and after fields are
 * written, so bound controls and the row stay in step. Validating the product refreshes the form
 * title and points the depth panel at the product. Before sending, the hold fields are cleared and
 * the order type is chosen. initializeUIForm calls FindForm() without a null check, so it must
 * only run once the view sits on a form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using lib.ui.control;
using obmeno.order;
using lib.ui.form;
using System.Runtime.CompilerServices;
using lib.util;

namespace obmeno.ui.sp
{
    public class ViewSPOrderInput: ViewOrderInput, IViewSP
    {
        #region Init & Clean
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewSPOrderInput()
        {
            InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            // The base setup runs first, so the product box settings and the colour below override
            // whatever it applied.
            base.initializeUI();
            txtProduct.isUniqueByCode = true;
            txtProduct.fieldValidation = false;
            setButtonsText();
            refreshScreenSetting();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setMiscSettings(string a_setting)
        {
            base.setMiscSettings(a_setting);
            // The colour is re-applied after the base call, so the background always ends as
            // SPUtil.UserOrderEntryColor.
            refreshScreenSetting();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setButtonsText()
        {
            // Caption is the message text plus the shortcut in brackets, e.g. "(F5)" when Buy is
            // bound to F5; with Keys.None there is no suffix.
            btnBuy.Text = lib.info.ClientInfo.msg("Lookup.B/S.B") + (shortcutKeys.Buy == Keys.None ? string.Empty : "(" + shortcutKeys.Buy + ")");
            btnSell.Text = lib.info.ClientInfo.msg("Lookup.B/S.S") + (shortcutKeys.Sell == Keys.None ? string.Empty : "(" + shortcutKeys.Sell + ")");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUIForm()
        {
            base.initializeUIForm();
            contextMenu.initializeUI();
            // If the host form already has a context menu, this menu is merged into it instead of
            // replacing it.
            if (ContextMenu == null)
            {
                ContextMenu = contextMenu;
            }
            else
            {
                ContextMenu.MergeMenu(contextMenu);
            }
            // Starts with the depth panel hidden; setPriceDepthVisible subtracts the panel's
            // height (158 in the designer) from the form's height.
            setPriceDepthVisible(false);

            FindForm().MaximizeBox = false;
            FindForm().MinimizeBox = false;
            FindForm().FormBorderStyle = FormBorderStyle.Fixed3D;

            // Gives the condition panel a reference back to this screen, which onAOChanged and
            // setCondition calls rely on.
            viewCondition.setOrderInputScreen(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewSPOrderInput_Load(object sender, EventArgs e)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbAO_CheckedChanged(object sender, EventArgs e)
        {
            txtPrice.Enabled = !cbAO.Checked;
            if (cbAO.Checked)
            {
                // Pending edits are committed, the price is cleared to DBNull, and the row is
                // committed again so the cleared price reaches the bound box that the AO label now
                // covers.
                endCurrentEdit(dsOrder.orders);
                currentEditingRow(dsOrder.orders)["price"] = DBNull.Value;
                lblAO.Visible = true;
                endCurrentEdit(dsOrder.orders);
            }
            else
            {
                lblAO.Visible = false;
            }
            // Tells the condition panel on every toggle, checked or not.
            viewCondition.onAOChanged(cbAO.Checked);
        }

        /// <summary>
        /// Left empty, so the base colouring by side does nothing here; colour comes from
        /// shortcutFuncBuy and shortcutFuncSell instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void setBSColor(string a_bs)
        {
        }
        #endregion

        #region GUI Events & Handlers
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct_Validated(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (FindForm() != null)
                {
                    // Title becomes e.g. "Order - NAME(CODE)" from the view text, product name
                    // label and typed code.
                    FindForm().Text = Text + " - " + lblProductName.Text + "(" + txtProduct.Text + ")";
                }
                setPriceDepthProduct();
            }
            catch (Exception ex)
            {
                // Any failure is reported through errHandle; the finally block always restores the
                // cursor.
                lib.util.ClientLib.errHandle(this, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setPriceDepthProduct()
        {
            // The depth panel is updated only for a known product and only while visible; showing
            // the panel later calls this again.
            DataRow row = txtProduct.findProductInfo();
            if (row != null)
            {
                if (viewQuote.Visible)
                {
                    viewQuote.setProductId(row["product_id"].ToString());
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void menuSwitchPQ_Click(object sender, EventArgs e)
        {
            setPriceDepthVisible(!viewQuote.Visible);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setPriceDepthVisible(bool a_visible)
        {
            viewQuote.Visible = a_visible;
            // Example: a 340x400 form grows to 340x558 when the 158-high panel is shown and
            // returns to 400 when it is hidden.
            Size size = FindForm().Size;
            if (viewQuote.Visible)
            {
                FindForm().Size = new Size(size.Width, size.Height + viewQuote.Size.Height);
            }
            else
            {
                FindForm().Size = new Size(size.Width, size.Height - viewQuote.Size.Height);
            }
            setPriceDepthProduct();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void viewQuote_AutoFill(object sender, AutoFillEventArgs e)
        {
            // Quote clicks fill only exchange, product and price, passing null, -1 and
            // DateTime.MinValue for the other arguments of setValue.
            setValue(null, e.exchange_code, e.product_code, null, null, Library.toDecimal(e.price), -1, null, null, null, DateTime.MinValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBuy_Click(object sender, EventArgs e)
        {
            // The side is set and the order sent in one click; there is no separate confirm step
            // here.
            setBSBlag(BSFlag.Buy);
            sendOrder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSell_Click(object sender, EventArgs e)
        {
            setBSBlag(BSFlag.Sell);
            sendOrder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void resetValue()
        {
            base.resetValue();
            DataRow row = currentEditingRow(dsOrder.orders);
            // An empty order type defaults to "PL"; the row is committed and product validation
            // rerun to refresh the title and depth panel.
            if (Library.isEmpty(row["order_type"]))
            {
                row["order_type"] = "PL";
            }
            endCurrentEdit(dsOrder.orders);
            txtProduct_Validated(this, EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setValue(string a_bs, string a_exchange, string a_product_code, 
            string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, 
            string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
        {
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, 
                a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
            // Re-runs product validation so externally supplied values also update the title and
            // depth panel.
            txtProduct_Validated(this, EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            base.sendOrderBefore(a_info);
            // AO orders go out with type "AO" and price 0; otherwise the user's default type for
            // the exchange is used, falling back to "PL" when empty.
            if (cbAO.Checked)
            {
                a_info.order_type = "AO";
                a_info.price = 0;
            }
            else
            {
                a_info.order_type = obmeno.info.OBMENOClientInfo.getUserExchangeDefaultOrderType(a_info.exchange_code); 
                if (Library.isEmpty(a_info.order_type))
                {
                    a_info.order_type = "PL";
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void sendOrder()
        {
            // The hold flag and hold release condition on the first orders row are nulled before
            // every send, so this screen never sends held orders; it needs at least one row.
            endCurrentEdit(dsOrder.orders);
            DSOrders.ordersRow row = dsOrder.orders[0];
            row.Sethold_flagNull();
            row.Sethold_release_conditionNull();
            endCurrentEdit(dsOrder.orders);
            base.sendOrder();        
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Opens a price quote list as a new form on the active main form.
            UIView view = new ViewSPPriceQuoteList();
            ((lib.ui.appform.UIMainForm)lib.ui.appform.UIMainForm.activeMainForm).
                showForm(lib.ui.form.UIForm.createForm(view));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void shortcutFuncBuy(bool a_move_cursor)
        {
            // The shortcut does not send: it hides Sell, revealing the "[Buy]" unlock label placed
            // at the same spot, and tints price and quantity with the Buy button's colour.
            if (validateActiveControl())
            {
                btnBuy.Visible = true;
                btnSell.Visible = false;

                txtPrice.BackColor = btnBuy.BackColor;
                txtQty.BackColor = btnBuy.BackColor;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void shortcutFuncSell(bool a_move_cursor)
        {
            // Mirror of the Buy shortcut: hides Buy, revealing the label under it, and uses the
            // Sell button's colour.
            if (validateActiveControl())
            {
                btnSell.Visible = true;
                btnBuy.Visible = false;

                txtPrice.BackColor = btnSell.BackColor;
                txtQty.BackColor = btnSell.BackColor;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void resetBS()
        {
            btnSell.Visible = true;
            btnBuy.Visible = true;
            txtPrice.BackColor = SystemColors.Window;
            txtQty.BackColor = SystemColors.Window;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void onFormKeyDown(KeyEventArgs e)
        {
            // Escape is handled here and not passed on; every other key goes to the base handler.
            if (e.KeyData == Keys.Escape)
            {
                resetBS();
            }
            else
            {
                base.onFormKeyDown(e);
            }
        }
        #endregion

        #region Utilities
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void refreshScreenSetting()
        {
            BackColor = SPUtil.UserOrderEntryColor;
        }
        #endregion

        #region Conditions
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewSPOrderInput_SaveBefore(object sender, CancelEventArgs e)
        {
            // Before saving, the condition panel writes its settings into the first orders row.
            viewCondition.setCondition(dsOrder.orders[0]);
        }
        #endregion

        #region Value Setting
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void setPriceLocked(bool a_locked)
        {
            // A locked price also disables the price label.
            cbLockPrice.Checked = a_locked;
            lblPrice.Enabled = !a_locked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void setAO(bool a_enabled)
        {
            // Hiding the checkbox also unchecks it, which through CheckedChanged re-enables the
            // price box and hides the AO label.
            cbAO.Visible = a_enabled;
            if (!cbAO.Visible)
            {
                cbAO.Checked = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void setPrice(decimal a_price)
        {
            // The price is written to the editing row between two commits so the bound price box
            // shows it.
            endCurrentEdit(dsOrder.orders);
            DataRow row = currentEditingRow(dsOrder.orders);
            row["price"] = a_price;
            endCurrentEdit(dsOrder.orders); 
        }
        #endregion

        #region Generated Code
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSPOrderInput));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.btnSell = new lib.ui.control.UIButton();
            this.btnBuy = new lib.ui.control.UIButton();
            this.cbKeepSetting = new lib.ui.control.UICheckBox();
            this.cbInactive = new lib.ui.control.UICheckBox();
            this.viewQuote = new obmeno.ui.sp.ViewSPOrderInputQuote();
            this.cbAO = new lib.ui.control.UICheckBox();
            this.contextMenu = new lib.ui.control.UIContextMenu();
            this.menuSwitchPQ = new System.Windows.Forms.MenuItem();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.lblAO = new lib.ui.control.UILabel();
            this.viewCondition = new obmeno.ui.sp.ViewSPOrderInputCondtion();
            this.cboCondition = new obmeno.ui.sp.SPConditionCombo();
            this.menuLineSeparator1 = new System.Windows.Forms.MenuItem();
            this.menuChooseFG = new System.Windows.Forms.MenuItem();
            this.menuChooseBG = new System.Windows.Forms.MenuItem();
            this.menuResetColor = new System.Windows.Forms.MenuItem();
            this.menuLineSeparator3 = new System.Windows.Forms.MenuItem();
            this.menuScaleForm = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(3, 71);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(7, 121);
            // 
            // btnSave
            // 
            this.btnSave.Visible = false;
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout1;
            this.txtBS.Location = new System.Drawing.Point(458, 81);
            this.txtBS.Visible = false;
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(5, 2);
            this.lblCacc.Size = new System.Drawing.Size(34, 23);
            this.lblCacc.Text = "=Acc";
            // 
            // txtCacc
            // 
            this.txtCacc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCacc.Location = new System.Drawing.Point(43, 4);
            this.txtCacc.Size = new System.Drawing.Size(82, 22);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(2, 44);
            this.lblProduct.Size = new System.Drawing.Size(37, 23);
            this.lblProduct.Text = "=Code";
            // 
            // txtProduct
            // 
            this.txtProduct.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProduct.Location = new System.Drawing.Point(43, 43);
            this.txtProduct.Size = new System.Drawing.Size(75, 22);
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(406, 79);
            this.lblBS.Visible = false;
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(43, 70);
            this.txtPrice.Size = new System.Drawing.Size(82, 26);
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(43, 119);
            this.txtQty.Size = new System.Drawing.Size(82, 22);
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(5, 25);
            this.lblCaccName.Size = new System.Drawing.Size(160, 20);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(350, 25);
            this.lblProductName.Size = new System.Drawing.Size(45, 23);
            this.lblProductName.Visible = false;
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout2;
            this.txtOrderType.Location = new System.Drawing.Point(434, 105);
            this.txtOrderType.Visible = false;
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Visible = false;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(376, 91);
            this.lblType.Visible = false;
            // 
            // btnShortcut
            // 
            this.btnShortcut.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.Visible = false;
            // 
            // picNotice
            // 
            this.picNotice.Location = new System.Drawing.Point(132, 6);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Visible = false;
            // 
            // lblAmt
            // 
            this.lblAmt.Visible = false;
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.BackColor = System.Drawing.SystemColors.Control;
            this.btnPriceMinus1.Location = new System.Drawing.Point(125, 81);
            this.btnPriceMinus1.Size = new System.Drawing.Size(32, 23);
            this.btnPriceMinus1.Text = "▼";
            this.btnPriceMinus1.UseVisualStyleBackColor = false;
            this.btnPriceMinus1.Visible = true;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.BackColor = System.Drawing.SystemColors.Control;
            this.btnPriceAdd1.Location = new System.Drawing.Point(125, 58);
            this.btnPriceAdd1.Size = new System.Drawing.Size(32, 23);
            this.btnPriceAdd1.Text = "▲";
            this.btnPriceAdd1.UseVisualStyleBackColor = false;
            this.btnPriceAdd1.Visible = true;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.BackColor = System.Drawing.SystemColors.Control;
            this.btnQtyMinus1.Location = new System.Drawing.Point(125, 129);
            this.btnQtyMinus1.Size = new System.Drawing.Size(32, 23);
            this.btnQtyMinus1.Text = "▼";
            this.btnQtyMinus1.UseVisualStyleBackColor = false;
            this.btnQtyMinus1.Visible = true;
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.BackColor = System.Drawing.SystemColors.Control;
            this.btnQtyAdd1.Location = new System.Drawing.Point(125, 106);
            this.btnQtyAdd1.Size = new System.Drawing.Size(32, 23);
            this.btnQtyAdd1.Text = "▲";
            this.btnQtyAdd1.UseVisualStyleBackColor = false;
            this.btnQtyAdd1.Visible = true;
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(571, 49);
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(157, 140);
            this.lblRef.Size = new System.Drawing.Size(53, 23);
            this.lblRef.Text = "[Ref.]1";
            this.lblRef.Visible = true;
            // 
            // txtRef
            // 
            this.txtRef.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(212, 142);
            this.txtRef.Size = new System.Drawing.Size(108, 22);
            this.txtRef.Visible = true;
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(564, 49);
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.Location = new System.Drawing.Point(119, 42);
            this.cbLockProduct.Size = new System.Drawing.Size(74, 16);
            this.cbLockProduct.Text = "=Btn.Lock";
            this.cbLockProduct.Visible = true;
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(573, 25);
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Location = new System.Drawing.Point(547, 52);
            // 
            // menuLineSeparator1
            // 
            this.menuLineSeparator1.Visible = false;
            // 
            // menuChooseFG
            // 
            this.menuChooseFG.Visible = false;
            // 
            // menuChooseBG
            // 
            this.menuChooseBG.Visible = false;
            // 
            // menuResetColor
            // 
            this.menuResetColor.Visible = false;
            // 
            // menuLineSeparator3
            // 
            this.menuLineSeparator3.Visible = false;
            // 
            // menuScaleForm
            // 
            this.menuScaleForm.Visible = false;
            // 
            // btnSell
            // 
            this.btnSell.BackColor = System.Drawing.Color.LightPink;
            this.btnSell.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSell.ForeColor = System.Drawing.Color.Maroon;
            this.btnSell.imageSize = new System.Drawing.Size(24, 24);
            this.btnSell.Location = new System.Drawing.Point(88, 155);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(77, 31);
            this.btnSell.TabIndex = 131;
            this.btnSell.TabStop = false;
            this.btnSell.Text = "=Lookup.B/S.S";
            this.btnSell.UseVisualStyleBackColor = false;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.BackColor = System.Drawing.Color.LightBlue;
            this.btnBuy.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuy.ForeColor = System.Drawing.Color.Navy;
            this.btnBuy.imageSize = new System.Drawing.Size(24, 24);
            this.btnBuy.Location = new System.Drawing.Point(5, 155);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(77, 31);
            this.btnBuy.TabIndex = 130;
            this.btnBuy.TabStop = false;
            this.btnBuy.Text = "=Lookup.B/S.B";
            this.btnBuy.UseVisualStyleBackColor = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // cbKeepSetting
            // 
            this.cbKeepSetting.AutoSize = false;
            this.cbKeepSetting.dataType = lib.info.DataType.Char;
            this.cbKeepSetting.Location = new System.Drawing.Point(169, 166);
            this.cbKeepSetting.Name = "cbKeepSetting";
            this.cbKeepSetting.Size = new System.Drawing.Size(90, 24);
            this.cbKeepSetting.TabIndex = 132;
            this.cbKeepSetting.Text = "=SP.KeepSetting";
            this.cbKeepSetting.UseVisualStyleBackColor = true;
            // 
            // cbInactive
            // 
            this.cbInactive.AutoSize = false;
            this.cbInactive.dataType = lib.info.DataType.Char;
            this.cbInactive.Location = new System.Drawing.Point(257, 166);
            this.cbInactive.Name = "cbInactive";
            this.cbInactive.Size = new System.Drawing.Size(75, 24);
            this.cbInactive.TabIndex = 133;
            this.cbInactive.Text = "=SP.Inactive";
            this.cbInactive.UseVisualStyleBackColor = true;
            // 
            // viewQuote
            // 
            this.viewQuote.Location = new System.Drawing.Point(5, 192);
            this.viewQuote.Name = "viewQuote";
            this.viewQuote.Size = new System.Drawing.Size(314, 158);
            this.viewQuote.TabIndex = 134;
            this.viewQuote.Tag = "";
            this.viewQuote.AutoFill += new obmeno.ui.sp.AutoFillEventHandler(this.viewQuote_AutoFill);
            // 
            // cbAO
            // 
            this.cbAO.AutoSize = false;
            this.cbAO.dataType = lib.info.DataType.Char;
            this.cbAO.Location = new System.Drawing.Point(12, 97);
            this.cbAO.Name = "cbAO";
            this.cbAO.Size = new System.Drawing.Size(106, 21);
            this.cbAO.TabIndex = 135;
            this.cbAO.TabStop = false;
            this.cbAO.Text = "=ViewOrderInputFutures.AO";
            this.cbAO.CheckedChanged += new System.EventHandler(this.cbAO_CheckedChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuSwitchPQ});
            // 
            // menuSwitchPQ
            // 
            this.menuSwitchPQ.Index = 0;
            this.menuSwitchPQ.Text = "=SP.OrderInput.SwitchPQ";
            this.menuSwitchPQ.Click += new System.EventHandler(this.menuSwitchPQ_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(88, 155);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(75, 34);
            this.uiLabel1.TabIndex = 136;
            this.uiLabel1.Text = "[SP.EscToUnlock] [Buy]";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(7, 155);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(75, 35);
            this.uiLabel2.TabIndex = 137;
            this.uiLabel2.Text = "[SP.EscToUnlock] [Sell]";
            // 
            // lblAO
            // 
            this.lblAO.BackColor = System.Drawing.SystemColors.Window;
            this.lblAO.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAO.Location = new System.Drawing.Point(45, 72);
            this.lblAO.Name = "lblAO";
            this.lblAO.Size = new System.Drawing.Size(80, 22);
            this.lblAO.TabIndex = 138;
            this.lblAO.Text = "=ViewOrderInputFutures.AO";
            this.lblAO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAO.Visible = false;
            // 
            // viewCondition
            // 
            this.viewCondition.Location = new System.Drawing.Point(171, 0);
            this.viewCondition.Name = "viewCondition";
            this.viewCondition.Size = new System.Drawing.Size(159, 141);
            this.viewCondition.TabIndex = 139;
            this.viewCondition.Tag = "";
            // 
            // cboCondition
            // 
            this.cboCondition.Name = "cboCondition";
            this.cboCondition.Visible = false;
            // 
            // ViewSPOrderInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Controls.Add(this.viewCondition);
            this.Controls.Add(this.lblAO);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnSell);
            this.Controls.Add(this.cbAO);
            this.Controls.Add(this.viewQuote);
            this.Controls.Add(this.cbInactive);
            this.Controls.Add(this.cbKeepSetting);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiLabel2);
            this.Name = "ViewSPOrderInput";
            this.Size = new System.Drawing.Size(333, 361);
            this.Load += new System.EventHandler(this.ViewSPOrderInput_Load);
            this.SaveBefore += new System.ComponentModel.CancelEventHandler(this.ViewSPOrderInput_SaveBefore);
            this.Controls.SetChildIndex(this.uiLabel2, 0);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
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
            this.Controls.SetChildIndex(this.cbKeepSetting, 0);
            this.Controls.SetChildIndex(this.cbInactive, 0);
            this.Controls.SetChildIndex(this.viewQuote, 0);
            this.Controls.SetChildIndex(this.cbAO, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnSell, 0);
            this.Controls.SetChildIndex(this.btnBuy, 0);
            this.Controls.SetChildIndex(this.lblAO, 0);
            this.Controls.SetChildIndex(this.viewCondition, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Controls
        protected System.ComponentModel.IContainer components;
    	protected lib.ui.control.UIButton btnSell;
        protected lib.ui.control.UIButton btnBuy;
        private lib.ui.control.UICheckBox cbKeepSetting;
        /// <summary>
        /// Its height sets how much the form grows or shrinks when the panel is toggled.
        /// </summary>
        private ViewSPOrderInputQuote viewQuote;
        private lib.ui.control.UICheckBox cbAO;
        private UIContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuSwitchPQ;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UILabel lblAO;
        private ViewSPOrderInputCondtion viewCondition;
        /// <summary>
        /// Hidden in the designer; internal so other classes in the assembly can reach it.
        /// </summary>
        internal SPConditionCombo cboCondition;
        private System.Windows.Forms.MenuItem menuLineSeparator1;
        private System.Windows.Forms.MenuItem menuChooseFG;
        private System.Windows.Forms.MenuItem menuChooseBG;
        private System.Windows.Forms.MenuItem menuResetColor;
        private System.Windows.Forms.MenuItem menuLineSeparator3;
        private System.Windows.Forms.MenuItem menuScaleForm;
        internal lib.ui.control.UICheckBox cbInactive;
        #endregion

    }
}
