/*
 * An order-entry control built on ViewOrderInputVELTEVEL that adds buy and sell buttons, a hold
 * checkbox and a sell-max button to the inherited fields, and moves or hides several inherited
 * controls. Clicking buy or sell, or pressing the configured shortcut keys, sets the order side
 * and then calls sendOrder. The hold checkbox writes hold columns into the current editing row of
 * dsOrder.orders. resetValue reapplies the checkbox state after the base reset, so a new order
 * keeps the hold setting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using lib.ui.control;
using lib.util;
using lib.info;
using lib.client;
using Janus.Windows.GridEX;
using dapfor;
using lib.common;
using obmeno.common;
using mts.client;
using obmeno.ui;
using obmeno.order;
using obmeno.info;
using System.Data.SqlTypes;
using obmeno.control;

namespace obmeno.ui
{
    public class ViewOrderInputVELTEVEL3 : ViewOrderInputVELTEVEL
    {
        protected lib.ui.control.UIButton btnBuy;
        protected lib.ui.control.UIButton btnSell;
        protected UICheckBox cbHold;
        protected lib.ui.control.UIButton btnSellMaxQty;
        private Container components = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewOrderInputVELTEVEL3()
        {
            // Builds the added controls and repositions inherited ones. The button captions set
            // here are overwritten later in initializeUI.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL3));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.btnBuy = new lib.ui.control.UIButton();
            this.btnSell = new lib.ui.control.UIButton();
            this.cbHold = new lib.ui.control.UICheckBox();
            this.btnSellMaxQty = new lib.ui.control.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(4, 108);
            this.lblPrice.Size = new System.Drawing.Size(44, 23);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(4, 132);
            this.lblQty.Size = new System.Drawing.Size(44, 23);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(176, 253);
            this.btnSave.Size = new System.Drawing.Size(12, 17);
            this.btnSave.Visible = false;
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout1;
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
            this.txtProduct.Location = new System.Drawing.Point(68, 56);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(180, 56);
            this.lblBS.Size = new System.Drawing.Size(8, 23);
            this.lblBS.Visible = false;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(52, 108);
            this.txtPrice.Size = new System.Drawing.Size(80, 22);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(52, 132);
            this.txtQty.Size = new System.Drawing.Size(80, 22);
            // 
            // lblCaccName
            // 
            this.lblCaccName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaccName.Location = new System.Drawing.Point(4, 28);
            this.lblCaccName.Size = new System.Drawing.Size(170, 28);
            // 
            // lblProductName
            // 
            this.lblProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProductName.Location = new System.Drawing.Point(4, 80);
            this.lblProductName.Size = new System.Drawing.Size(170, 28);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout2;
            this.txtOrderType.Location = new System.Drawing.Point(52, 180);
            this.txtOrderType.Size = new System.Drawing.Size(108, 22);
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(176, 204);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(176, 4);
            this.lblType.Size = new System.Drawing.Size(16, 23);
            this.lblType.Visible = false;
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(176, 180);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(176, 228);
            // 
            // picNotice
            // 
            this.picNotice.Location = new System.Drawing.Point(180, 8);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(2, 255);
            this.lblAdvSetting.Size = new System.Drawing.Size(168, 23);
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(76, 156);
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.Location = new System.Drawing.Point(152, 108);
            this.btnPriceMinus1.TabIndex = 25;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.Location = new System.Drawing.Point(176, 108);
            this.btnPriceAdd1.TabIndex = 24;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.Location = new System.Drawing.Point(152, 132);
            this.btnQtyMinus1.TabIndex = 23;
            this.btnQtyMinus1.Visible = true;
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.Location = new System.Drawing.Point(176, 132);
            this.btnQtyAdd1.TabIndex = 26;
            this.btnQtyAdd1.Visible = true;
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(174, 255);
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.Location = new System.Drawing.Point(185, 260);
            // 
            // txtRef1
            // 
            this.txtRef1.Location = new System.Drawing.Point(176, 253);
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(174, 255);
            // 
            // txtRef
            // 
            this.txtRef.Location = new System.Drawing.Point(176, 254);
            // 
            // cbLockRef
            // 
            this.cbLockRef.Location = new System.Drawing.Point(177, 256);
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(152, 156);
            this.btnMaxQty.Size = new System.Drawing.Size(48, 23);
            this.btnMaxQty.TabIndex = 57;
            this.btnMaxQty.Visible = true;
            // 
            // cbLockBS
            // 
            this.cbLockBS.Location = new System.Drawing.Point(185, 259);
            // 
            // cbLockQty
            // 
            this.cbLockQty.Location = new System.Drawing.Point(136, 132);
            this.cbLockQty.TabIndex = 45;
            this.cbLockQty.Visible = true;
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.Location = new System.Drawing.Point(136, 108);
            this.cbLockPrice.TabIndex = 44;
            this.cbLockPrice.Visible = true;
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.Location = new System.Drawing.Point(168, 56);
            this.cbLockProduct.TabIndex = 43;
            this.cbLockProduct.Visible = true;
            // 
            // cbLockCacc
            // 
            this.cbLockCacc.Location = new System.Drawing.Point(168, 4);
            this.cbLockCacc.TabIndex = 42;
            this.cbLockCacc.Visible = true;
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(162, 180);
            this.cbLockType.TabIndex = 46;
            this.cbLockType.Visible = true;
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Location = new System.Drawing.Point(174, 255);
            // 
            // btnBuy
            // 
            this.btnBuy.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(136)));
            this.btnBuy.ForeColor = System.Drawing.Color.White;
            this.btnBuy.imageSize = new System.Drawing.Size(24, 24);
            this.btnBuy.Location = new System.Drawing.Point(4, 208);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(82, 44);
            this.btnBuy.TabIndex = 28;
            this.btnBuy.TabStop = false;
            this.btnBuy.Text = "=Lookup.B/S.B";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(136)));
            this.btnSell.ForeColor = System.Drawing.Color.White;
            this.btnSell.imageSize = new System.Drawing.Size(24, 24);
            this.btnSell.Location = new System.Drawing.Point(90, 208);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(82, 44);
            this.btnSell.TabIndex = 30;
            this.btnSell.TabStop = false;
            this.btnSell.Text = "=Lookup.B/S.S";
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // cbHold
            // 
            this.cbHold.dataType = lib.info.DataType.NONE;
            this.cbHold.Location = new System.Drawing.Point(4, 182);
            this.cbHold.Name = "cbHold";
            this.cbHold.Size = new System.Drawing.Size(80, 16);
            this.cbHold.TabIndex = 58;
            this.cbHold.TabStop = false;
            this.cbHold.Text = "=HoldOrder";
            this.cbHold.CheckedChanged += new System.EventHandler(this.cbHold_CheckedChanged);
            // 
            // btnSellMaxQty
            // 
            this.btnSellMaxQty.imageSize = new System.Drawing.Size(24, 24);
            this.btnSellMaxQty.Location = new System.Drawing.Point(3, 156);
            this.btnSellMaxQty.Name = "btnSellMaxQty";
            this.btnSellMaxQty.Size = new System.Drawing.Size(70, 23);
            this.btnSellMaxQty.TabIndex = 126;
            this.btnSellMaxQty.TabStop = false;
            this.btnSellMaxQty.Text = "[Sell][Max]";
            this.btnSellMaxQty.Click += new System.EventHandler(this.btnSellMaxQty_Click);
            // 
            // ViewOrderInputVELTEVEL3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.btnSellMaxQty);
            this.Controls.Add(this.cbHold);
            this.Controls.Add(this.btnSell);
            this.Controls.Add(this.btnBuy);
            this.Name = "ViewOrderInputVELTEVEL3";
            this.Size = new System.Drawing.Size(211, 285);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputVELTEVEL3_FormKeyDown);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.lblRef1, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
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
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.btnBuy, 0);
            this.Controls.SetChildIndex(this.btnSell, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.cbLockCacc, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.cbHold, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.btnSellMaxQty, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        override public void initializeUI()
        {
            base.initializeUI();            
            #region Buy/Sell Button
            // Each button takes the side color from MTSInfo, and its caption gets the configured
            // shortcut key in parentheses, so the user can see which key fires it.
            btnBuy.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
            btnSell.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);
            btnBuy.Text = ClientInfo.msg("Lookup.B/S.B") + "(" + shortcutKeys.Buy + ")";
            btnSell.Text = ClientInfo.msg("Lookup.B/S.S") + "(" + shortcutKeys.Sell + ")";
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void resetValue()
        {
            base.resetValue();
            
            #region New Order
            // Fetches and commits the current row so the base reset is applied before setHoldFlag
            // writes the hold columns from the still-checked or unchecked box.
            currentEditingRow(dsOrder.orders);
            endCurrentEdit(dsOrder.orders);
            setHoldFlag();
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void setBSColor(string l_bs)
        {
            base.setBSColor(l_bs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBuy_Click(object sender, System.EventArgs e)
        {
            // The side must be set before sendOrder, because the order is built from the row that
            // holds it.
            setBSBlag(BSFlag.Buy);
            sendOrder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSell_Click(object sender, System.EventArgs e)
        {
            setBSBlag(BSFlag.Sell);
            sendOrder();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        override public void resetScreen()
        {
            base.resetScreen();
            // Passing null clears the side coloring, and focus then returns to the account field
            // for the next entry.
            setBSColor(null);
            ClientLib.setFocus(this, txtCacc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewOrderInputVELTEVEL3_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys already handled elsewhere are skipped. Setting Handled stops further
            // processing, and PerformClick reuses the same click path as the mouse.
            if (e.Handled == false )
            {
                if( e.KeyData == shortcutKeys.Buy )
                {
                    e.Handled = true;
                    btnBuy.PerformClick();
                }
                else if (e.KeyData == shortcutKeys.Sell)
                {
                    e.Handled = true;
                    btnSell.PerformClick();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setHoldFlag()
        {
            // Checked sets hold_flag to OnHold and the release condition to "HOLD", and disables
            // advanced settings. Unchecked sets both columns to DBNull and re-enables advanced
            // settings. The row is then committed and the advanced-setting message is refreshed to
            // match.
            DataRow dr = currentEditingRow(dsOrder.orders);

            if (cbHold.Checked)
            {
                dr["hold_flag"] = HoldFlag.OnHold;
                dr["hold_release_condition"] = "HOLD";

                btnAdvSetting.Enabled = false;
            }
            else
            {
                dr["hold_flag"] = Convert.DBNull;
                dr["hold_release_condition"] = Convert.DBNull;
                btnAdvSetting.Enabled = true;
            }

            endCurrentEdit(dsOrder.orders);

            refreshAdvSettingMsg();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbHold_CheckedChanged(object sender, System.EventArgs e)
        {
            // Errors are reported through ClientLib.errHandle instead of escaping the event
            // handler.
            try
            {
                setHoldFlag();
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSellMaxQty_Click(object sender, System.EventArgs e)
        {
            // Delegates to the inherited shortcutFuncSellPortfolio with false.
            shortcutFuncSellPortfolio(false);
        }
    }
}
