/*
 * Implements an order-entry panel whose Buy and Sell buttons fill the current order row and submit
 * it. The order can be priced from the live ask or bid plus a tick spread, and can carry a
 * take-profit and stop condition. The Buy and Sell buttons and their shortcut keys all go through
 * sendOrder(string), which validates the condition boxes and writes side, price, order type and
 * condition into the edited row. It then hands off to the inherited no-argument sendOrder().
 * Cancel All and Close All turn the selected account and product into query parameters, cancel
 * each outstanding order found, and Close All then places an opposite order for each position row.
 * The spread, target, trigger and trailing values are saved and restored through the view's
 * settings as an XML-serialized OtherSetting.
 */
using System;
using System.Drawing;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using obmeno.info;
using lib.util;
using lib.ui.control;
using obmeno.control;
using obmeno.pricefeed;
using obmeno.order;
using lib.data;
using Janus.Windows.GridEX;
using lib.info;
using lib.exception;

namespace obmeno.ui
{
    public class ViewOrderInputGlobal2 : ViewOrderInputGlobal1
    {
        private UIButton btnBuy;
        private UIButton btnSell;
        private UICheckBox cbMkt;
        private UILabel lblTargetPrice;
        private TextBoxPrice txtTargetPrice;
        private UILabel lblStopTriggerPrice;
        private TextBoxPrice txtTrailingStop;
        private TextBoxPrice txtTriggerPrice;
        private UILabel lblTrailingStop;
        /// <summary>
        /// Tick count with two uses: the offset from ask or bid for Mkt and Close All prices, and
        /// the extra ticks added to the stop trigger to form the stop price.
        /// </summary>
        protected TextBoxPrice txtSpread;
        private UIButton btnCancelAll;
        private UIButton btnCloseAll;
        /// <summary>
        /// Its checked state is copied onto the confirmBeforeProcess flag of both batch buttons.
        /// </summary>
        private UICheckBox cbConfirmBatchAction;
        private UIGroupBox gbStop;
        /// <summary>
        /// When checked, sendOrder requires a non-zero trigger and adds trigger, stop and trailing
        /// offsets to the order condition.
        /// </summary>
        private UICheckBox cbStop;
        /// <summary>
        /// When checked, sendOrder requires a non-zero target and adds a profit offset to the order
        /// condition.
        /// </summary>
        private UICheckBox cbTarget;
        private UILabel lblPlusMinus;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Holds the panel-specific values that getMiscSettings writes into the view setting as XML
        /// and setMiscSettings reads back.
        /// </summary>
        [Serializable]
        public class OtherSetting
        {
            public decimal triggerPrice;
            public decimal targetPrice;
            public decimal trailStopPrice;
            public decimal marketSpread;
        }

        /// <summary>
        /// Rounds prices to valid steps for a product; sendOrder also uses it to measure the size
        /// of one tick.
        /// </summary>
        private PriceSpreadChecker priceChecker = new ClientPriceSpreadChecker();

        /// <summary>
        /// The system-setting flags are read after InitializeComponent, so they override the
        /// designer's visibility. The confirm checkbox is hidden only when both batch buttons are
        /// hidden, because it affects nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewOrderInputGlobal2()
        {
            InitializeComponent();
            if (MTSClientInfo.systemSetting()["disable_globalm_close_all"].ToString() == "Y")
            {
                this.btnCloseAll.Visible = false;
            }
            if (MTSClientInfo.systemSetting()["disable_globalm_cancel_all"].ToString() == "Y")
            {
                this.btnCancelAll.Visible = false;
            }
            if (MTSClientInfo.systemSetting()["disable_globalm_cancel_all"].ToString() == "Y" &&
               MTSClientInfo.systemSetting()["disable_globalm_close_all"].ToString() == "Y")
            {
                this.cbConfirmBatchAction.Visible = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            GridEXLayout gridEXLayout7 = new GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputGlobal2));
            GridEXLayout gridEXLayout8 = new GridEXLayout();
            GridEXLayout gridEXLayout9 = new GridEXLayout();
            this.btnBuy = new lib.ui.control.UIButton();
            this.btnSell = new lib.ui.control.UIButton();
            this.cbMkt = new lib.ui.control.UICheckBox();
            this.lblTargetPrice = new lib.ui.control.UILabel();
            this.txtTargetPrice = new obmeno.control.TextBoxPrice();
            this.lblStopTriggerPrice = new lib.ui.control.UILabel();
            this.txtTrailingStop = new obmeno.control.TextBoxPrice();
            this.txtTriggerPrice = new obmeno.control.TextBoxPrice();
            this.lblTrailingStop = new lib.ui.control.UILabel();
            this.txtSpread = new obmeno.control.TextBoxPrice();
            this.btnCancelAll = new lib.ui.control.UIButton();
            this.btnCloseAll = new lib.ui.control.UIButton();
            this.cbConfirmBatchAction = new lib.ui.control.UICheckBox();
            this.gbStop = new lib.ui.control.UIGroupBox();
            this.cbStop = new lib.ui.control.UICheckBox();
            this.cbTarget = new lib.ui.control.UICheckBox();
            this.lblPlusMinus = new lib.ui.control.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.gbStop.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtExchange
            // 
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            gridEXLayout7.LayoutString = resources.GetString("gridEXLayout7.LayoutString");
            this.txtExchange.DesignTimeLayout = gridEXLayout7;
            this.txtExchange.Location = new System.Drawing.Point(68, 60);
            this.txtExchange.Size = new System.Drawing.Size(80, 20);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(26, 108);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(6, 135);
            this.lblQty.Size = new System.Drawing.Size(58, 25);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(249, 5);
            this.btnSave.Size = new System.Drawing.Size(13, 21);
            this.btnSave.Visible = false;
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            gridEXLayout8.LayoutString = resources.GetString("gridEXLayout8.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout8;
            this.txtBS.Location = new System.Drawing.Point(249, 9);
            this.txtBS.Size = new System.Drawing.Size(11, 20);
            this.txtBS.Visible = false;
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(4, 4);
            // 
            // txtCacc
            // 
            this.txtCacc.Location = new System.Drawing.Point(68, 4);
            this.txtCacc.Size = new System.Drawing.Size(100, 20);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(4, 55);
            this.lblProduct.Size = new System.Drawing.Size(60, 25);
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(152, 60);
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(245, 3);
            this.lblBS.Size = new System.Drawing.Size(21, 25);
            this.lblBS.Visible = false;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(68, 111);
            this.txtPrice.Size = new System.Drawing.Size(80, 20);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(68, 137);
            this.txtQty.Size = new System.Drawing.Size(80, 20);
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(4, 30);
            this.lblCaccName.Size = new System.Drawing.Size(262, 26);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(6, 85);
            this.lblProductName.Size = new System.Drawing.Size(260, 26);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            gridEXLayout9.LayoutString = resources.GetString("gridEXLayout9.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout9;
            this.txtOrderType.Location = new System.Drawing.Point(245, 4);
            this.txtOrderType.Size = new System.Drawing.Size(21, 20);
            this.txtOrderType.Visible = false;
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(241, 7);
            this.btnAdvSetting.Visible = false;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(247, 7);
            this.lblType.Size = new System.Drawing.Size(13, 12);
            this.lblType.Visible = false;
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(241, 5);
            this.btnShortcut.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(408, 144);
            // 
            // picNotice
            // 
            this.picNotice.Location = new System.Drawing.Point(192, 4);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(247, 9);
            this.lblAdvSetting.Size = new System.Drawing.Size(13, 11);
            this.lblAdvSetting.Visible = false;
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(271, 138);
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.Location = new System.Drawing.Point(168, 111);
            this.btnPriceMinus1.Visible = true;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.Location = new System.Drawing.Point(192, 111);
            this.btnPriceAdd1.Visible = true;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.Location = new System.Drawing.Point(168, 137);
            this.btnQtyMinus1.TabIndex = 23;
            this.btnQtyMinus1.Visible = true;
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.Location = new System.Drawing.Point(192, 137);
            this.btnQtyAdd1.TabIndex = 26;
            this.btnQtyAdd1.Visible = true;
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(246, 9);
            this.lblRef1.Size = new System.Drawing.Size(13, 25);
            this.lblRef1.TabIndex = 59;
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.Location = new System.Drawing.Point(249, 9);
            this.cbLockRef1.TabIndex = 60;
            // 
            // txtRef1
            // 
            this.txtRef1.bindingDataSource = dsOrder.orders;
            this.txtRef1.Location = new System.Drawing.Point(249, 9);
            this.txtRef1.Size = new System.Drawing.Size(13, 20);
            this.txtRef1.TabIndex = 58;
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(246, 9);
            this.lblRef.Size = new System.Drawing.Size(13, 25);
            this.lblRef.TabIndex = 52;
            // 
            // txtRef
            // 
            this.txtRef.bindingDataSource = dsOrder.orders;
            this.txtRef.Location = new System.Drawing.Point(249, 9);
            this.txtRef.Size = new System.Drawing.Size(13, 20);
            this.txtRef.TabIndex = 50;
            // 
            // cbLockRef
            // 
            this.cbLockRef.Location = new System.Drawing.Point(249, 9);
            this.cbLockRef.TabIndex = 54;
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(218, 137);
            this.btnMaxQty.Size = new System.Drawing.Size(48, 25);
            this.btnMaxQty.TabIndex = 56;
            // 
            // cbLockBS
            // 
            this.cbLockBS.Location = new System.Drawing.Point(243, 4);
            // 
            // cbLockQty
            // 
            this.cbLockQty.Location = new System.Drawing.Point(152, 137);
            this.cbLockQty.TabIndex = 45;
            this.cbLockQty.Visible = true;
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.Location = new System.Drawing.Point(152, 111);
            this.cbLockPrice.Visible = true;
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.Location = new System.Drawing.Point(250, 60);
            this.cbLockProduct.TabIndex = 43;
            this.cbLockProduct.Visible = true;
            // 
            // cbLockCacc
            // 
            this.cbLockCacc.Location = new System.Drawing.Point(174, 3);
            this.cbLockCacc.TabIndex = 42;
            this.cbLockCacc.Visible = true;
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(244, 11);
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Location = new System.Drawing.Point(245, 7);
            this.btnMaxByAmt.Size = new System.Drawing.Size(16, 22);
            // 
            // btnBuy
            // 
            this.btnBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnBuy.ForeColor = System.Drawing.Color.White;
            this.btnBuy.imageSize = new System.Drawing.Size(24, 24);
            this.btnBuy.Location = new System.Drawing.Point(46, 190);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(121, 101);
            this.btnBuy.TabIndex = 28;
            this.btnBuy.TabStop = false;
            this.btnBuy.Text = "=Lookup.B/S.B";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnSell.ForeColor = System.Drawing.Color.White;
            this.btnSell.imageSize = new System.Drawing.Size(24, 24);
            this.btnSell.Location = new System.Drawing.Point(298, 190);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(121, 101);
            this.btnSell.TabIndex = 30;
            this.btnSell.TabStop = false;
            this.btnSell.Text = "=Lookup.B/S.S";
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // cbMkt
            // 
            this.cbMkt.dataType = lib.info.DataType.None;
            this.cbMkt.Location = new System.Drawing.Point(282, 116);
            this.cbMkt.Name = "cbMkt";
            this.cbMkt.Size = new System.Drawing.Size(44, 17);
            this.cbMkt.TabIndex = 126;
            this.cbMkt.TabStop = false;
            this.cbMkt.Text = "Mkt";
            this.cbMkt.UseVisualStyleBackColor = true;
            this.cbMkt.CheckedChanged += new System.EventHandler(this.cbMkt_CheckedChanged);
            // 
            // lblTargetPrice
            // 
            this.lblTargetPrice.Location = new System.Drawing.Point(283, 3);
            this.lblTargetPrice.Name = "lblTargetPrice";
            this.lblTargetPrice.Size = new System.Drawing.Size(106, 25);
            this.lblTargetPrice.TabIndex = 131;
            this.lblTargetPrice.Text = "[TargetPrice] +/-";
            // 
            // txtTargetPrice
            // 
            this.txtTargetPrice.allowZero = true;
            this.txtTargetPrice.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTargetPrice.Location = new System.Drawing.Point(393, 3);
            this.txtTargetPrice.Name = "txtTargetPrice";
            this.txtTargetPrice.psCode = "1";
            this.txtTargetPrice.Size = new System.Drawing.Size(39, 20);
            this.txtTargetPrice.TabIndex = 132;
            this.txtTargetPrice.TabStop = false;
            this.txtTargetPrice.Tag = "TARGET";
            this.txtTargetPrice.Text = "20";
            this.txtTargetPrice.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtTargetPrice.WordWrap = false;
            // 
            // lblStopTriggerPrice
            // 
            this.lblStopTriggerPrice.Location = new System.Drawing.Point(6, 18);
            this.lblStopTriggerPrice.Name = "lblStopTriggerPrice";
            this.lblStopTriggerPrice.Size = new System.Drawing.Size(106, 25);
            this.lblStopTriggerPrice.TabIndex = 129;
            this.lblStopTriggerPrice.Text = "[ViewOrderInputCond.StopPrice] +/-";
            // 
            // txtTrailingStop
            // 
            this.txtTrailingStop.allowZero = true;
            this.txtTrailingStop.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTrailingStop.Location = new System.Drawing.Point(116, 49);
            this.txtTrailingStop.Name = "txtTrailingStop";
            this.txtTrailingStop.psCode = "1";
            this.txtTrailingStop.Size = new System.Drawing.Size(39, 20);
            this.txtTrailingStop.TabIndex = 130;
            this.txtTrailingStop.TabStop = false;
            this.txtTrailingStop.Tag = "STOP";
            this.txtTrailingStop.Text = "0";
            this.txtTrailingStop.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTrailingStop.WordWrap = false;
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.allowZero = true;
            this.txtTriggerPrice.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTriggerPrice.Location = new System.Drawing.Point(116, 18);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.psCode = "1";
            this.txtTriggerPrice.Size = new System.Drawing.Size(39, 20);
            this.txtTriggerPrice.TabIndex = 128;
            this.txtTriggerPrice.TabStop = false;
            this.txtTriggerPrice.Tag = "STOP";
            this.txtTriggerPrice.Text = "20";
            this.txtTriggerPrice.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtTriggerPrice.WordWrap = false;
            // 
            // lblTrailingStop
            // 
            this.lblTrailingStop.Location = new System.Drawing.Point(8, 48);
            this.lblTrailingStop.Name = "lblTrailingStop";
            this.lblTrailingStop.Size = new System.Drawing.Size(106, 25);
            this.lblTrailingStop.TabIndex = 127;
            this.lblTrailingStop.Text = "[ViewOrderInputCond.MovePrice] +/-";
            // 
            // txtSpread
            // 
            this.txtSpread.allowZero = true;
            this.txtSpread.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSpread.Location = new System.Drawing.Point(393, 114);
            this.txtSpread.Name = "txtSpread";
            this.txtSpread.psCode = "1";
            this.txtSpread.Size = new System.Drawing.Size(39, 20);
            this.txtSpread.TabIndex = 133;
            this.txtSpread.TabStop = false;
            this.txtSpread.Text = "10";
            this.txtSpread.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtSpread.WordWrap = false;
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.confirmBeforeProcess = true;
            this.btnCancelAll.imageSize = new System.Drawing.Size(24, 24);
            this.btnCancelAll.Location = new System.Drawing.Point(195, 190);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new System.Drawing.Size(75, 48);
            this.btnCancelAll.TabIndex = 134;
            this.btnCancelAll.Text = "=ViewOrderInputGlobal2.CancelAll";
            this.btnCancelAll.UseVisualStyleBackColor = true;
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // btnCloseAll
            // 
            this.btnCloseAll.confirmBeforeProcess = true;
            this.btnCloseAll.imageSize = new System.Drawing.Size(24, 24);
            this.btnCloseAll.Location = new System.Drawing.Point(195, 243);
            this.btnCloseAll.Name = "btnCloseAll";
            this.btnCloseAll.Size = new System.Drawing.Size(75, 48);
            this.btnCloseAll.TabIndex = 135;
            this.btnCloseAll.Text = "=ViewOrderInputGlobal2.CloseAll";
            this.btnCloseAll.UseVisualStyleBackColor = true;
            this.btnCloseAll.Click += new System.EventHandler(this.btnCloseAll_Click);
            // 
            // cbConfirmBatchAction
            // 
            this.cbConfirmBatchAction.Checked = true;
            this.cbConfirmBatchAction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbConfirmBatchAction.dataType = lib.info.DataType.None;
            this.cbConfirmBatchAction.Location = new System.Drawing.Point(120, 168);
            this.cbConfirmBatchAction.Name = "cbConfirmBatchAction";
            this.cbConfirmBatchAction.Size = new System.Drawing.Size(207, 17);
            this.cbConfirmBatchAction.TabIndex = 136;
            this.cbConfirmBatchAction.Text = "=ViewOrderInputGlobal2.ConfirmBatch";
            this.cbConfirmBatchAction.UseVisualStyleBackColor = true;
            this.cbConfirmBatchAction.CheckedChanged += new System.EventHandler(this.cbConfirmBatchAction_CheckedChanged);
            // 
            // gbStop
            // 
            this.gbStop.Controls.Add(this.lblStopTriggerPrice);
            this.gbStop.Controls.Add(this.lblTrailingStop);
            this.gbStop.Controls.Add(this.txtTriggerPrice);
            this.gbStop.Controls.Add(this.txtTrailingStop);
            this.gbStop.Location = new System.Drawing.Point(277, 30);
            this.gbStop.Name = "gbStop";
            this.gbStop.Size = new System.Drawing.Size(161, 80);
            this.gbStop.TabIndex = 137;
            this.gbStop.TabStop = false;
            this.gbStop.Text = "";
            // 
            // cbStop
            // 
            this.cbStop.Checked = true;
            this.cbStop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStop.dataType = lib.info.DataType.None;
            this.cbStop.Location = new System.Drawing.Point(272, 34);
            this.cbStop.Name = "cbStop";
            this.cbStop.Size = new System.Drawing.Size(15, 14);
            this.cbStop.TabIndex = 138;
            this.cbStop.TabStop = false;
            this.cbStop.Text = "";
            this.cbStop.UseVisualStyleBackColor = true;
            this.cbStop.CheckedChanged += new System.EventHandler(this.cbStop_CheckedChanged);
            // 
            // cbTarget
            // 
            this.cbTarget.Checked = true;
            this.cbTarget.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTarget.dataType = lib.info.DataType.None;
            this.cbTarget.Location = new System.Drawing.Point(272, 9);
            this.cbTarget.Name = "cbTarget";
            this.cbTarget.Size = new System.Drawing.Size(15, 14);
            this.cbTarget.TabIndex = 139;
            this.cbTarget.TabStop = false;
            this.cbTarget.Text = "";
            this.cbTarget.UseVisualStyleBackColor = true;
            this.cbTarget.CheckedChanged += new System.EventHandler(this.cbTarget_CheckedChanged);
            // 
            // lblPlusMinus
            // 
            this.lblPlusMinus.AutoSize = true;
            this.lblPlusMinus.Location = new System.Drawing.Point(369, 117);
            this.lblPlusMinus.Name = "lblPlusMinus";
            this.lblPlusMinus.Size = new System.Drawing.Size(21, 13);
            this.lblPlusMinus.TabIndex = 140;
            this.lblPlusMinus.Text = "+/-";
            // 
            // ViewOrderInputGlobal2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblPlusMinus);
            this.Controls.Add(this.cbTarget);
            this.Controls.Add(this.cbStop);
            this.Controls.Add(this.cbMkt);
            this.Controls.Add(this.gbStop);
            this.Controls.Add(this.cbConfirmBatchAction);
            this.Controls.Add(this.txtTargetPrice);
            this.Controls.Add(this.lblTargetPrice);
            this.Controls.Add(this.btnCloseAll);
            this.Controls.Add(this.btnCancelAll);
            this.Controls.Add(this.txtSpread);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.btnSell);
            this.Name = "ViewOrderInputGlobal2";
            this.Size = new System.Drawing.Size(454, 303);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputGlobal2_FormKeyDown);
            this.SaveBefore += new System.ComponentModel.CancelEventHandler(this.ViewOrderInputGlobal2_SaveBefore);
            this.Controls.SetChildIndex(this.btnSell, 0);
            this.Controls.SetChildIndex(this.btnBuy, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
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
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            this.Controls.SetChildIndex(this.txtExchange, 0);
            this.Controls.SetChildIndex(this.txtSpread, 0);
            this.Controls.SetChildIndex(this.btnCancelAll, 0);
            this.Controls.SetChildIndex(this.btnCloseAll, 0);
            this.Controls.SetChildIndex(this.lblTargetPrice, 0);
            this.Controls.SetChildIndex(this.txtTargetPrice, 0);
            this.Controls.SetChildIndex(this.cbConfirmBatchAction, 0);
            this.Controls.SetChildIndex(this.gbStop, 0);
            this.Controls.SetChildIndex(this.cbMkt, 0);
            this.Controls.SetChildIndex(this.cbStop, 0);
            this.Controls.SetChildIndex(this.cbTarget, 0);
            this.Controls.SetChildIndex(this.lblPlusMinus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.gbStop.ResumeLayout(false);
            this.gbStop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Calls the base setup first, then colours the two side buttons with the colours returned
        /// for Buy and Sell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            base.initializeUI();

            this.btnBuy.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
            this.btnSell.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);
        }

        /// <summary>
        /// Builds and submits an order for side a_bs from the edited row. Both condition checks
        /// throw before the row is touched, so a refused order leaves the row unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sendOrder(string a_bs)
        {
            // check if target price is filled if checked
            if (cbTarget.Checked &&
                lib.util.Library.toDecimal(txtTargetPrice.Value) == 0)
            {
                throw new lib.exception.AppException("Error.NullValue", new string[] { "[TargetPrice]" });
            }

            if (cbStop.Checked &&
                lib.util.Library.toDecimal(txtTriggerPrice.Value) == 0)
            {
                throw new lib.exception.AppException("Error.NullValue", new string[] { "[ViewOrderInputCond.StopPrice]" });
            }

            DataRow dr = currentEditingRow(dsOrder.orders);
            dr["bs_flag"] = a_bs;

            // The product row supplies the exchange, step code, sub type and decimal denominator
            // used by every price calculation below.
            DataRow product = txtProduct.productInfo;
            string exchangeCode = product["exchange_code"].ToString();
            string psCode = product["ps_code"].ToString();
            string subType = product["product_sub_type"].ToString();
            decimal decimalDenom = lib.util.Library.toDecimal(product["decimal_denom"]);

            // get market price if using Mkt
            if (cbMkt.Checked)
            {
                PriceFeedData feed = MTSClientInfo.getPriceFeedData(exchangeCode, product["product_code"].ToString());
                // With Mkt, a Buy is priced txtSpread ticks above the effective ask. For example,
                // a spread of 10 passes +10. The Sell branch below passes -10 from the bid. A zero
                // quote aborts before any price is written.
                if (a_bs == BSFlag.Buy)
                {
                    if (feed.getEffectiveAsk() == 0) throw new AppException("Error.NoNominalPrice");
                    dr["price"] = priceChecker.getPrice(decimalDenom, psCode, subType, feed.getEffectiveAsk(), lib.util.Library.toInt(txtSpread.Value));
                }
                if (a_bs == BSFlag.Sell)
                {
                    if (feed.getEffectiveBid() == 0) throw new AppException("Error.NoNominalPrice");
                    dr["price"] = priceChecker.getPrice(decimalDenom, psCode, subType, feed.getEffectiveBid(), -lib.util.Library.toInt(txtSpread.Value));
                }
            }

            // populate the order ttype
            dr["order_type"] = MTSClientInfo.getUserExchangeDefaultOrderType(exchangeCode);

            // A condition with code TCLS is attached only if at least one of the target or stop
            // boxes is checked.
            if (cbStop.Checked || cbTarget.Checked)
            {
                OrderCondition oc = new OrderCondition();
                oc.conditionCode = "TCLS";

                decimal refPrice = lib.util.Library.toDecimal(dr["price"]);
                // When the row has no price, such as a zero limit price without Mkt, the tick size
                // is measured at the nominal price instead.
                if (refPrice == 0)
                {
                    // get nominal price
                    PriceFeedData feed = MTSClientInfo.getPriceFeedData(exchangeCode,
                        product["product_code"].ToString());
                    refPrice = feed.getEffectiveNominal();
                }

                // Tick size is the rounded price one step above refPrice, minus refPrice. For
                // example, if getPrice(ref, 1) returns ref + 0.25, oneTickPrice is 0.25.
                decimal oneTickPrice = priceChecker.getPrice(decimalDenom, psCode, subType, refPrice, 1) - refPrice;

                if (cbTarget.Checked)
                {
                    // Target is entered in ticks. With a 0.25 tick, a target of 20 gives a Profit
                    // of 5.
                    oc.Profit = lib.util.Library.toDecimal(txtTargetPrice.Value) * oneTickPrice;
                }

                if (cbStop.Checked)
                {
                    oc.triggerPrice = lib.util.Library.toDecimal(txtTriggerPrice.Value) * oneTickPrice;
                    // Stop price is trigger plus spread ticks. With a trigger of 20, a spread of
                    // 10 and a 0.25 tick, triggerPrice is 5 and stopPrice is 7.5, while a trailing
                    // value of 0 gives TrailingStop 0.
                    oc.stopPrice = (lib.util.Library.toDecimal(txtTriggerPrice.Value) +
                        lib.util.Library.toDecimal(txtSpread.Value)) * oneTickPrice;
                    oc.TrailingStop = lib.util.Library.toDecimal(txtTrailingStop.Value) * oneTickPrice;
                }

                // Called with the order side after every offset has been set.
                oc.resetCompareOperator(a_bs);
                dr["hold_release_condition"] = oc.getCondition();
            }
            else
            {
                // With both boxes unchecked, the row carries no condition.
                dr["hold_release_condition"] = System.Convert.DBNull;
            }

            // Commits the field edits so the inherited sendOrder sees the side, price, order type
            // and condition written above.
            endCurrentEdit(dsOrder.orders);
            sendOrder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBuy_Click(object sender, EventArgs e)
        {
            sendOrder(BSFlag.Buy);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSell_Click(object sender, EventArgs e)
        {
            sendOrder(BSFlag.Sell);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void resetScreen()
        {
            base.resetScreen();
            ClientLib.setFocus(this, txtCacc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewOrderInputGlobal2_FormKeyDown(object sender, KeyEventArgs e)
        {
            // Keys that another handler has already taken are ignored.
            if (!e.Handled)
            {
                if (e.KeyCode == shortcutKeys.Buy)
                {
                    // Marks the key handled before clicking, so later handlers skip it.
                    e.Handled = true;
                    btnBuy.PerformClick();
                }
                else if (e.KeyCode == shortcutKeys.Sell)
                {
                    e.Handled = true;
                    btnSell.PerformClick();
                }
            }
        }

        /// <summary>
        /// Forwards debug output to the library, with this view as the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct_Validated(object sender, EventArgs e)
        {
            DataRow dr = this.txtProduct.findProductInfo();
        }

        /// <summary>
        /// With Mkt checked, the price comes from the feed, so the price box and its lock are
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbMkt_CheckedChanged(object sender, EventArgs e)
        {
            this.txtPrice.Enabled = !this.cbMkt.Checked;
            this.cbLockPrice.Enabled = !this.cbMkt.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewOrderInputGlobal2_SaveBefore(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Restores the four values from the XML in other_setting. A fresh OtherSetting, with all
        /// fields zero, is passed as the fallback. The base class then applies its own settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void setMiscSettings(ViewOrderInput.Setting a_setting)
        {
            OtherSetting vos = (OtherSetting)lib.util.Library.readObjectFromXml(a_setting.other_setting,
                typeof(OtherSetting),
                new OtherSetting());

            this.txtSpread.Value = vos.marketSpread;
            this.txtTargetPrice.Value = vos.targetPrice;
            this.txtTrailingStop.Value = vos.trailStopPrice;
            this.txtTriggerPrice.Value = vos.triggerPrice;
            base.setMiscSettings(a_setting);
        }

        /// <summary>
        /// Mirrors setMiscSettings: the four box values are serialized into other_setting before
        /// the base class fills in its part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void getMiscSettings(ViewOrderInput.Setting a_setting)
        {
            OtherSetting vos = new OtherSetting();
            vos.marketSpread = lib.util.Library.toDecimal(txtSpread.Value);
            vos.targetPrice = lib.util.Library.toDecimal(txtTargetPrice.Value);
            vos.trailStopPrice = lib.util.Library.toDecimal(txtTrailingStop.Value);
            vos.triggerPrice = lib.util.Library.toDecimal(txtTriggerPrice.Value);

            a_setting.other_setting = lib.util.Library.toXml(vos);

            base.getMiscSettings(a_setting);
        }

        /// <summary>
        /// Called by cancelAll and closeAll
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterRow getCaccProductParam()
        {
            DataRow dr = txtCacc.findClientInfo();
            // An unknown account or product throws here, so neither batch action sends anything.
            if (dr == null)
            {
                throw new AppException("Error.InvalidValue", new String[] { "=ClientAcc" });
            }
            DataRow product = txtProduct.findProductInfo();
            if (product == null)
            {
                throw new AppException("Error.InvalidValue", new String[] { "=Product" });
            }

            ITradingEngine te = (ITradingEngine)lib.service.ObjectRepository.getServerService(
                MTSServiceNames.TradingEngine);

            // The two ids are the parameters for both the outstanding-order query and the position
            // query.
            ParameterRow param = new ParameterRow();
            param.addParameter("client_acc_id", dr["client_acc_id"].ToString());
            param.addParameter("product_id", product["product_id"].ToString());
            return param;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            cancelAllOrders();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cancelAllOrders()
        {
            ITradingEngine te = (ITradingEngine)lib.service.ObjectRepository.getServerService(
                MTSServiceNames.TradingEngine);

            // Resolving the parameters first means a bad account or product cancels nothing.
            ParameterRow param = getCaccProductParam();

            DataTable dt = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInputGlobal2.GetOsOrder",
                param);
            foreach (DataRow dr in dt.Rows)
            {
                // Each cancel has its own try, so one rejected order is reported and the loop goes
                // on to the next.
                try
                {
                    OrderCancelInfo oci = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
                    oci.order_id = dr["order_id"].ToString();
                    te.cancelOrder(oci);
                }
                catch (Exception err)
                {
                    lib.util.Library.errHandle(this, err);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCloseAll_Click(object sender, EventArgs e)
        {
            // Outstanding orders are cancelled first, then the positions are read and closed.
            cancelAllOrders();

            ParameterRow param = getCaccProductParam();
            // Every position row is priced with this product's denominator, step code and sub
            // type.
            DataRow product = txtProduct.findProductInfo();

            DataTable dt = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderInputGlobal2.GetPosition",
                param);

            ITradingEngine te = (ITradingEngine)lib.service.ObjectRepository.getServerService(
                MTSServiceNames.TradingEngine);

            foreach (DataRow dr in dt.Rows)
            {
                decimal theQty = lib.util.Library.toDecimal(dr["qty"]);
                string exchangeCode = dr["exchange_code"].ToString();
                string productCode = dr["product_code"].ToString();
                string clientAccID = dr["client_acc_id"].ToString();

                PriceFeedData pfd = MTSClientInfo.getPriceFeedData(exchangeCode, productCode);

                try
                {
                    OrderInputInfo info = new OrderInputInfo();
                    // The closing side is opposite to the position. For example, qty -3 gives a
                    // Buy of 3 and qty 3 gives a Sell of 3. A qty of 0 takes the Buy branch.
                    info.bs_flag = theQty > 0 ? obmeno.order.BSFlag.Sell : obmeno.order.BSFlag.Buy;
                    info.client_acc_code = clientAccID;
                    info.exchange_code = exchangeCode;

                    // get order type
                    info.order_type = MTSClientInfo.getUserExchangeDefaultOrderType(exchangeCode);

                    // As in sendOrder, the spread is counted in ticks from the ask or bid, and a
                    // zero quote refuses the order.
                    decimal quote = info.bs_flag == BSFlag.Buy ? pfd.getEffectiveAsk() : pfd.getEffectiveBid();
                    if (quote == 0) throw new AppException("Error.NoNominalPrice");
                    int spread = lib.util.Library.toInt(txtSpread.Value);
                    info.price = priceChecker.getPrice(lib.util.Library.toDecimal(product["decimal_denom"]), product["ps_code"].ToString(),
                        product["product_sub_type"].ToString(), quote, info.bs_flag == BSFlag.Buy ? spread : -spread);
                    info.product_code = productCode;
                    // The position sign is carried by bs_flag, so the order quantity is the
                    // absolute value.
                    info.qty = Math.Abs(theQty);
                    info.order_class = defaultOrderClass;

                    // Positions whose account equals webClientAcc are sent with the Internet
                    // channel, and all others with the station's channel.
                    if (clientAccID == webClientAcc)
                    {
                        info.input_channel = OrderInputChannel.Internet;
                    }
                    else
                    {
                        info.input_channel = MTSClientInfo.getStationOrderInputChannel();
                    }
                    // Approval and price warnings are turned off for these closing orders.
                    info.enableApprovalWarning = false;
                    info.enablePriceWarningChecking = false;
                    te.placeOrder(info);
                }
                catch (Exception err)
                {
                    // Each placement has its own try, so a failure on one position does not stop
                    // the rest.
                    lib.util.ClientLib.errHandle(this, err);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbConfirmBatchAction_CheckedChanged(object sender, EventArgs e)
        {
            // Both batch buttons follow the one checkbox.
            btnCancelAll.confirmBeforeProcess = cbConfirmBatchAction.Checked;
            btnCloseAll.confirmBeforeProcess = cbConfirmBatchAction.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbTarget_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the tag TARGET, which is the Tag given to txtTargetPrice in the designer.
            lib.util.Library.setControlsEnabled(this, "TARGET", cbTarget.Checked);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbStop_CheckedChanged(object sender, EventArgs e)
        {
            // The search is scoped to gbStop, which holds txtTriggerPrice and txtTrailingStop,
            // both tagged STOP.
            lib.util.Library.setControlsEnabled(gbStop, "STOP", cbStop.Checked);
        }
    }
}
