/*
 * Shows a single order for amendment, lets the user change its price and quantity or cancel it,
 * and sends the change to the trading engine. setOrder, reached directly or through
 * retrieveOrderById and retrieveOrderByNo, loads the order into two datasets. dsOldOrders keeps
 * the order as loaded, and dsOrders is the working copy that the edits are written into. The
 * Update button takes one of three paths: it amends the order alone, applies the new price to
 * every order of its group, or changes only the references of a non-outstanding order. Amendments
 * go through the static updateOrder, which retries after the user accepts price or credit
 * warnings. The shortcut keys, isOutstandingOrder and both datasets are shared state that the
 * handlers read after setOrder has filled them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using lib.ui.form;
using lib.ui.appform;
using lib.ui.control;
using lib.info;
using lib.events;
using lib.exception;
using lib.service;
using lib.util;
using obmeno.info;
using obmeno.order;
using obmeno.pricefeed;
using obmeno.exception;
using obmeno.control;
using lib.data;

namespace obmeno.ui
{
	/// <summary>
	/// An update order screen view
	/// </summary>
	public class ViewOrderAmend : UIFunctionFormView
	{
		/// <summary>
		/// Copy of the order as loaded. The read-only display fields bind to it, and it is the
		/// baseline for change detection, the quantity-increase rule and the price comparison in
		/// updateOrder.
		/// </summary>
		private obmeno.order.DSOrders dsOldOrders;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UILabel uiLabel4;
		/// <summary>
		/// Working copy of the order. The new price and quantity, advanced settings and
		/// hold-release condition are written here, and the update requests are built from it.
		/// </summary>
		private obmeno.order.DSOrders dsOrders;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UILabel lblNewQty;
		private lib.ui.control.UILabel lblNewPrice;
		private lib.ui.control.UILabel uiLabel8;
		private lib.ui.control.UILabel uiLabel9;
		private lib.ui.control.UITextBox uiTextBox1;
		private lib.ui.control.UITextBox uiTextBox2;
		private lib.ui.control.UITextBox uiTextBox3;
		private lib.ui.control.UITextBox uiTextBox4;
		private lib.ui.control.UITextBox uiTextBox5;
		protected lib.ui.control.UIButton btnUpdate;
		protected lib.ui.control.UIButton btnCancel;
		protected lib.ui.control.UIButton btnExit;
		private lib.ui.control.UINumericTextBox uiNumericTextBox2;
		private lib.ui.control.UINumericTextBox uiNumericTextBox3;
		private lib.ui.control.UINumericTextBox uiNumericTextBox4;
		private obmeno.control.TextBoxPrice textBoxPrice2;
		protected obmeno.control.TextBoxPrice txtPrice;
		protected obmeno.control.TextBoxQty txtQty;
		private obmeno.control.LabelBuySell lblBS;
		private obmeno.control.LabelOrderStatus lblStatus;
		private obmeno.control.LabelOrderType lblOrderType;
		private lib.ui.control.UILabel uiLabel10;
		private lib.ui.control.UICheckBox cbAmendSameGroup;
		protected lib.ui.control.UIButton btnPriceSel;
		private obmeno.control.ContextMenuPrice contextMenuPrice;
		protected lib.ui.control.UIButton btnQtySel;
		private obmeno.control.ContextMenuQty contextMenuQty;
		protected lib.ui.control.UIButton btnAdvSetting;
		protected lib.ui.control.UIButton btnPriceDown1;
		protected lib.ui.control.UIButton btnPriceUp1;
		private lib.ui.control.UITextBox uiTextBox6;
		private lib.ui.control.UILabel uiLabel11;
		protected lib.ui.control.UIButton btnQtyDown1;
		protected lib.ui.control.UIButton btnQtyUp1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set by setOrder. When local reference updating is enabled, btnUpdate_Click reads it to
		/// choose between a full amendment and a reference-only update.
		/// </summary>
		private bool isOutstandingOrder;

		/// <summary>
		/// Constructor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderAmend()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dsOldOrders = new obmeno.order.DSOrders();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.dsOrders = new obmeno.order.DSOrders();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.lblNewQty = new lib.ui.control.UILabel();
            this.lblNewPrice = new lib.ui.control.UILabel();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.uiTextBox2 = new lib.ui.control.UITextBox();
            this.uiTextBox3 = new lib.ui.control.UITextBox();
            this.uiTextBox4 = new lib.ui.control.UITextBox();
            this.uiTextBox5 = new lib.ui.control.UITextBox();
            this.btnUpdate = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            this.btnExit = new lib.ui.control.UIButton();
            this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox3 = new lib.ui.control.UINumericTextBox();
            this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
            this.btnPriceDown1 = new lib.ui.control.UIButton();
            this.btnPriceUp1 = new lib.ui.control.UIButton();
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.cbAmendSameGroup = new lib.ui.control.UICheckBox();
            this.btnPriceSel = new lib.ui.control.UIButton();
            this.btnQtySel = new lib.ui.control.UIButton();
            this.btnAdvSetting = new lib.ui.control.UIButton();
            this.uiTextBox6 = new lib.ui.control.UITextBox();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.btnQtyDown1 = new lib.ui.control.UIButton();
            this.btnQtyUp1 = new lib.ui.control.UIButton();
            this.lblOrderType = new obmeno.control.LabelOrderType();
            this.lblBS = new obmeno.control.LabelBuySell();
            this.lblStatus = new obmeno.control.LabelOrderStatus();
            this.txtQty = new obmeno.control.TextBoxQty();
            this.textBoxPrice2 = new obmeno.control.TextBoxPrice();
            this.txtPrice = new obmeno.control.TextBoxPrice();
            this.contextMenuPrice = new obmeno.control.ContextMenuPrice(this.components);
            this.contextMenuQty = new obmeno.control.ContextMenuQty(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dsOldOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // dsOldOrders
            // 
            this.dsOldOrders.DataSetName = "DSOrders";
            this.dsOldOrders.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsOldOrders.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 9);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(104, 17);
            this.uiLabel1.TabIndex = 1;
            this.uiLabel1.Text = "=OrderNo";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 35);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(104, 25);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "=ClientAcc";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 61);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(104, 25);
            this.uiLabel3.TabIndex = 3;
            this.uiLabel3.Text = "=Product";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(8, 113);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(104, 25);
            this.uiLabel4.TabIndex = 4;
            this.uiLabel4.Text = "=Price";
            // 
            // dsOrders
            // 
            this.dsOrders.DataSetName = "DSOrders";
            this.dsOrders.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsOrders.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(8, 139);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(104, 25);
            this.uiLabel5.TabIndex = 5;
            this.uiLabel5.Text = "=Qty";
            // 
            // lblNewQty
            // 
            this.lblNewQty.bindingDataSource = this.dsOldOrders.orders;
            this.lblNewQty.Location = new System.Drawing.Point(222, 139);
            this.lblNewQty.Name = "lblNewQty";
            this.lblNewQty.Size = new System.Drawing.Size(88, 25);
            this.lblNewQty.TabIndex = 7;
            this.lblNewQty.Tag = "CANCEL";
            this.lblNewQty.Text = "=NewQty";
            // 
            // lblNewPrice
            // 
            this.lblNewPrice.bindingDataSource = this.dsOldOrders.orders;
            this.lblNewPrice.Location = new System.Drawing.Point(222, 113);
            this.lblNewPrice.Name = "lblNewPrice";
            this.lblNewPrice.Size = new System.Drawing.Size(88, 25);
            this.lblNewPrice.TabIndex = 6;
            this.lblNewPrice.Tag = "CANCEL";
            this.lblNewPrice.Text = "=NewPrice";
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(8, 165);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(104, 25);
            this.uiLabel8.TabIndex = 8;
            this.uiLabel8.Text = "=ExecQty";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(222, 165);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(88, 25);
            this.uiLabel9.TabIndex = 9;
            this.uiLabel9.Text = "=OutstandQty";
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.bindingDataMember = "order_no";
            this.uiTextBox1.bindingDataSource = this.dsOldOrders.orders;
            this.uiTextBox1.Location = new System.Drawing.Point(118, 9);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ReadOnly = true;
            this.uiTextBox1.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox1.TabIndex = 10;
            this.uiTextBox1.TabStop = false;
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.bindingDataMember = "client_acc_code";
            this.uiTextBox2.bindingDataSource = this.dsOldOrders.orders;
            this.uiTextBox2.Location = new System.Drawing.Point(118, 35);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.ReadOnly = true;
            this.uiTextBox2.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox2.TabIndex = 11;
            this.uiTextBox2.TabStop = false;
            // 
            // uiTextBox3
            // 
            this.uiTextBox3.bindingDataMember = "product_code";
            this.uiTextBox3.bindingDataSource = this.dsOldOrders.orders;
            this.uiTextBox3.Location = new System.Drawing.Point(118, 61);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.ReadOnly = true;
            this.uiTextBox3.Size = new System.Drawing.Size(96, 20);
            this.uiTextBox3.TabIndex = 12;
            this.uiTextBox3.TabStop = false;
            // 
            // uiTextBox4
            // 
            this.uiTextBox4.bindingDataMember = "client_acc_name";
            this.uiTextBox4.bindingDataSource = this.dsOldOrders.orders;
            this.uiTextBox4.Location = new System.Drawing.Point(218, 35);
            this.uiTextBox4.Name = "uiTextBox4";
            this.uiTextBox4.ReadOnly = true;
            this.uiTextBox4.Size = new System.Drawing.Size(292, 20);
            this.uiTextBox4.TabIndex = 13;
            this.uiTextBox4.TabStop = false;
            // 
            // uiTextBox5
            // 
            this.uiTextBox5.bindingDataMember = "product_name";
            this.uiTextBox5.bindingDataSource = this.dsOldOrders.orders;
            this.uiTextBox5.Location = new System.Drawing.Point(218, 61);
            this.uiTextBox5.Name = "uiTextBox5";
            this.uiTextBox5.ReadOnly = true;
            this.uiTextBox5.Size = new System.Drawing.Size(292, 20);
            this.uiTextBox5.TabIndex = 14;
            this.uiTextBox5.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.imageName = "edit1.ico";
            this.btnUpdate.imageSize = new System.Drawing.Size(24, 24);
            this.btnUpdate.Location = new System.Drawing.Point(310, 219);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(132, 30);
            this.btnUpdate.TabIndex = 21;
            this.btnUpdate.Text = "=Btn.UpdateOrder";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.imageName = "cancel.ico";
            this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(410, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "=Btn.CancelOrder";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExit
            // 
            this.btnExit.imageName = "exit.ico";
            this.btnExit.imageSize = new System.Drawing.Size(24, 24);
            this.btnExit.Location = new System.Drawing.Point(446, 219);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(64, 30);
            this.btnExit.TabIndex = 23;
            this.btnExit.Text = "=Btn.Exit";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // uiNumericTextBox2
            // 
            this.uiNumericTextBox2.bindingDataMember = "qty";
            this.uiNumericTextBox2.bindingDataSource = this.dsOldOrders.orders;
            this.uiNumericTextBox2.DecimalDigits = 0;
            this.uiNumericTextBox2.Location = new System.Drawing.Point(118, 139);
            this.uiNumericTextBox2.Name = "uiNumericTextBox2";
            this.uiNumericTextBox2.ReadOnly = true;
            this.uiNumericTextBox2.Size = new System.Drawing.Size(96, 20);
            this.uiNumericTextBox2.TabIndex = 26;
            this.uiNumericTextBox2.TabStop = false;
            this.uiNumericTextBox2.Text = "0";
            this.uiNumericTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox2.WordWrap = false;
            // 
            // uiNumericTextBox3
            // 
            this.uiNumericTextBox3.bindingDataMember = "exec_qty";
            this.uiNumericTextBox3.bindingDataSource = this.dsOldOrders.orders;
            this.uiNumericTextBox3.DecimalDigits = 0;
            this.uiNumericTextBox3.Location = new System.Drawing.Point(118, 165);
            this.uiNumericTextBox3.Name = "uiNumericTextBox3";
            this.uiNumericTextBox3.ReadOnly = true;
            this.uiNumericTextBox3.Size = new System.Drawing.Size(96, 20);
            this.uiNumericTextBox3.TabIndex = 27;
            this.uiNumericTextBox3.TabStop = false;
            this.uiNumericTextBox3.Text = "0";
            this.uiNumericTextBox3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox3.WordWrap = false;
            // 
            // uiNumericTextBox4
            // 
            this.uiNumericTextBox4.bindingDataMember = "outstand_qty";
            this.uiNumericTextBox4.bindingDataSource = this.dsOldOrders.orders;
            this.uiNumericTextBox4.DecimalDigits = 0;
            this.uiNumericTextBox4.Location = new System.Drawing.Point(310, 165);
            this.uiNumericTextBox4.Name = "uiNumericTextBox4";
            this.uiNumericTextBox4.ReadOnly = true;
            this.uiNumericTextBox4.Size = new System.Drawing.Size(96, 20);
            this.uiNumericTextBox4.TabIndex = 28;
            this.uiNumericTextBox4.TabStop = false;
            this.uiNumericTextBox4.Text = "0";
            this.uiNumericTextBox4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox4.WordWrap = false;
            // 
            // btnPriceDown1
            // 
            this.btnPriceDown1.imageSize = new System.Drawing.Size(24, 24);
            this.btnPriceDown1.Location = new System.Drawing.Point(434, 113);
            this.btnPriceDown1.Name = "btnPriceDown1";
            this.btnPriceDown1.pressWhenEnter = false;
            this.btnPriceDown1.Size = new System.Drawing.Size(24, 26);
            this.btnPriceDown1.TabIndex = 60;
            this.btnPriceDown1.TabStop = false;
            this.btnPriceDown1.Text = "--";
            // 
            // btnPriceUp1
            // 
            this.btnPriceUp1.imageSize = new System.Drawing.Size(24, 24);
            this.btnPriceUp1.Location = new System.Drawing.Point(458, 113);
            this.btnPriceUp1.Name = "btnPriceUp1";
            this.btnPriceUp1.pressWhenEnter = false;
            this.btnPriceUp1.Size = new System.Drawing.Size(24, 26);
            this.btnPriceUp1.TabIndex = 59;
            this.btnPriceUp1.TabStop = false;
            this.btnPriceUp1.Text = "+";
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(8, 87);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(104, 25);
            this.uiLabel10.TabIndex = 54;
            this.uiLabel10.Text = "=OrderType";
            // 
            // cbAmendSameGroup
            // 
            this.cbAmendSameGroup.Checked = true;
            this.cbAmendSameGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAmendSameGroup.dataType = lib.info.DataType.TINYINT;
            this.cbAmendSameGroup.Location = new System.Drawing.Point(8, 219);
            this.cbAmendSameGroup.Name = "cbAmendSameGroup";
            this.cbAmendSameGroup.Size = new System.Drawing.Size(237, 17);
            this.cbAmendSameGroup.TabIndex = 56;
            this.cbAmendSameGroup.Text = "=ViewOrderAmend.AmendSameGroupOrders";
            // 
            // btnPriceSel
            // 
            this.btnPriceSel.imageSize = new System.Drawing.Size(24, 24);
            this.btnPriceSel.Location = new System.Drawing.Point(410, 113);
            this.btnPriceSel.Name = "btnPriceSel";
            this.btnPriceSel.Size = new System.Drawing.Size(24, 26);
            this.btnPriceSel.TabIndex = 0;
            this.btnPriceSel.TabStop = false;
            this.btnPriceSel.Text = "...";
            this.btnPriceSel.Click += new System.EventHandler(this.btnPriceSel_Click);
            // 
            // btnQtySel
            // 
            this.btnQtySel.imageSize = new System.Drawing.Size(24, 24);
            this.btnQtySel.Location = new System.Drawing.Point(410, 139);
            this.btnQtySel.Name = "btnQtySel";
            this.btnQtySel.Size = new System.Drawing.Size(24, 26);
            this.btnQtySel.TabIndex = 57;
            this.btnQtySel.TabStop = false;
            this.btnQtySel.Text = "...";
            this.btnQtySel.Click += new System.EventHandler(this.btnQtySel_Click);
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.imageName = "setup.ico";
            this.btnAdvSetting.imageSize = new System.Drawing.Size(16, 16);
            this.btnAdvSetting.Location = new System.Drawing.Point(486, 113);
            this.btnAdvSetting.Name = "btnAdvSetting";
            this.btnAdvSetting.Size = new System.Drawing.Size(24, 26);
            this.btnAdvSetting.TabIndex = 58;
            this.btnAdvSetting.TabStop = false;
            this.btnAdvSetting.Tag = "CANCEL";
            this.btnAdvSetting.Text = "";
            this.btnAdvSetting.toolTipText = "=Msg.AdvancedSetting";
            this.btnAdvSetting.Click += new System.EventHandler(this.btnAdvSetting_Click);
            // 
            // uiTextBox6
            // 
            this.uiTextBox6.bindingDataMember = "hold_release_condition";
            this.uiTextBox6.bindingDataSource = this.dsOrders.orders;
            this.uiTextBox6.Location = new System.Drawing.Point(118, 191);
            this.uiTextBox6.Name = "uiTextBox6";
            this.uiTextBox6.ReadOnly = true;
            this.uiTextBox6.Size = new System.Drawing.Size(288, 20);
            this.uiTextBox6.TabIndex = 61;
            this.uiTextBox6.TabStop = false;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(8, 187);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(104, 25);
            this.uiLabel11.TabIndex = 62;
            this.uiLabel11.Text = "=ReleaseCondition";
            // 
            // btnQtyDown1
            // 
            this.btnQtyDown1.imageSize = new System.Drawing.Size(24, 24);
            this.btnQtyDown1.Location = new System.Drawing.Point(434, 139);
            this.btnQtyDown1.Name = "btnQtyDown1";
            this.btnQtyDown1.pressWhenEnter = false;
            this.btnQtyDown1.Size = new System.Drawing.Size(24, 26);
            this.btnQtyDown1.TabIndex = 64;
            this.btnQtyDown1.TabStop = false;
            this.btnQtyDown1.Text = "--";
            // 
            // btnQtyUp1
            // 
            this.btnQtyUp1.imageSize = new System.Drawing.Size(24, 24);
            this.btnQtyUp1.Location = new System.Drawing.Point(458, 139);
            this.btnQtyUp1.Name = "btnQtyUp1";
            this.btnQtyUp1.pressWhenEnter = false;
            this.btnQtyUp1.Size = new System.Drawing.Size(24, 26);
            this.btnQtyUp1.TabIndex = 63;
            this.btnQtyUp1.TabStop = false;
            this.btnQtyUp1.Text = "+";
            // 
            // lblOrderType
            // 
            this.lblOrderType.bindingDataMember = "order_type";
            this.lblOrderType.bindingDataSource = this.dsOldOrders.orders;
            this.lblOrderType.Location = new System.Drawing.Point(118, 87);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(392, 20);
            this.lblOrderType.TabIndex = 55;
            // 
            // lblBS
            // 
            this.lblBS.bindingDataMember = "bs_flag";
            this.lblBS.bindingDataSource = this.dsOrders.orders;
            this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBS.Location = new System.Drawing.Point(222, 9);
            this.lblBS.Name = "lblBS";
            this.lblBS.Size = new System.Drawing.Size(48, 26);
            this.lblBS.TabIndex = 53;
            this.lblBS.Text = "";
            this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.bindingDataMember = "order_status";
            this.lblStatus.bindingDataSource = this.dsOrders.orders;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblStatus.Location = new System.Drawing.Point(286, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(224, 25);
            this.lblStatus.TabIndex = 52;
            this.lblStatus.Text = "";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtQty
            // 
            this.txtQty.bindingDataMember = "";
            this.txtQty.btnQtyDown = this.btnQtyDown1;
            this.txtQty.btnQtyUp = this.btnQtyUp1;
            this.txtQty.changeSize = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtQty.Location = new System.Drawing.Point(310, 139);
            this.txtQty.lotSize = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(96, 20);
            this.txtQty.TabIndex = 35;
            this.txtQty.Tag = "CANCEL";
            this.txtQty.Text = "0";
            this.txtQty.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.WordWrap = false;
            this.txtQty.Validated += new System.EventHandler(this.txtQty_Validated);
            // 
            // textBoxPrice2
            // 
            this.textBoxPrice2.bindingDataMember = "price";
            this.textBoxPrice2.bindingDataSource = this.dsOldOrders.orders;
            this.textBoxPrice2.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxPrice2.Location = new System.Drawing.Point(118, 113);
            this.textBoxPrice2.Name = "textBoxPrice2";
            this.textBoxPrice2.ReadOnly = true;
            this.textBoxPrice2.Size = new System.Drawing.Size(96, 20);
            this.textBoxPrice2.TabIndex = 34;
            this.textBoxPrice2.TabStop = false;
            this.textBoxPrice2.Text = "0";
            this.textBoxPrice2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxPrice2.WordWrap = false;
            // 
            // txtPrice
            // 
            this.txtPrice.allowZero = true;
            this.txtPrice.bindingDataMember = "";
            this.txtPrice.btnPriceDown = this.btnPriceDown1;
            this.txtPrice.btnPriceUp = this.btnPriceUp1;
            this.txtPrice.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.Location = new System.Drawing.Point(310, 113);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(96, 20);
            this.txtPrice.TabIndex = 33;
            this.txtPrice.Tag = "CANCEL";
            this.txtPrice.Text = "0";
            this.txtPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.WordWrap = false;
            this.txtPrice.AfterUpShortcutPressed += new System.EventHandler(this.txtPrice_AfterUpShortcutPressed);
            this.txtPrice.Validated += new System.EventHandler(this.txtPrice_Validated);
            this.txtPrice.ValueChanged += new System.EventHandler(this.txtPrice_ValueChanged);
            this.txtPrice.AfterDownShortcutPressed += new System.EventHandler(this.txtPrice_AfterDownShortcutPressed);
            this.txtPrice.AfterUpButtonClicked += new System.EventHandler(this.txtPrice_AfterUpButtonClicked);
            this.txtPrice.AfterDownButtonClicked += new System.EventHandler(this.txtPrice_AfterDownButtonClicked);
            // 
            // contextMenuPrice
            // 
            this.contextMenuPrice.ActionPerformed += new lib.events.StateEventHandler(this.contextMenuPrice_ActionPerformed);
            // 
            // contextMenuQty
            // 
            this.contextMenuQty.ActionPerformed += new lib.events.StateEventHandler(this.contextMenuQty_ActionPerformed);
            // 
            // ViewOrderAmend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnQtyDown1);
            this.Controls.Add(this.btnQtyUp1);
            this.Controls.Add(this.uiLabel11);
            this.Controls.Add(this.uiTextBox6);
            this.Controls.Add(this.btnPriceDown1);
            this.Controls.Add(this.btnPriceUp1);
            this.Controls.Add(this.btnAdvSetting);
            this.Controls.Add(this.btnQtySel);
            this.Controls.Add(this.btnPriceSel);
            this.Controls.Add(this.lblOrderType);
            this.Controls.Add(this.uiLabel10);
            this.Controls.Add(this.lblBS);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.textBoxPrice2);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.uiNumericTextBox4);
            this.Controls.Add(this.uiNumericTextBox3);
            this.Controls.Add(this.uiNumericTextBox2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.uiTextBox5);
            this.Controls.Add(this.uiTextBox4);
            this.Controls.Add(this.uiTextBox3);
            this.Controls.Add(this.uiTextBox2);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.lblNewQty);
            this.Controls.Add(this.lblNewPrice);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.cbAmendSameGroup);
            this.Name = "ViewOrderAmend";
            this.Size = new System.Drawing.Size(522, 265);
            this.Load += new System.EventHandler(this.ViewOrderAmend_Load);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderAmend_FormKeyDown);
            this.Controls.SetChildIndex(this.cbAmendSameGroup, 0);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.uiLabel2, 0);
            this.Controls.SetChildIndex(this.uiLabel3, 0);
            this.Controls.SetChildIndex(this.uiLabel4, 0);
            this.Controls.SetChildIndex(this.uiLabel5, 0);
            this.Controls.SetChildIndex(this.lblNewPrice, 0);
            this.Controls.SetChildIndex(this.lblNewQty, 0);
            this.Controls.SetChildIndex(this.uiLabel8, 0);
            this.Controls.SetChildIndex(this.uiLabel9, 0);
            this.Controls.SetChildIndex(this.uiTextBox1, 0);
            this.Controls.SetChildIndex(this.uiTextBox2, 0);
            this.Controls.SetChildIndex(this.uiTextBox3, 0);
            this.Controls.SetChildIndex(this.uiTextBox4, 0);
            this.Controls.SetChildIndex(this.uiTextBox5, 0);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.uiNumericTextBox2, 0);
            this.Controls.SetChildIndex(this.uiNumericTextBox3, 0);
            this.Controls.SetChildIndex(this.uiNumericTextBox4, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.textBoxPrice2, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.uiLabel10, 0);
            this.Controls.SetChildIndex(this.lblOrderType, 0);
            this.Controls.SetChildIndex(this.btnPriceSel, 0);
            this.Controls.SetChildIndex(this.btnQtySel, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.btnPriceUp1, 0);
            this.Controls.SetChildIndex(this.btnPriceDown1, 0);
            this.Controls.SetChildIndex(this.uiTextBox6, 0);
            this.Controls.SetChildIndex(this.uiLabel11, 0);
            this.Controls.SetChildIndex(this.btnQtyUp1, 0);
            this.Controls.SetChildIndex(this.btnQtyDown1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOldOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Set new price to be updated
		/// </summary>
		/// <param name="a_price"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setNewPrice(decimal a_price)
		{
			// Sets only the text box. The dsOrders row gets the value when Update writes the box
			// back, and no hold-release adjustment runs from here.
			txtPrice.Value = a_price;
		}

		/// <summary>
		/// Set new quantity to be updated
		/// </summary>
		/// <param name="a_qty"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setNewQty(decimal a_qty)
		{
			// Sets only the box, so the group checkbox is not adjusted until txtQty_Validated
			// runs.
			txtQty.Value = a_qty;
		}

		/// <summary>
		/// Set order object
		/// </summary>
		/// <param name="a_order"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setOrder(DSOrders a_order)
		{
			// An empty result is rejected here, before any code below reads row 0.
			if (a_order.orders.Rows.Count <= 0)
				throw new AppException("Error.OrderNotFound");
			if (a_order.orders[0]["unknown_flag"].ToString() == "Y")
				throw new AppException("Error.UnknownOrder");

			// A non-outstanding order stays editable only on the "TSING" site or when local
			// reference updating is allowed. Even then, cancelled and rejected orders are refused.
			isOutstandingOrder = MTSInfo.isOutstandingOrder(a_order.orders[0].order_status);
			if (!isOutstandingOrder)
			{
				if (AppInfo.CurrentSecuritySession.site_id == "TSING" 
					|| MTSClientInfo.CurrentFeature.AllowUpdateOrderRefLocally)
				{
					string order_status = a_order.orders[0].order_status;
					if (order_status == OrderStatus.Cancelled || order_status == OrderStatus.Rejected)
						throw new AppException("Error.NotOutstandOrder", "=Lookup.ORDER_STATUS." + a_order.orders[0].order_status);
					
					// Price, quantity, cancel and group controls are hidden, so only the reference
					// fields stay open to change through Update.
					lblNewPrice.Visible = false;
					txtPrice.Visible = false;
					lblNewQty.Visible = false;
					txtQty.Visible = false;
					btnPriceDown1.Visible = false;					
					btnPriceUp1.Visible = false;
					btnQtyDown1.Visible = false;					
					btnQtyUp1.Visible = false;					
					btnPriceSel.Visible = false;
					btnQtySel.Visible = false;
					
					btnCancel.Visible = false;
					
					cbAmendSameGroup.Visible = false;
				}
				else
					throw new AppException("Error.NotOutstandOrder", "=Lookup.ORDER_STATUS." + a_order.orders[0].order_status);
			}

			// Both values are cleared here and set again from the product row after the new price
			// and quantity are assigned. The boxes therefore take those values while no earlier
			// lot size or ps_code is set on them.
			txtQty.lotSize = 0;
			txtPrice.psCode = null;

			// Each dataset is cleared before the merge so that rows of an earlier order do not
			// remain. Both copies start out identical.
			dsOldOrders.Clear();
			dsOldOrders.Merge(a_order);
			dsOrders.Clear();
			dsOrders.Merge(a_order);
			// The price and quantity boxes are not data-bound, so their values are copied in from
			// the working row here.
			txtPrice.Value = Library.toDecimal(dsOrders.orders[0]["price"]);
			txtQty.Value = Library.toDecimal(dsOrders.orders[0]["qty"]);
			
			// The product row supplies the lot size for quantity steps, the ps_code for price
			// steps and the exchange used by the order-type label and the price check.
			DataRow product_row = MTSClientInfo.getProductById(dsOrders.orders[0].product_id);
			txtQty.lotSize = Convert.ToDecimal(product_row["lot_size"]);
			txtPrice.psCode = product_row["ps_code"].ToString();
			string exchange_code = product_row["exchange_code"].ToString();
			lblOrderType.exchange = exchange_code;
			string product_code = product_row["product_code"].ToString();
			// For an order type that carries no price on this exchange, the price box and its
			// selector are disabled.
			bool null_price = MTSInfo.isNullPrice(exchange_code, a_order.orders[0]["order_type"].ToString());
			txtPrice.Enabled = !null_price;
			btnPriceSel.Enabled = !null_price;

			// The group checkbox is shown only when the order has a group_order_no.
			cbAmendSameGroup.Visible = !dsOrders.orders[0].Isgroup_order_noNull();

			if (MTSClientInfo.CurrentFeature.ChangePriceQuoteWhenUpdateOrder)
				MTSClientInfo.changeRTQuoteStock(this, base.formGroupCode, exchange_code, product_code);
		}

		/// <summary>
		/// Retrieve order by an order ID
		/// </summary>
		/// <param name="a_order_id"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void retrieveOrderById(string a_order_id)
		{
			// The client-account check reads row 0 before setOrder's empty-result check. With no
			// rows returned, the row indexer throws before Error.OrderNotFound can be raised.
			ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			DSOrders result = engine.getOrderById(a_order_id);
			MTSClientInfo.checkUserManagedCacc(ClientInfo.CurrentLogonUser, result.orders[0].client_acc_id);
			setOrder(result);
		}

		/// <summary>
		/// Retrieve order by order number
		/// </summary>
		/// <param name="a_order_no"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void retrieveOrderByNo(string a_order_no)
		{
			// Same path as retrieveOrderById, looked up by order number instead.
			ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			DSOrders result = engine.getOrderByNo(a_order_no);
			MTSClientInfo.checkUserManagedCacc(ClientInfo.CurrentLogonUser, result.orders[0].client_acc_id);
			setOrder(result);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			// Passes this view as the source of the debug message.
			lib.util.Library.debugOut(this, a_msg, a_param);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isPriceWarningConfirmed()
		{
			// Used by the group path before any order is sent, because each group update is sent
			// with price-warning checking turned off. An order with a null price skips the check
			// and counts as confirmed.
			DSOrders.ordersRow order_row = dsOrders.orders[0];

			if (!order_row.IspriceNull())
			{
				ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
				PriceWarning l_price_warning = engine.checkPriceSpread(MTSClientInfo.getStationOrderInputChannel(),
					order_row.bs_flag,
					order_row.exchange_code,
					order_row.product_code,
					order_row.price);

				if (l_price_warning.rangeWarning || l_price_warning.nominalWarning
					|| l_price_warning.nominalPercentWarning || l_price_warning.noNominalWarning)
				{
					// Each raised warning adds one localized line. WarningConfirmationDefault
					// chooses whether Yes (true) or No (false) is the default button.
					string l_messages = "";
					if (l_price_warning.rangeWarning)
						l_messages += ClientInfo.msg("Msg.PriceSpreadRangeWarning")+System.Environment.NewLine;
					if (l_price_warning.nominalWarning)
						l_messages += ClientInfo.msg("Msg.PriceSpreadNominalWarning")+System.Environment.NewLine;
					if (l_price_warning.nominalPercentWarning)
						l_messages += ClientInfo.msg("Msg.PriceSpreadNominalPercentWarning")+System.Environment.NewLine;
					if (l_price_warning.noNominalWarning)
						l_messages += ClientInfo.msg("Msg.NoNominalWarning")+System.Environment.NewLine;
					
					if (ClientLib.showConfirm(this, l_messages, MessageBoxButtons.YesNo,
						(MTSClientInfo.CurrentFeature.WarningConfirmationDefault ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2)) == DialogResult.No)
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Handle an action when a user click 'Update' button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// Without local reference updating, every update is a full amendment. Otherwise the
			// branch further down first decides whether anything besides the references changed.
			if (!MTSClientInfo.CurrentFeature.AllowUpdateOrderRefLocally)
			{
				// The pending edit is ended first so that the row taken next is the current one.
				// The box values are then written into it, the edit is ended again and the changes
				// are accepted.
				base.endCurrentEdit(dsOrders.orders);
				DataRow row = base.currentEditingRow(dsOrders.orders);
				row["price"] = Library.toDecimal(txtPrice.Value);
				row["qty"] = Library.toDecimal(txtQty.Value);
				// for the drill down option to make the orders dataset not consistent
				base.endCurrentEdit(dsOrders.orders);
				dsOrders.AcceptChanges();
			
				// For example, with an old quantity of 100, a new quantity of 150 throws before
				// any engine call, while 80 passes.
				if (MTSClientInfo.getUserInfoSetting("disallow_increase_qty"))
				{
					decimal l_old_qty, l_qty;

					l_old_qty = Library.toDecimal(dsOldOrders.orders[0]["qty"]);
					l_qty = Library.toDecimal(dsOrders.orders[0]["qty"]);
					if (l_qty > l_old_qty)
						throw new AppException("Error.DisallowOrderQtyIncrease");
				}

				ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

				// The group path sends the new price to every order returned for the group, and
				// each order keeps its own quantity. With group orders of 10 and 20 moving from
				// price 5 to 5.5, both are sent at 5.5 with quantities 10 and 20.
				if (cbAmendSameGroup.Checked && !dsOrders.orders[0].Isgroup_order_noNull())
				{
					DSOrders.ordersRow order_row = dsOrders.orders[0];

					// The price spread is checked once here for the whole group. Declining returns
					// with the form left open.
					if (!isPriceWarningConfirmed())
						return;
								
					DataTable tbl = getOutstandingGroupOrders();
					string msg = "";
					// A failure on one order is recorded and the loop continues. All failures are
					// shown together, and the form still exits afterwards.
					foreach (DataRow grp_ordr in tbl.Rows)
					{
						string order_status = grp_ordr["order_status"].ToString();
						string order_no = grp_ordr["order_no"].ToString();
						try
						{
							decimal l_old_price, l_price, l_old_qty, l_qty;
							l_old_price = Library.toDecimal(dsOldOrders.orders[0]["price"]);
							l_price = Library.toDecimal(dsOrders.orders[0]["price"]);
							l_old_qty = Library.toDecimal(grp_ordr["qty"]);
							l_qty = l_old_qty;
				
							OrderUpdateInfo l_info = new OrderUpdateInfo(MTSClientInfo.getStationOrderInputChannel());
							l_info.order_id = grp_ordr["order_id"].ToString();
							l_info.price = l_price;
							l_info.qty = l_qty;
							l_info.enablePriceWarningChecking = false;
							l_info.enableApprovalWarning = false;
							l_info.reference = Library.toNonZeroLengthString(grp_ordr["reference"].ToString());
							l_info.reference1 = Library.toNonZeroLengthString(grp_ordr["reference1"].ToString());
							l_info.hold_release_condition = Library.toNonZeroLengthString(grp_ordr["hold_release_condition"].ToString());

							updateOrder(this, grp_ordr, l_info);
						}
						catch(Exception ex)
						{
							msg += ClientInfo.msg("Error.OrderError", order_no, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
						}
					}
					if (!Library.isEmpty(msg))
						ClientLib.showError(this, msg);
				}
				else
				{
					// The single-order path runs the soft-price check and the optional
					// confirmation dialog. The update is then sent with price warnings enabled,
					// and approval warnings follow the order_approval_warning system setting.
					DSOrders.ordersRow order_row_new = dsOrders.orders[0];
					DSOrders.ordersRow order_row_old = dsOldOrders.orders[0];

					if (!ViewOrderInput.chkCDOrderSoftPrice(this, order_row_new))
						return;

					if (MTSClientInfo.CurrentFeature.ShowOrderUpdateConfirmation)
					{
						ViewOrderInputConfirmation dialog = new ViewOrderInputConfirmation();
						dialog.setOrder(dsOrders);
						if( dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel )
							return;
					}

					string order_status = dsOrders.orders[0]["order_status"].ToString();
					decimal l_old_price = Library.toDecimal(dsOldOrders.orders[0]["price"]);
					decimal l_price = Library.toDecimal(order_row_new["price"]);
					decimal l_qty = Library.toDecimal(order_row_new["qty"]);
					OrderUpdateInfo l_info = new OrderUpdateInfo(MTSClientInfo.getStationOrderInputChannel());
					l_info.order_id = dsOrders.orders[0]["order_id"].ToString();
					l_info.price = l_price;
					l_info.qty = l_qty;
					l_info.reference = Library.toNonZeroLengthString(order_row_new["reference"].ToString());
					l_info.reference1 = Library.toNonZeroLengthString(order_row_new["reference1"].ToString());
					l_info.hold_release_condition = Library.toNonZeroLengthString(order_row_new["hold_release_condition"].ToString());
					l_info.enablePriceWarningChecking = true;
					l_info.enableApprovalWarning = MTSClientInfo.systemSetting()["order_approval_warning"].ToString()=="Y";
	
					// A null result means the user declined a warning, so the form stays open.
					// Exceptions that updateOrder does not handle propagate out of this handler.
					OrderReturnInfo info = updateOrder(this, order_row_old, l_info);
					if (info == null)
						return;
				}

				// Reached after the group loop or after a successful single update.
				base.performTask(tbExit);
			}
			else
			{ // Update order reference locally
				// A full amendment runs only for an outstanding order whose price, quantity, hold
				// condition or cr_action_code shows a change. Its steps match the amendment branch
				// above.
				if (isOutstandingOrder && isUpdatedOrderChangeFields())
				{
					base.endCurrentEdit(dsOrders.orders);
					DataRow row = base.currentEditingRow(dsOrders.orders);
					row["price"] = Library.toDecimal(txtPrice.Value);
					row["qty"] = Library.toDecimal(txtQty.Value);
					// for the drill down option to make the orders dataset not consistent
					base.endCurrentEdit(dsOrders.orders);
					dsOrders.AcceptChanges();
			
					if (MTSClientInfo.getUserInfoSetting("disallow_increase_qty"))
					{
						decimal l_old_qty, l_qty;

						l_old_qty = Library.toDecimal(dsOldOrders.orders[0]["qty"]);
						l_qty = Library.toDecimal(dsOrders.orders[0]["qty"]);
						if (l_qty > l_old_qty)
							throw new AppException("Error.DisallowOrderQtyIncrease");
					}

					ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

					// Same group handling as in the non-local branch: one price check, per-order
					// updates and collected errors.
					if (cbAmendSameGroup.Checked && !dsOrders.orders[0].Isgroup_order_noNull())
					{
						DSOrders.ordersRow order_row = dsOrders.orders[0];

						if (!isPriceWarningConfirmed())
							return;
								
						DataTable tbl = getOutstandingGroupOrders();
						string msg = "";
						foreach (DataRow grp_ordr in tbl.Rows)
						{
							string order_status = grp_ordr["order_status"].ToString();
							string order_no = grp_ordr["order_no"].ToString();
							try
							{
								decimal l_old_price, l_price, l_old_qty, l_qty;
								l_old_price = Library.toDecimal(dsOldOrders.orders[0]["price"]);
								l_price = Library.toDecimal(dsOrders.orders[0]["price"]);
								l_old_qty = Library.toDecimal(grp_ordr["qty"]);
								l_qty = l_old_qty;
				
								OrderUpdateInfo l_info = new OrderUpdateInfo(MTSClientInfo.getStationOrderInputChannel());
								l_info.order_id = grp_ordr["order_id"].ToString();
								l_info.price = l_price;
								l_info.qty = l_qty;
								l_info.enablePriceWarningChecking = false;
								l_info.enableApprovalWarning = false;
								l_info.reference = Library.toNonZeroLengthString(grp_ordr["reference"].ToString());
								l_info.reference1 = Library.toNonZeroLengthString(grp_ordr["reference1"].ToString());
								l_info.hold_release_condition = Library.toNonZeroLengthString(grp_ordr["hold_release_condition"].ToString());

								updateOrder(this, grp_ordr, l_info);
							}
							catch(Exception ex)
							{
								msg += ClientInfo.msg("Error.OrderError", order_no, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
							}
						}
						if (!Library.isEmpty(msg))
							ClientLib.showError(this, msg);
					}
					else
					{
						// Same single-order amendment as in the non-local branch.
						DSOrders.ordersRow order_row_new = dsOrders.orders[0];
						DSOrders.ordersRow order_row_old = dsOldOrders.orders[0];

						if (!ViewOrderInput.chkCDOrderSoftPrice(this, order_row_new))
							return;

						if (MTSClientInfo.CurrentFeature.ShowOrderUpdateConfirmation)
						{
							ViewOrderInputConfirmation dialog = new ViewOrderInputConfirmation();
							dialog.setOrder(dsOrders);
							if( dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel )
								return;
						}

						string order_status = dsOrders.orders[0]["order_status"].ToString();
						decimal l_old_price = Library.toDecimal(dsOldOrders.orders[0]["price"]);
						decimal l_price = Library.toDecimal(order_row_new["price"]);
						decimal l_qty = Library.toDecimal(order_row_new["qty"]);
						OrderUpdateInfo l_info = new OrderUpdateInfo(MTSClientInfo.getStationOrderInputChannel());
						l_info.order_id = dsOrders.orders[0]["order_id"].ToString();
						l_info.price = l_price;
						l_info.qty = l_qty;
						l_info.reference = Library.toNonZeroLengthString(order_row_new["reference"].ToString());
						l_info.reference1 = Library.toNonZeroLengthString(order_row_new["reference1"].ToString());
						l_info.hold_release_condition = Library.toNonZeroLengthString(order_row_new["hold_release_condition"].ToString());
						l_info.enablePriceWarningChecking = true;
						l_info.enableApprovalWarning = MTSClientInfo.systemSetting()["order_approval_warning"].ToString()=="Y";
	
						OrderReturnInfo info = updateOrder(this, order_row_old, l_info);
						if (info == null)
							return;
					}
				}
				else
				{
					// The reference-only update sends just the order id, both references and
					// sett_ccy through updateOrderRef. Price and quantity are not sent.
					DSOrders.ordersRow order_row = dsOrders.orders[0];
					
					OrderUpdateInfo l_info = new OrderUpdateInfo(MTSClientInfo.getStationOrderInputChannel());
					l_info.order_id = dsOrders.orders[0]["order_id"].ToString();
					l_info.reference = Library.toNonZeroLengthString(order_row["reference"].ToString());
					l_info.reference1 = Library.toNonZeroLengthString(order_row["reference1"].ToString());
					l_info.sett_ccy = Library.toNonZeroLengthString(order_row["sett_ccy"].ToString());

					ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
					engine.updateOrderRef(l_info);
				}

				base.performTask(tbExit);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isUpdatedOrderChangeFields()
		{
			// The checks run in order and stop at the first difference found. Price and quantity
			// come from the boxes, and the hold-release condition comes from the working row. Each
			// is compared with the loaded copy.
			decimal l_price = Library.toDecimal(txtPrice.Value);
			decimal l_old_price = Library.toDecimal(dsOldOrders.orders[0]["price"]);

			if (l_old_price != l_price)
				return true;

			decimal l_qty = Library.toDecimal(txtQty.Value);
			decimal l_old_qty = Library.toDecimal(dsOldOrders.orders[0]["qty"]);

			if (l_old_qty != l_qty)
				return true;

			string new_hold_cond = Library.toNonZeroLengthString(dsOrders.orders[0]["hold_release_condition"].ToString());
			string old_hold_cond = Library.toNonZeroLengthString(dsOldOrders.orders[0]["hold_release_condition"].ToString());
			
			if (!Library.isSameString(new_hold_cond, old_hold_cond))
				return true;
			
			// A non-empty cr_action_code on the working row counts as a change even when all the
			// other values are equal.
			bool l_called_from_ric = !Library.isEmpty(dsOrders.orders[0]["cr_action_code"]);

			if (l_called_from_ric)
				return true;

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void cancelOrder()
		{
			// Routes through the Cancel button's click, so the group handling and the exit in
			// btnCancel_Click apply.
			btnCancel.PerformClick();
		}

		#region Static methods
		/// <summary>
		/// Update an order, asking the user to confirm price and credit warnings
		/// </summary>
		/// <param name="a_obj"></param>
		/// <param name="a_old_order_row"></param>
		/// <param name="a_info"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OrderReturnInfo updateOrder(object a_obj, DataRow a_old_order_row, OrderUpdateInfo a_info)
		{
			// Loops until a request completes without a handled warning. Each warning the user
			// accepts turns off that check in a_info and sends the request again. Declining any
			// warning returns null, and other exceptions propagate to the caller.
			bool l_confirm;
			OrderReturnInfo info = null;
			bool approval_checked = false;

			do 
			{
				try 
				{
					l_confirm = false;
					ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

					decimal l_price = a_info.price;
					decimal l_old_price = Library.toDecimal(a_old_order_row["price"]);
					string l_order_status = a_old_order_row["order_status"].ToString();
					// A price change on a queued order becomes a cancel carrying a
					// cancel-and-place-new instruction with the new price and quantity, provided
					// cancel-replace is allowed. For example, old price 10 and new price 10.5 on a
					// queued order.
					if (l_price != l_old_price && MTSInfo.isQueuedOrder(l_order_status) && isAllowCancelReplace())
					{
						OrderCancelInfo l_info = new OrderCancelInfo (MTSClientInfo.getStationOrderInputChannel());
						// A hold-release condition cannot be carried by the cancel request. This
						// throw is not one of the caught types, so it leaves the loop.
						if (!Library.isEmpty(a_info.hold_release_condition))
							throw new AppException("Error.OnlyOrderCancelAllowed");
						l_info.order_id = a_info.order_id;
						l_info.prog_trade = MTSInfo.createProgTradeInfo(ProgTrade.CancelAndPlaceNew, a_info.price, a_info.qty);
						l_info.reference = a_info.reference;
						l_info.reference1 = a_info.reference1;
						info = engine.cancelOrder(l_info);
					}
					else
						info = engine.updateOrder(a_info);
				}
				catch(PriceWarningException ex)
				{
					// If no flag is set, the request is still retried with price checking off and
					// without prompting.
					if (ex.rangeWarning || ex.nominalWarning || ex.nominalPercentWarning || ex.noNominalWarning)
					{
						string l_messages = "";
						if (ex.rangeWarning)
							l_messages += ClientInfo.msg("Msg.PriceSpreadRangeWarning")+System.Environment.NewLine;
						if (ex.nominalWarning)
							l_messages += ClientInfo.msg("Msg.PriceSpreadNominalWarning")+System.Environment.NewLine;
						if (ex.nominalPercentWarning)
							l_messages += ClientInfo.msg("Msg.PriceSpreadNominalPercentWarning")+System.Environment.NewLine;
						if (ex.noNominalWarning)
							l_messages += ClientInfo.msg("Msg.NoNominalWarning")+System.Environment.NewLine;
					
						if (ClientLib.showConfirm(a_obj, l_messages, MessageBoxButtons.YesNo,
							(MTSClientInfo.CurrentFeature.WarningConfirmationDefault ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2)) == DialogResult.No)
						{
							return null;
						}
					}
					a_info.enablePriceWarningChecking = false;
					l_confirm = true;
				}
				catch(CreditCheckerWarningException ex)
				{
					if (ClientLib.showConfirm(a_obj, ex.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage),
						MessageBoxButtons.YesNo, (MTSClientInfo.CurrentFeature.WarningConfirmationDefault ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2)) == DialogResult.No)
					{
						return null;
					}
					// Only a credit warning marks the order for the self-approval offer made after
					// the loop. The alert below only turns the approval warning off.
					approval_checked = true;
					a_info.enableApprovalWarning = false;
					l_confirm = true;
				}
				catch(CreditCheckerAlertException ex)
				{
					if (ClientLib.showConfirm(a_obj, ex.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage),
						MessageBoxButtons.YesNo, (MTSClientInfo.CurrentFeature.WarningConfirmationDefault ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2)) == DialogResult.No)
					{
						return null;
					}
					a_info.enableApprovalWarning = false;
					l_confirm = true;
				}
			} while(l_confirm);
            
			// Self-approval is offered only when a credit warning was accepted, the client is not
			// the lite version, the user has an APPROVAL_LEVEL and SELF_APPROVAL is set. The
			// prompt defaults to No.
			if (approval_checked && !MTSClientInfo.isLiteVersion)
			{
				bool self_approval = MTSClientInfo.getUserInfoSetting("SELF_APPROVAL");
				if (!Library.isEmpty(MTSClientInfo.userInfo()["APPROVAL_LEVEL"]))
				{
					if (self_approval
						&& ClientLib.showConfirm(a_obj, Library.msg(ClientInfo.CurrentLanguage, "SelfApproval"), 
						MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						IViewOrderApproval approval_form = (IViewOrderApproval)UIMainForm.activeMainForm.getFunctionForm("MTS.OrderApprovalJournal").view;
						try 
						{
							// Approval uses the order id returned by the last successful request.
							// An approval error is shown in a message box and does not change the
							// returned result.
							approval_form.approveOrder(info.order_id);
						}
						catch (AppException ex)
						{
							MessageBox.Show(ex.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage));
						}
					}
				}
			}

			return info;
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable getOutstandingGroupOrders()
		{
			// Rows come from the named query ViewOrderAmend.GetGroupOrder, filtered by the working
			// order's group_order_no.
			ParameterRow filterCondition = new ParameterRow();
			filterCondition.addParameter("group_order_no", dsOrders.orders[0].group_order_no);
			return ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderAmend.GetGroupOrder", filterCondition, (SqlParameterRow)null);
		}

		/// <summary>
		/// Handle an action when a user click cancel button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The group path cancels each returned order and collects failures. When
			// IgnoreCancelOrderMessage is set, the failures are written to the debug log instead
			// of shown.
			ITradingEngine engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

			if (cbAmendSameGroup.Checked && !dsOrders.orders[0].Isgroup_order_noNull())
			{
				DataTable tbl = getOutstandingGroupOrders();
				string msg = "";
				foreach (DataRow grp_ordr in tbl.Rows)
				{
					string order_no = grp_ordr["order_no"].ToString();
					try 
					{
						OrderCancelInfo info = new OrderCancelInfo (MTSClientInfo.getStationOrderInputChannel());
						info.order_id = grp_ordr["order_id"].ToString();
						engine.cancelOrder(info);
					}
					catch(Exception ex)
					{
						msg += ClientInfo.msg("Error.OrderError", order_no, ClientLib.getLocalizedExceptionMessage(ex)) + "\n";
					}
				}
				if (!Library.isEmpty(msg))
				{
					if (MTSClientInfo.CurrentFeature.IgnoreCancelOrderMessage)
			    		debugOut("cancel error : "+msg);
					else
						ClientLib.showError(this, msg);
				}
			}
			else
			{
                try
                {
                    // With IgnoreCancelOrderMessage set, a failed single cancel is handled here
                    // and the form exits. Otherwise it is rethrown, which skips the exit and
                    // leaves the form open.
                    OrderCancelInfo info = new OrderCancelInfo(MTSClientInfo.getStationOrderInputChannel());
                    info.order_id = dsOrders.orders[0].order_id;
                    engine.cancelOrder(info);
                }
                catch(Exception ex)
                {
			    	if (MTSClientInfo.CurrentFeature.IgnoreCancelOrderMessage)
						Library.errHandle (this, ex);
					else
						throw;
                }
                
			}

			base.performTask(tbExit);
		}

		/// <summary>
		/// Handle an action when a user click 'Exit' button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			base.performTask(tbExit);
		}

		#region Events handling
		#region Private key field events
		/// <summary>
		/// Perform actions of 'Load' event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewOrderAmend_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtQty_Validated(object sender, System.EventArgs e)
		{
			// Any quantity change unchecks and disables the group option, because the group path
			// keeps each order's own quantity. Going from 100 to 120 unchecks it, and going back
			// to 100 re-enables it but leaves it unchecked.
			decimal l_old_qty = Library.toDecimal(base.currentEditingRow(dsOldOrders.orders)["qty"]);
			decimal l_qty = Library.toDecimal(txtQty.Value);
			if (l_old_qty != l_qty)
			{
				cbAmendSameGroup.Enabled = false;
				cbAmendSameGroup.Checked = false;
			}
			else
				cbAmendSameGroup.Enabled = true;
		}

		/// <summary>
		/// Both keys start as Keys.None. They are set through setUpdateShortcutKey and
		/// setCancelShortcutKey and matched in ViewOrderAmend_FormKeyDown.
		/// </summary>
		private Keys updateShortcutKey; 
		private Keys cancelShortcutKey;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setUpdateShortcutKey(Keys a_shortcut)
		{
			this.updateShortcutKey = a_shortcut;
			refreshButton();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setCancelShortcutKey(Keys a_shortcut)
		{
			this.cancelShortcutKey = a_shortcut;
			refreshButton();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void refreshButton()
		{
			// The update label reads cancel-replace when that mode is allowed. A label is
			// rewritten, with the key text in parentheses, only when its shortcut is set.
			string l_btn_label = isAllowCancelReplace() ? ClientInfo.msg("Btn.CancelReplace") : ClientInfo.msg("Btn.UpdateOrder");
			if (this.updateShortcutKey != Keys.None)
			{                
                btnUpdate.Text = l_btn_label + " (" + Library.keyCodeToText(this.updateShortcutKey) + ")";
			}
			if (this.cancelShortcutKey != Keys.None)
			{
				btnCancel.Text = ClientInfo.msg("Btn.CancelOrder") + " (" + Library.keyCodeToText(this.cancelShortcutKey) + ")";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewOrderAmend_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Escape is tested first, so a shortcut set to Escape always exits. Errors from
				// the clicked handlers are caught and handled here.
				if (e.KeyData == Keys.Escape)
					base.performTask(tbExit);
				else
					if (e.KeyData == this.updateShortcutKey)
						btnUpdate.PerformClick();
					else
						if (e.KeyData == this.cancelShortcutKey)
							btnCancel.PerformClick();
			}
			catch (Exception ex)
			{
				lib.util.ClientLib.errHandle(this, ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnPriceSel_Click(object sender, System.EventArgs e)
		{
			decimal l_price = Library.toDecimal(txtPrice.Value);
			string exchange_code = dsOrders.orders[0]["exchange_code"].ToString();
			// The menu is built from the current price, the box's price-step settings and the
			// order's exchange. The caption takes two placeholders.
			contextMenuPrice.show(btnPriceSel, l_price, txtPrice.decimalDenom, txtPrice.psCode, txtPrice.subType, exchange_code, ClientInfo.msg("Price")+" : {0} ({1})");
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnQtySel_Click(object sender, System.EventArgs e)
		{
			decimal l_qty = Library.toDecimal(txtQty.Value);
			string exchange_code = dsOrders.orders[0]["exchange_code"].ToString();
			contextMenuQty.show(btnQtySel, l_qty, txtQty.lotSize, exchange_code, ClientInfo.msg("Qty")+" : {0} ({1})");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contextMenuPrice_ActionPerformed(object sender, StateEventArgs e)
		{
			// The old value is stored before the new price is set so that
			// resetHoldReleaseCondition sees the difference. This path shifts the hold condition
			// without checking ChangeHoldReleaseCondWhenUpdateOrder.
			txtPrice.updateOldValue();
			txtPrice.Value = Library.toDecimal(e.state);
			resetHoldReleaseCondition();
			txtPrice.clearOldValue();
			ClientLib.setFocus(this, txtPrice);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contextMenuQty_ActionPerformed(object sender, StateEventArgs e)
		{
			txtQty.Value = Library.toDecimal(e.state);
			ClientLib.setFocus(this, txtQty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnAdvSetting_Click(object sender, System.EventArgs e)
		{
			openAdvSettingWindow(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void openAdvSettingWindow(bool a_focus_conditional_order_input)
		{
			// The edit is ended first so the dialog reads committed values. It writes back into
			// the row only on OK, and the second end-edit commits what it saved.
			endCurrentEdit(dsOrders.orders);
        
			DataRow row = currentEditingRow(dsOrders.orders);
		
			ViewOrderInputAdvSetting dialog = new ViewOrderInputAdvSetting();
			dialog.isFocusConditionalOrderInputWhenOpen = a_focus_conditional_order_input;
			UIForm form = UIForm.createDialog(dialog);
			dialog.setValues(row, row["ps_code"].ToString());
			dialog.setUpdateMode();
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				dialog.saveValues(row);
			}
			
			endCurrentEdit(dsOrders.orders);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();
			// Runs after the base setup so that the button labels reflect the current shortcuts
			// and cancel-replace mode.
			refreshButton();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool isAllowCancelReplace()
		{
			// Cancel-replace requires both the feature flag and the user's allow_cancel_replace
			// setting.
			return MTSClientInfo.CurrentFeature.AllowCancelReplaceOrder && MTSClientInfo.getUserInfoSetting("allow_cancel_replace");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void resetHoldReleaseCondition()
		{
			// The condition moves by the price delta. With the price going from 100 to 102, the
			// delta is 2, so trigger 98 becomes 100 and stop 97 becomes 99. This happens only for
			// an on-hold or OCO condition, and a zero delta changes nothing.
			decimal l_delta = Library.toDecimal(txtPrice.Value) - Library.toDecimal(txtPrice.oldPrice);
			
			if (l_delta != 0) {
				endCurrentEdit(dsOrders.orders);
			
				DataRow order_row = currentEditingRow(dsOrders.orders);
				OrderCondition order_cond = new OrderCondition(order_row["hold_release_condition"].ToString());
				
				if (order_cond.getHoldFlag() == HoldFlag.OnHold || order_cond.conditionCode == "OCO")
				{
					order_cond.triggerPrice += l_delta;
					order_cond.stopPrice += l_delta;
					// The compare operator is recalculated from the buy/sell flag after the prices
					// move.
					order_cond.resetCompareOperator(order_row["bs_flag"].ToString());
					order_row["hold_release_condition"] = order_cond.getCondition();
				}
				endCurrentEdit(dsOrders.orders);
			}			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtPrice_Validated(object sender, System.EventArgs e)
		{
			// A typed price change shifts the hold condition only when this feature is enabled.
			if (MTSClientInfo.CurrentFeature.ChangeHoldReleaseCondWhenUpdateOrder) {
				resetHoldReleaseCondition();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtPrice_ValueChanged(object sender, System.EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void resetHoldReleaseConditionAndPriceEditState()
		{
			// Runs after each up/down button or shortcut step, so with the feature on, the hold
			// condition follows every step. The stored old value is reset afterwards.
			if (MTSClientInfo.CurrentFeature.ChangeHoldReleaseCondWhenUpdateOrder) {
				resetHoldReleaseCondition();
				txtPrice.clearOldValue();
				txtPrice.updateOldValue();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtPrice_AfterDownButtonClicked(object sender, System.EventArgs e)
		{
			resetHoldReleaseConditionAndPriceEditState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtPrice_AfterUpButtonClicked(object sender, System.EventArgs e)
		{
			resetHoldReleaseConditionAndPriceEditState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtPrice_AfterDownShortcutPressed(object sender, System.EventArgs e)
		{
			resetHoldReleaseConditionAndPriceEditState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtPrice_AfterUpShortcutPressed(object sender, System.EventArgs e)
		{
			resetHoldReleaseConditionAndPriceEditState();
		}
	}

}
