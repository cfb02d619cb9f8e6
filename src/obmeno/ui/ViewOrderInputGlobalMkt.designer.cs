using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using lib.client;
using lib.exception;
using lib.util;
using lib.core;
using lib.service;
using lib.ui;
using lib.ui.control;
using lib.common;

using obmeno.order;
using obmeno.control;
using obmeno.pricefeed;
using obmeno.ui;

namespace obmeno.ui
{
    partial class ViewOrderInputGlobalMkt
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputGlobalMkt));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout5 = new Janus.Windows.GridEX.GridEXLayout();
            this.btnSpreadAdd1 = new lib.ui.control.UIButton();
            this.btnSpreadMinus1 = new lib.ui.control.UIButton();
            this.btnBuy = new lib.ui.control.UIButton();
            this.btnSell = new lib.ui.control.UIButton();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.txtSpread = new lib.ui.control.UINumericTextBox();
            this.uiLabel9 = new lib.ui.control.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // txtExchange
            // 
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout4;
            this.txtExchange.Location = new System.Drawing.Point(68, 55);
            this.txtExchange.Size = new System.Drawing.Size(80, 22);
            //
            // lblPrice
            //
            this.lblPrice.Location = new System.Drawing.Point(245, 5);
            this.lblPrice.Size = new System.Drawing.Size(21, 23);
            this.lblPrice.Visible = false;
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(6, 129);
            this.lblQty.Size = new System.Drawing.Size(58, 23);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(249, 5);
            this.btnSave.Size = new System.Drawing.Size(13, 19);
            this.btnSave.Visible = false;
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout5.LayoutString = resources.GetString("gridEXLayout5.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout5;
            this.txtBS.Location = new System.Drawing.Point(249, 8);
            this.txtBS.Size = new System.Drawing.Size(11, 22);
            this.txtBS.Visible = false;
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(4, 4);
            // 
            // txtCacc
            // 
            this.txtCacc.Location = new System.Drawing.Point(68, 4);
            this.txtCacc.Size = new System.Drawing.Size(100, 22);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(4, 51);
            this.lblProduct.Size = new System.Drawing.Size(60, 23);
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(152, 55);
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(245, 3);
            this.lblBS.Size = new System.Drawing.Size(21, 23);
            this.lblBS.Visible = false;
            // 
            // txtPrice
            // 
            this.txtPrice.btnPriceDown = this.btnSpreadMinus1;
            this.txtPrice.btnPriceUp = this.btnSpreadAdd1;
            this.txtPrice.Location = new System.Drawing.Point(247, 4);
            this.txtPrice.Size = new System.Drawing.Size(19, 22);
            this.txtPrice.Visible = false;
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(68, 131);
            this.txtQty.Size = new System.Drawing.Size(80, 22);
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(4, 28);
            this.lblCaccName.Size = new System.Drawing.Size(262, 24);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(6, 78);
            this.lblProductName.Size = new System.Drawing.Size(260, 24);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout6.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout1;
            this.txtOrderType.Location = new System.Drawing.Point(245, 4);
            this.txtOrderType.Size = new System.Drawing.Size(21, 22);
            this.txtOrderType.Visible = false;
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(242, 174);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(247, 6);
            this.lblType.Size = new System.Drawing.Size(13, 11);
            this.lblType.Visible = false;
            // 
            // btnShortcut
            //
            this.btnShortcut.Location = new System.Drawing.Point(242, 148);
            //
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(242, 200);
            // 
            // picNotice
            // 
            this.picNotice.Location = new System.Drawing.Point(192, 4);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(247, 8);
            this.lblAdvSetting.Size = new System.Drawing.Size(13, 10);
            this.lblAdvSetting.Visible = false;
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(70, 152);
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.Location = new System.Drawing.Point(245, 2);
            this.btnPriceMinus1.Size = new System.Drawing.Size(16, 11);
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.Location = new System.Drawing.Point(245, 3);
            this.btnPriceAdd1.Size = new System.Drawing.Size(16, 10);
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.Location = new System.Drawing.Point(168, 131);
            this.btnQtyMinus1.TabIndex = 23;
            this.btnQtyMinus1.Visible = true;
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.Location = new System.Drawing.Point(192, 131);
            this.btnQtyAdd1.TabIndex = 26;
            this.btnQtyAdd1.Visible = true;
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(246, 8);
            this.lblRef1.Size = new System.Drawing.Size(13, 23);
            this.lblRef1.TabIndex = 59;
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.Location = new System.Drawing.Point(249, 8);
            this.cbLockRef1.TabIndex = 60;
            // 
            // txtRef1
            // 
            this.txtRef1.bindingDataSource = this.dsOrder.orders;
            this.txtRef1.Location = new System.Drawing.Point(249, 8);
            this.txtRef1.Size = new System.Drawing.Size(13, 22);
            this.txtRef1.TabIndex = 58;
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(246, 8);
            this.lblRef.Size = new System.Drawing.Size(13, 23);
            this.lblRef.TabIndex = 52;
            // 
            // txtRef
            // 
            this.txtRef.bindingDataSource = this.dsOrder.orders;
            this.txtRef.Location = new System.Drawing.Point(249, 8);
            this.txtRef.Size = new System.Drawing.Size(13, 22);
            this.txtRef.TabIndex = 50;
            // 
            // cbLockRef
            // 
            this.cbLockRef.Location = new System.Drawing.Point(249, 8);
            this.cbLockRef.TabIndex = 54;
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(218, 107);
            this.btnMaxQty.Size = new System.Drawing.Size(48, 23);
            this.btnMaxQty.TabIndex = 56;
            this.btnMaxQty.Click += new System.EventHandler(this.btnMaxQty_Click);
            // 
            // cbLockBS
            // 
            this.cbLockBS.Location = new System.Drawing.Point(243, 4);
            // 
            // cbLockQty
            // 
            this.cbLockQty.Location = new System.Drawing.Point(152, 131);
            this.cbLockQty.TabIndex = 45;
            this.cbLockQty.Visible = true;
            this.cbLockQty.CheckedChanged += new System.EventHandler(this.cbLockQty_CheckedChanged);
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.Location = new System.Drawing.Point(241, 4);
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.Location = new System.Drawing.Point(250, 55);
            this.cbLockProduct.TabIndex = 43;
            this.cbLockProduct.Visible = true;
            this.cbLockProduct.CheckedChanged += new System.EventHandler(this.cbLockProduct_CheckedChanged);
            // 
            // cbLockCacc
            // 
            this.cbLockCacc.Location = new System.Drawing.Point(174, 3);
            this.cbLockCacc.TabIndex = 42;
            this.cbLockCacc.Visible = true;
            this.cbLockCacc.CheckedChanged += new System.EventHandler(this.cbLockCacc_CheckedChanged);
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(244, 10);
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Location = new System.Drawing.Point(245, 6);
            this.btnMaxByAmt.Size = new System.Drawing.Size(16, 20);
            // 
            // btnSpreadAdd1
            // 
            this.btnSpreadAdd1.imageSize = new System.Drawing.Size(24, 24);
            this.btnSpreadAdd1.Location = new System.Drawing.Point(192, 107);
            this.btnSpreadAdd1.Name = "btnSpreadAdd1";
            this.btnSpreadAdd1.Size = new System.Drawing.Size(24, 24);
            this.btnSpreadAdd1.TabIndex = 24;
            this.btnSpreadAdd1.TabStop = false;
            this.btnSpreadAdd1.Text = "+";
            this.btnSpreadAdd1.Click += new System.EventHandler(this.btnSpreadAdd1_Click);
            // 
            // btnSpreadMinus1
            // 
            this.btnSpreadMinus1.imageSize = new System.Drawing.Size(24, 24);
            this.btnSpreadMinus1.Location = new System.Drawing.Point(168, 107);
            this.btnSpreadMinus1.Name = "btnSpreadMinus1";
            this.btnSpreadMinus1.Size = new System.Drawing.Size(24, 24);
            this.btnSpreadMinus1.TabIndex = 25;
            this.btnSpreadMinus1.TabStop = false;
            this.btnSpreadMinus1.Text = "--";
            this.btnSpreadMinus1.Click += new System.EventHandler(this.btnSpreadMinus1_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnBuy.ForeColor = System.Drawing.Color.White;
            this.btnBuy.imageSize = new System.Drawing.Size(24, 24);
            this.btnBuy.Location = new System.Drawing.Point(24, 174);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(80, 50);
            this.btnBuy.TabIndex = 28;
            this.btnBuy.TabStop = false;
            this.btnBuy.Text = "=Lookup.B/S.B";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnSell.ForeColor = System.Drawing.Color.White;
            this.btnSell.imageSize = new System.Drawing.Size(24, 24);
            this.btnSell.Location = new System.Drawing.Point(136, 174);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(80, 50);
            this.btnSell.TabIndex = 30;
            this.btnSell.TabStop = false;
            this.btnSell.Text = "=Lookup.B/S.S";
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // uiLabel11
            // 
            this.uiLabel11.AutoSize = true;
            this.uiLabel11.Location = new System.Drawing.Point(43, 110);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(18, 12);
            this.uiLabel11.TabIndex = 102;
            this.uiLabel11.Text = "+/-";
            // 
            // txtSpread
            // 
            this.txtSpread.DecimalDigits = 0;
            this.txtSpread.Location = new System.Drawing.Point(68, 107);
            this.txtSpread.Name = "txtSpread";
            this.txtSpread.Size = new System.Drawing.Size(50, 22);
            this.txtSpread.TabIndex = 101;
            this.txtSpread.Text = "5";
            this.txtSpread.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtSpread.WordWrap = false;
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(118, 106);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(50, 20);
            this.uiLabel9.TabIndex = 103;
            this.uiLabel9.Text = "=PriceSpread";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ViewOrderInputGlobalMkt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.uiLabel11);
            this.Controls.Add(this.txtSpread);
            this.Controls.Add(this.btnSell);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnSpreadMinus1);
            this.Controls.Add(this.btnSpreadAdd1);
            this.Name = "ViewOrderInputGlobalMkt";
            this.Size = new System.Drawing.Size(276, 241);
            this.Load += new System.EventHandler(this.ViewOrderInputGlobal2_Load);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputGlobal2_FormKeyDown);
            this.SaveBefore += new CancelEventHandler(this.ViewOrderInputGlobal2_SaveBefore);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.btnSpreadAdd1, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.btnSpreadMinus1, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.btnBuy, 0);
            this.Controls.SetChildIndex(this.btnSell, 0);
            this.Controls.SetChildIndex(this.cbLockCacc, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.lblRef1, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            this.Controls.SetChildIndex(this.txtExchange, 0);
            this.Controls.SetChildIndex(this.txtSpread, 0);
            this.Controls.SetChildIndex(this.uiLabel11, 0);
            this.Controls.SetChildIndex(this.uiLabel9, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
