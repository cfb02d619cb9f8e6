/*
 * An order-entry view built on the generic order input, showing separate Buy and Sell buttons, an
 * AO checkbox and a validity sub-view, and hiding several inherited controls. Buy or Sell sets the
 * buy/sell flag and then calls the inherited sendOrder, whose sendOrderBefore hook here picks the
 * order type. The AO checkbox, resetValue and the SaveBefore handler each write into the order
 * rows of dsOrder. Resetting or setting values rebuilds the form title from the product name and
 * code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using lib.info;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.util;

using obmeno.info;
using order = obmeno.order;

namespace obmeno.ui.sp
{
    public class ViewSPOrderEntry : obmeno.ui.ViewOrderInput, IViewSP
    {
        #region private
        private System.ComponentModel.IContainer components = null;
        protected UIButton btnSell;
        protected UIButton btnBuy;
        private UICheckBox cbAO;
        private UIContextMenu contextMenu;
        private MenuItem menuSwitchPQ;
        private UILabel lblAO;
        private ViewSPOrderInputValidity viewValidity;
        private MenuItem menuLineSeparator1;
        private MenuItem menuChooseFG;
        private MenuItem menuChooseBG;
        private MenuItem menuResetColor;
        private MenuItem menuLineSeparator3;
        private MenuItem menuScaleForm;

        public ViewSPOrderEntry()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
            base.initializeUI();

            txtProduct.isUniqueByCode = true;
            txtProduct.fieldValidation = false;

            // Captions come from ClientInfo.msg, replacing the "=Lookup.B/S..." text set in
            // InitializeComponent.
            setButtonsText();
            refreshScreenSetting();
        }

        public override void setMiscSettings(string a_setting)
        {
            base.setMiscSettings(a_setting);
            refreshScreenSetting();
        }

        private void setButtonsText()
        {
            btnBuy.Text = ClientInfo.msg("Lookup.B/S.B");
            btnSell.Text = ClientInfo.msg("Lookup.B/S.S");
        }

        public override void initializeUIForm()
        {
            base.initializeUIForm();

            contextMenu.initializeUI();

            // An existing context menu keeps its entries and gets this view's items merged in,
            // rather than being replaced.
            if (this.ContextMenu == null)
            {
                this.ContextMenu = contextMenu;
            }
            else
            {
                this.ContextMenu.MergeMenu(this.contextMenu);
            }

            // FindForm() is not checked for null here, so the view must already be hosted in a
            // form when this runs.
            this.FindForm().MaximizeBox = false;
            this.FindForm().MinimizeBox = false;
            this.FindForm().FormBorderStyle = FormBorderStyle.Fixed3D;
        }

        private void ViewSPOrderInput_Load(object sender, EventArgs e)
        {

        }

        #region win event



        private void cbAO_CheckedChanged(object sender, EventArgs e)
        {
            // With AO checked the price box is disabled, and lblAO, placed almost over it, is
            // shown in its place.
            txtPrice.Enabled = !cbAO.Checked;

            if (cbAO.Checked)
            {
                // The edit is ended both before and after clearing price, so the cleared value is
                // committed to the row rather than left pending.
                endCurrentEdit(dsOrder.orders);
                currentEditingRow(this.dsOrder.orders)["price"] = DBNull.Value;
                lblAO.Visible = true;
                endCurrentEdit(dsOrder.orders);
            }
            else
            {
                // Unchecking does not restore the cleared price; it only hides the label and
                // re-enables price entry.
                lblAO.Visible = false;
            }
        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                //更新FORM TITTLE 
                if (this.FindForm() != null)
                {
                    // For example, view text "Order", product name "Gold" and code "123" give the
                    // title "Order - Gold(123)".
                    FindForm().Text = this.Text + " - " + this.lblProductName.Text + "(" + this.txtProduct.Text + ")";
                }
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // The side is set before sending, so the outgoing order carries the button that was
            // pressed.
            setBSBlag(order.BSFlag.Buy);
            this.sendOrder();
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            setBSBlag(order.BSFlag.Sell);
            this.sendOrder();
        }

        #endregion

        #region value

        protected override void resetValue()
        {
            base.resetValue();

            DataRow l_row = this.currentEditingRow(dsOrder.orders);

            // After the base reset, only an empty order_type is defaulted to "PL"; any existing
            // value is kept.
            if (Library.isEmpty(l_row["order_type"]))
            {
                l_row["order_type"] = "PL";
            }
            endCurrentEdit(dsOrder.orders);

            // Called directly so the title reflects the product left by the reset.
            txtProduct_Validated(this, EventArgs.Empty);

            // Account and product stay read-only after every reset, so only the remaining fields
            // can be changed here.
            this.txtCacc.ReadOnly = true;
            this.txtProduct.ReadOnly = true;
        }


        public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, System.DateTime a_expiry_date)
        {
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);

            // Refreshes the title for the newly set product.
            txtProduct_Validated(this, EventArgs.Empty);
        }
        #endregion

        #region onsend

        protected override void sendOrderBefore(order.OrderInputInfo a_info)
        {
            base.sendOrderBefore(a_info);

            //訂單類型
            if (this.cbAO.Checked)
            {
                a_info.order_type = "AO";
            }
            else
            {
                a_info.order_type = MTSClientInfo.getUserExchangeDefaultOrderType(a_info.exchange_code);
                if (Library.isEmpty(a_info.order_type))
                {
                    a_info.order_type = "PL";
                }
            }
        }
        #endregion

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Opens a ViewSPPriceQuoteList in a new form shown by the active main form.
            UIView l_view = new ViewSPPriceQuoteList();

            UIMainForm.activeMainForm.showForm(UIForm.createForm(l_view));
        }

        /// <summary>
        /// 刷新屏幕設置
        /// </summary>
        public void refreshScreenSetting()
        {

        }


        #endregion

        protected override void setBSColor(string a_bs)
        {
            // Back colour follows the side; any value other than Buy or Sell changes the colour
            // but leaves both buttons' visibility as it was.
            this.BackColor = MTSInfo.getBSFlagBackColor(a_bs);

            if (a_bs == order.BSFlag.Buy)
            {
                this.btnBuy.Visible = true;
                this.btnSell.Visible = false;
            }
            else if (a_bs == order.BSFlag.Sell)
            {
                this.btnBuy.Visible = false;
                this.btnSell.Visible = true;
            }
        }

        private void ViewSPOrderEntry_SaveBefore(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Copies the validity sub-view's settings into the first order row just before saving;
            // the cancel flag is never set.
            this.viewValidity.setValidity(this.dsOrder.orders[0]);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSPOrderEntry));
            Janus.Windows.GridEX.GridEXLayout txtBS_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout txtOrderType_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.btnSell = new lib.ui.control.UIButton();
            this.btnBuy = new lib.ui.control.UIButton();
            this.cbAO = new lib.ui.control.UICheckBox();
            this.contextMenu = new lib.ui.control.UIContextMenu();
            this.menuSwitchPQ = new System.Windows.Forms.MenuItem();
            this.menuLineSeparator1 = new System.Windows.Forms.MenuItem("-");
            this.menuChooseFG = new System.Windows.Forms.MenuItem();
            this.menuChooseBG = new System.Windows.Forms.MenuItem();
            this.menuResetColor = new System.Windows.Forms.MenuItem();
            this.menuLineSeparator3 = new System.Windows.Forms.MenuItem("-");
            this.menuScaleForm = new System.Windows.Forms.MenuItem();
            this.lblAO = new lib.ui.control.UILabel();
            this.viewValidity = new obmeno.ui.sp.ViewSPOrderInputValidity();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(23, 112);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(27, 162);
            // 
            // btnSave
            // 
            this.btnSave.Visible = false;
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtBS_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtBS.DesignTimeLayout = txtBS_DesignTimeLayout;
            this.txtBS.Location = new System.Drawing.Point(458, 81);
            this.txtBS.Visible = false;
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(25, 6);
            this.lblCacc.Size = new System.Drawing.Size(34, 23);
            this.lblCacc.Text = "=Acc";
            // 
            // txtCacc
            // 
            this.txtCacc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCacc.Location = new System.Drawing.Point(63, 8);
            this.txtCacc.ReadOnly = true;
            this.txtCacc.Size = new System.Drawing.Size(82, 22);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(22, 54);
            this.lblProduct.Size = new System.Drawing.Size(37, 23);
            this.lblProduct.Text = "=Code";
            // 
            // txtProduct
            // 
            this.txtProduct.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProduct.Location = new System.Drawing.Point(63, 52);
            this.txtProduct.ReadOnly = true;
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
            this.txtPrice.Location = new System.Drawing.Point(63, 111);
            this.txtPrice.Size = new System.Drawing.Size(82, 26);
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(63, 160);
            this.txtQty.Size = new System.Drawing.Size(82, 22);
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(25, 31);
            this.lblCaccName.Size = new System.Drawing.Size(181, 20);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(27, 79);
            this.lblProductName.Size = new System.Drawing.Size(179, 23);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtOrderType_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtOrderType.DesignTimeLayout = txtOrderType_DesignTimeLayout;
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
            this.picNotice.Location = new System.Drawing.Point(152, 10);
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
            this.btnPriceMinus1.Location = new System.Drawing.Point(145, 122);
            this.btnPriceMinus1.Size = new System.Drawing.Size(32, 23);
            this.btnPriceMinus1.Text = "▼";
            this.btnPriceMinus1.UseVisualStyleBackColor = false;
            this.btnPriceMinus1.Visible = true;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.BackColor = System.Drawing.SystemColors.Control;
            this.btnPriceAdd1.Location = new System.Drawing.Point(145, 99);
            this.btnPriceAdd1.Size = new System.Drawing.Size(32, 23);
            this.btnPriceAdd1.Text = "▲";
            this.btnPriceAdd1.UseVisualStyleBackColor = false;
            this.btnPriceAdd1.Visible = true;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.BackColor = System.Drawing.SystemColors.Control;
            this.btnQtyMinus1.Location = new System.Drawing.Point(145, 170);
            this.btnQtyMinus1.Size = new System.Drawing.Size(32, 23);
            this.btnQtyMinus1.Text = "▼";
            this.btnQtyMinus1.UseVisualStyleBackColor = false;
            this.btnQtyMinus1.Visible = true;
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.BackColor = System.Drawing.SystemColors.Control;
            this.btnQtyAdd1.Location = new System.Drawing.Point(145, 147);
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
            this.lblRef.Location = new System.Drawing.Point(403, 131);
            this.lblRef.Size = new System.Drawing.Size(53, 23);
            this.lblRef.Text = "[Ref.]1";
            // 
            // txtRef
            // 
            this.txtRef.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(458, 133);
            this.txtRef.Size = new System.Drawing.Size(108, 22);
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(564, 49);
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.AutoSize = false;
            this.cbLockProduct.Location = new System.Drawing.Point(457, 158);
            this.cbLockProduct.Size = new System.Drawing.Size(51, 19);
            this.cbLockProduct.Text = "=Btn.Lock";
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
            this.btnSell.Location = new System.Drawing.Point(108, 272);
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
            this.btnBuy.Location = new System.Drawing.Point(25, 272);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(77, 31);
            this.btnBuy.TabIndex = 130;
            this.btnBuy.TabStop = false;
            this.btnBuy.Text = "=Lookup.B/S.B";
            this.btnBuy.UseVisualStyleBackColor = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // cbAO
            // 
            this.cbAO.AutoSize = false;
            this.cbAO.dataType = lib.info.DataType.Integer;
            this.cbAO.Location = new System.Drawing.Point(32, 138);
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
            this.menuSwitchPQ,
            this.menuLineSeparator1,
            this.menuChooseFG,
            this.menuChooseBG,
            this.menuResetColor,
            this.menuLineSeparator3,
            this.menuScaleForm});
            // 
            // menuSwitchPQ
            // 
            this.menuSwitchPQ.Index = 0;
            this.menuSwitchPQ.Text = "=SP.OrderInput.SwitchPQ";
            // 
            // lblAO
            // 
            this.lblAO.BackColor = System.Drawing.SystemColors.Window;
            this.lblAO.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAO.Location = new System.Drawing.Point(65, 113);
            this.lblAO.Name = "lblAO";
            this.lblAO.Size = new System.Drawing.Size(80, 23);
            this.lblAO.TabIndex = 139;
            this.lblAO.Text = "=ViewOrderInputFutures.AO";
            this.lblAO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAO.Visible = false;
            // 
            // viewValidity
            // 
            this.viewValidity.Location = new System.Drawing.Point(27, 193);
            this.viewValidity.Name = "viewValidity";
            this.viewValidity.Size = new System.Drawing.Size(158, 73);
            this.viewValidity.TabIndex = 140;
            this.viewValidity.Tag = "";
            // 
            // ViewSPOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Controls.Add(this.viewValidity);
            this.Controls.Add(this.lblAO);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnSell);
            this.Controls.Add(this.cbAO);
            this.Name = "ViewSPOrderEntry";
            this.Size = new System.Drawing.Size(217, 325);
            this.Load += new System.EventHandler(this.ViewSPOrderInput_Load);
            this.SaveBefore += new System.ComponentModel.CancelEventHandler(this.ViewSPOrderEntry_SaveBefore);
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
            this.Controls.SetChildIndex(this.cbAO, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnSell, 0);
            this.Controls.SetChildIndex(this.btnBuy, 0);
            this.Controls.SetChildIndex(this.lblAO, 0);
            this.Controls.SetChildIndex(this.viewValidity, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
