/*
 * Provides a product-first order entry panel. The user types a product code, and the other order
 * fields appear only after a Buy or Sell shortcut, prefilled with the side and, if the user
 * setting allows, a live price. ViewOrderInputVELTEVEL2_FormKeyDown drives the flow. It resolves
 * the product on Return, calls setScreen for Buy or Sell, and opens a pending-orders dialog. When
 * focus is off the product box, it forwards client and clear-screen shortcuts instead. setEditMode
 * switches between the product-only view and the full order view, and resetScreen returns to the
 * product-only view with the last product restored. OtherSettings is saved as XML through
 * getMiscSettings and setMiscSettings, and bLockCaccChecked carries the account lock state across
 * resets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using lib.util;
using lib.ui.control;
using lib.ui.form;
using obmeno.info;
using obmeno.pricefeed;
using obmeno.ui.control;
using System.Runtime.CompilerServices;


namespace obmeno.ui
{
    public class ViewOrderInputVELTEVEL2 : ViewOrderInputVELTEVEL
    {
        /// <summary>
        /// Per-view options stored as XML in the view's setting record: showOwnOrderOnly feeds the
        /// pending-orders and help dialogs, and lockCacc restores the account lock checkbox.
        /// </summary>
        [Serializable]
        public class OtherSettings
        {
            public bool showOwnOrderOnly = false;
            public bool lockCacc = false;
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Product text remembered on each Return in the product box and written back by
        /// resetScreen, so the next order starts from the same product; it stays null until the
        /// first Return.
        /// </summary>
        string lastProduct=null;

        protected lib.ui.control.UIButton btnShortcutHelp;
        /// <summary>
        /// Mirror of cbLockCacc.Checked, kept current by its CheckedChanged handler and seeded by
        /// setMiscSettings; resetValue writes it back to the checkbox.
        /// </summary>
        private bool bLockCaccChecked = false;


        /// <summary>
        /// Replaced by a new object on each setMiscSettings call, so other code should not keep a
        /// reference to it across a settings load.
        /// </summary>
        protected OtherSettings otherSetting = new OtherSettings();

        #region Constructor

        public ViewOrderInputVELTEVEL2()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            init();
        }

        #endregion
        #region Private Method
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void init()
        {

        }

        #endregion

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            base.initializeUI();

            // This panel runs its own key handling in ViewOrderInputVELTEVEL2_FormKeyDown, so the base
            // order-input and function shortcuts are switched off.
            orderInputShortcutEnabled = false;
            funcShortcutEnabled = false;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override bool isExchangeSupported(string a_exchange)
        {
            // Reports no exchange as supported, whatever code is passed.
            return false;
        }

        #region Dispose

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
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

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: every order field except the product label and box starts hidden, and
        /// most carry the ORDER_INPUT tag that setEditMode passes when it shows them. The product
        /// KeyDown, lock checkbox, help button and FormKeyDown handlers are wired here.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL2));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.btnShortcutHelp = new lib.ui.control.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(168, 4);
            this.lblPrice.Size = new System.Drawing.Size(44, 23);
            this.lblPrice.Tag = "ORDER_INPUT";
            this.lblPrice.Visible = false;
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(268, 4);
            this.lblQty.Tag = "ORDER_INPUT";
            this.lblQty.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(380, 28);
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.Tag = "ORDER_INPUT";
            this.btnSave.Visible = false;
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout1;
            this.txtBS.Location = new System.Drawing.Point(384, 28);
            this.txtBS.Size = new System.Drawing.Size(20, 20);
            this.txtBS.Visible = false;
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(0, 28);
            this.lblCacc.Size = new System.Drawing.Size(58, 23);
            this.lblCacc.Tag = "ORDER_INPUT";
            this.lblCacc.Visible = false;
            // 
            // txtCacc
            // 
            this.txtCacc.Location = new System.Drawing.Point(60, 28);
            this.txtCacc.Tag = "ORDER_INPUT";
            this.txtCacc.Visible = false;
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(0, 4);
            this.lblProduct.Size = new System.Drawing.Size(58, 23);
            // 
            // txtProduct
            // 
            this.txtProduct.AcceptsReturn = true;
            this.txtProduct.activeOnly = false;
            this.txtProduct.CausesValidation = false;
            this.txtProduct.Location = new System.Drawing.Point(60, 4);
            this.txtProduct.Size = new System.Drawing.Size(56, 20);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(120, 4);
            this.lblBS.Size = new System.Drawing.Size(44, 23);
            this.lblBS.Tag = "ORDER_INPUT";
            this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBS.Visible = false;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(212, 4);
            this.txtPrice.Tag = "ORDER_INPUT";
            this.txtPrice.Visible = false;
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(304, 4);
            this.txtQty.Tag = "ORDER_INPUT";
            this.txtQty.Visible = false;
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(388, 28);
            this.lblCaccName.Size = new System.Drawing.Size(20, 23);
            this.lblCaccName.Visible = false;
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(380, 28);
            this.lblProductName.Size = new System.Drawing.Size(20, 23);
            this.lblProductName.Visible = false;
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout2;
            this.txtOrderType.Location = new System.Drawing.Point(235, 28);
            this.txtOrderType.Size = new System.Drawing.Size(121, 20);
            this.txtOrderType.Tag = "ORDER_INPUT";
            this.txtOrderType.Visible = false;
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(384, 28);
            this.btnAdvSetting.Visible = false;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(185, 28);
            this.lblType.Size = new System.Drawing.Size(44, 23);
            this.lblType.Tag = "ORDER_INPUT";
            this.lblType.Visible = false;
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(384, 28);
            this.btnShortcut.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(380, 28);
            this.btnClear.Visible = false;
            // 
            // picNotice
            // 
            this.picNotice.Location = new System.Drawing.Point(170, 33);
            this.picNotice.Tag = "ORDER_INPUT";
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(384, 28);
            this.lblAdvSetting.Size = new System.Drawing.Size(16, 23);
            this.lblAdvSetting.Visible = false;
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(380, 4);
            this.lblAmt.Tag = "ORDER_INPUT";
            this.lblAmt.Visible = false;
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.Location = new System.Drawing.Point(404, 53);
            this.btnPriceMinus1.Visible = false;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.Location = new System.Drawing.Point(404, 54);
            this.btnPriceAdd1.Visible = false;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.Location = new System.Drawing.Point(404, 53);
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.Location = new System.Drawing.Point(404, 54);
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(402, 55);
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.Location = new System.Drawing.Point(413, 60);
            // 
            // txtRef1
            // 
            this.txtRef1.Location = new System.Drawing.Point(404, 53);
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(0, 48);
            this.lblRef.Size = new System.Drawing.Size(58, 23);
            this.lblRef.Tag = "ORDER_INPUT";
            // 
            // txtRef
            // 
            this.txtRef.bindingDataSource = this.dsOrder.orders;
            this.txtRef.Location = new System.Drawing.Point(60, 52);
            this.txtRef.Size = new System.Drawing.Size(296, 20);
            this.txtRef.TabIndex = 55;
            this.txtRef.Tag = "ORDER_INPUT";
            // 
            // cbLockRef
            // 
            this.cbLockRef.Location = new System.Drawing.Point(360, 57);
            this.cbLockRef.TabIndex = 57;
            this.cbLockRef.Tag = "ORDER_INPUT";
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(404, 55);
            // 
            // cbLockBS
            // 
            this.cbLockBS.Location = new System.Drawing.Point(413, 59);
            // 
            // cbLockQty
            // 
            this.cbLockQty.Location = new System.Drawing.Point(405, 57);
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.Location = new System.Drawing.Point(413, 59);
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.Location = new System.Drawing.Point(413, 59);
            // 
            // cbLockCacc
            // 
            this.cbLockCacc.Location = new System.Drawing.Point(151, 33);
            this.cbLockCacc.TabIndex = 59;
            this.cbLockCacc.Tag = "ORDER_INPUT";
            this.cbLockCacc.CheckedChanged += new System.EventHandler(this.cbLockCacc_CheckedChanged);
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(360, 33);
            this.cbLockType.TabIndex = 58;
            this.cbLockType.Tag = "ORDER_INPUT";
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Location = new System.Drawing.Point(402, 55);
            // 
            // btnShortcutHelp
            // 
            this.btnShortcutHelp.imageName = "question.ico";
            this.btnShortcutHelp.imageSize = new System.Drawing.Size(16, 16);
            this.btnShortcutHelp.Location = new System.Drawing.Point(456, 4);
            this.btnShortcutHelp.Name = "btnShortcutHelp";
            this.btnShortcutHelp.Size = new System.Drawing.Size(24, 24);
            this.btnShortcutHelp.TabIndex = 23;
            this.btnShortcutHelp.TabStop = false;
            this.btnShortcutHelp.Text = "";
            this.btnShortcutHelp.toolTipText = "=Btn.Help";
            this.btnShortcutHelp.Click += new System.EventHandler(this.btnShortcutHelp_Click);
            // 
            // ViewOrderInputVELTEVEL2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnShortcutHelp);
            this.Name = "ViewOrderInputVELTEVEL2";
            this.Size = new System.Drawing.Size(492, 84);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputVELTEVEL2_FormKeyDown);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.lblRef1, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.btnShortcutHelp, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.cbLockCacc, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Event Handler
      
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
        #endregion
        #region Private Method

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void setScreen(string a_bs, decimal a_price)
        {
            // Resolves the typed code again so productInfo matches the box even if Return was
            // never pressed; the price and quantity boxes then take their price step code and lot
            // size from it.
            txtProduct.setProductCode(txtProduct.Text);
            string l_productId = txtProduct.productInfo["product_id"].ToString();
            txtPrice.psCode = txtProduct.productInfo["ps_code"].ToString();
            txtQty.lotSize = Library.toDecimal(txtProduct.productInfo["lot_size"]);

            // Pending edits are ended before the row is written directly; the code reads row 0, so
            // dsOrder.orders must already hold a row.
            base.endCurrentEdit(dsOrder.orders);
            obmeno.order.DSOrders.ordersRow l_row = dsOrder.orders[0];
            l_row.bs_flag = a_bs;
            l_row.price = a_price;
            // AcceptChanges makes the prefilled side and price the unchanged baseline of the row.
            dsOrder.AcceptChanges();

            setEditMode(true);
            setBSColor(a_bs);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void setEditMode(bool a_edit)
        {
            // Shows or hides the controls under the ORDER_INPUT tag; the product box is enabled
            // only in the product-only view, so the product cannot change mid-order.
            Library.setControlsVisible(this, "ORDER_INPUT", a_edit);

            txtProduct.Enabled = !a_edit;
            showPicNotice();
            // Hidden after showPicNotice runs, so the notice picture never stays visible in the
            // product-only view.
            if (!a_edit)
                picNotice.Visible = false;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void resetScreen()
        {
            base.resetScreen();

            // After the base reset, drops back to the product-only view, clears the side
            // colouring, and puts the last product back, selected and focused, ready for the next
            // Buy or Sell key.
            setEditMode(false);
            setBSColor(null);
            txtProduct.Text = this.lastProduct;
            txtProduct.SelectAll();
            ClientLib.setFocus(this, txtProduct);

        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void resetValue()
        {
            base.resetValue();
            base.currentEditingRow(dsOrder.orders);
            base.endCurrentEdit(dsOrder.orders);

            // Restores the account lock checkbox from the mirror after the base reset; setting it
            // fires cbLockCacc_CheckedChanged, which writes the same value back.
            cbLockCacc.Checked = bLockCaccChecked;

            // An enabled product box means the product-only view, where the notice picture stays
            // hidden.
            if(txtProduct.Enabled)
                picNotice.Visible = false;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private decimal getPrice(string a_bs, string a_exchange, string a_product_code)
        {
            // Example: with auto_show_price on, Buy gets the effective ask and Sell the effective
            // bid from the feed for the formatted product code; any other side, or the setting
            // off, yields 0.
            if (MTSClientInfo.getUserInfoSetting("auto_show_price"))
            {
                PriceFeedData l_pfData = MTSClientInfo.getPriceFeedData(a_exchange, MTSInfo.formatProductCode(a_exchange, a_product_code));
                if (a_bs == obmeno.order.BSFlag.Buy)
                {
                    return l_pfData.getEffectiveAsk();
                }
                else if (a_bs == obmeno.order.BSFlag.Sell)
                {
                    return l_pfData.getEffectiveBid();
                }
                return 0;
            }
            else
                return 0;
        }

        #endregion
              




        #region Overrided Method

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ViewOrderInputVELTEVEL2_FormKeyDown(object sender, KeyEventArgs e)
        {
            {
                // Keys already handled elsewhere skip this panel's shortcuts but still reach the
                // callback at the end.
                if (!e.Handled)
                {

                    if (this.ActiveControl == this.txtProduct)
                    {
                        try
                        {
                            if (!e.Handled)
                            {

                                if (e.KeyData == Keys.Return)
                                {
                                    e.Handled = true;
                                    // A product text of "0" skips the lookup and the quote change,
                                    // yet lastProduct is still updated below.
                                    if (this.txtProduct.Text != "0")
                                    {
                                        this.txtProduct.setProductCode(this.txtProduct.Text);
                                        changeRTQuoteProduct();
                                    }
                                   
                                    this.lastProduct = this.txtProduct.Text;
                                }
                                else if (e.KeyData == shortcutKeys.Buy)
                                {
                                    e.Handled = true;                                   
                                    // The price comes from getPrice, so it is 0 unless
                                    // auto_show_price is on.
                                    setScreen(obmeno.order.BSFlag.Buy, getPrice(obmeno.order.BSFlag.Buy, this.txtProduct.exchangeCode, this.txtProduct.Text));
                                   
                                }
                                else if (e.KeyData == shortcutKeys.Sell)
                                {
                                    e.Handled = true;
                                    setScreen(obmeno.order.BSFlag.Sell, getPrice(obmeno.order.BSFlag.Sell, this.txtProduct.exchangeCode, this.txtProduct.Text));
                                   
                                }
                                else if (e.KeyData == shortcutKeys.OrderEnq)
                                {
                                    e.Handled = true;

                                    // productId stays null when the text is "0", and the dialog
                                    // then receives null.
                                    string l_productId = null;
                                    if (this.txtProduct.Text != "0")
                                    {
                                        this.txtProduct.setProductCode(this.txtProduct.Text);
                                        l_productId = txtProduct.productInfo["product_id"].ToString();
                                    }

                                    ViewPendingOrdersByProduct l_view = new ViewPendingOrdersByProduct();
                                    // The own-orders flag is set before setDataTable loads the
                                    // rows.
                                    l_view.showOwnOrderOnly = otherSetting.showOwnOrderOnly;
                                    UIForm l_form = UIForm.createDialog(l_view);
                                    l_view.setDataTable(l_productId,shortcutKeys);                                    

                                    l_form.ShowDialog(this);                                   
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            // Errors from the lookup or the dialog are reported here rather than
                            // thrown out of the key handler.
                            ClientLib.errHandle(this, exp);
                        }
                        finally
                        {
                            // Selects the product text after any handled key, even after an error,
                            // so the next typed code replaces it.
                            if (e.Handled)
                                txtProduct.SelectAll();
                        }
                    }
                    else
                    {

                        // Outside the product box, this panel handles only these three shortcuts.
                        if (e.KeyData == shortcutKeys.ActiveClientList)
                        {
                            e.Handled = true;
                            shortcutFuncActiveClientList();
                        }
                        else if (e.KeyData == shortcutKeys.ClientPortfolio)
                        {
                            e.Handled = true;
                            shortcutFuncClientPortfolio();
                        }
                        else if (e.KeyData == shortcutKeys.ClearScreen)
                        {
                            e.Handled = true;
                            shortcutFuncClearScreen();
                        }
                    }


                }

                //send event through
                if (formKeyDownCallback != null)
                    formKeyDownCallback(sender, e);

            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void sendOrderBefore( obmeno.order.OrderInputInfo a_info)
        {
       
        }
        


        #endregion

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void btnShortcutHelp_Click(object sender, EventArgs e)
        {
            showShortCut();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void showShortCut()
        {
            ViewOrderInputVELTEVEL2Help l_help = new ViewOrderInputVELTEVEL2Help();
            l_help.showOwnOrderOnly = otherSetting.showOwnOrderOnly;
            l_help.setShortcutKeys(this.shortcutKeys);
            l_help.ShowDialog(this);
            // The help dialog may change showOwnOrderOnly; the value is copied back after the
            // modal dialog closes, so later pending-order lookups use it.
            otherSetting.showOwnOrderOnly = l_help.showOwnOrderOnly;
        }        

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void getMiscSettings(ViewOrderInput.Setting a_setting)
        {
            // Copies the live checkbox state before serializing, so the saved XML matches what is
            // on screen.
            otherSetting.lockCacc = cbLockCacc.Checked;
            a_setting.other_setting = Library.toXml(otherSetting);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void setMiscSettings(ViewOrderInput.Setting a_setting)
        {
            // The current otherSetting object is passed along with the XML, and the result
            // replaces it; the lock value reaches the checkbox only at the next resetValue.
            otherSetting = (OtherSettings)Library.readObjectFromXml(a_setting.other_setting, typeof(OtherSettings), otherSetting);
            bLockCaccChecked = otherSetting.lockCacc;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void cbLockCacc_CheckedChanged(object sender, EventArgs e)
        {
            bLockCaccChecked = cbLockCacc.Checked;
        }
               
        /// <summary>
        /// Hook run at the end of every FormKeyDown, handled or not, with the same sender and
        /// arguments; null means nothing is forwarded.
        /// </summary>
        protected delegate void FormKeyDownCallback(object sender, System.Windows.Forms.KeyEventArgs e);
        private FormKeyDownCallback _formKeyDownCallback;
        protected FormKeyDownCallback formKeyDownCallback
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _formKeyDownCallback; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { _formKeyDownCallback = value; }
        }

    }
}
