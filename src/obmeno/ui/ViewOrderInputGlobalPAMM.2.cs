/*
 * Provides an order-entry panel that splits one order across the client accounts of a client order
 * group. Choosing a group loads each account's percentage into an allocation table shown in a
 * grid. Entering a total quantity works out each account's whole-number share, and editing a
 * percentage checks the running total again. On Buy or Sell, sendOrder checks the inputs, stamps
 * the allocation rows with the order's details and registers them with the trading engine to get a
 * batch id. sendOrderBefore then attaches that id to the order that the base send places, inside a
 * loop that reports credit and batch failures and lets the user confirm warnings and resend.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.data;
using lib.info;
using lib.exception;
using lib.util;
using lib.ui.util;
using obmeno.order;
using obmeno.info;
using obmeno.exception;
using obmeno.control;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AppControls = lib.ui.control;

namespace obmeno.ui
{
    public class ViewOrderInputGlobalPAMM : obmeno.ui.ViewOrderInputAll
    {
        /// <summary>
        /// Clicking either button writes its side into the current order row and sends; setBSButton
        /// shows only one of them at a time.
        /// </summary>
        protected lib.ui.control.UIButton btnBuy;
        protected lib.ui.control.UIButton btnSell;
        private obmeno.ui.ViewOrderInputCondition viewOrderInputCondition;
        private obmeno.control.TextBoxClientOrderGroup txtClientOrderGroup;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UIGridColumnStyle gsCacc;
        private lib.ui.control.UIGridColumnStyle gsPercentage;
        private lib.ui.control.UIGridColumnStyle gsQuantity;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Allocation rows bound to the grid; the percentage and client_acc_id columns arrive
        /// through Merge from the group or order queries, while the constructor defines the columns
        /// that sendOrder and the quantity logic fill.
        /// </summary>
        private DataTable tblCaccAllocation;
        private UIGroupBox uiGroupBox1;
        private UIGrid gridCaccAllocation;
        /// <summary>
        /// Set by sendOrder from the trading engine's batch mapping and read by sendOrderBefore
        /// while the base send runs; it keeps the last value until the next send.
        /// </summary>
        private string l_batch_id = null;      //批處理 up 分批交易 交易號  (IPO 相關)

		

		/// <summary>
		/// InitializeComponent must run before the handler hookups at the end, since they need the
		/// designer-created controls.
		/// </summary>
		public ViewOrderInputGlobalPAMM()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Every column is non-nullable with a default, so merged rows that lack a value still
			// hold 0 or an empty string rather than DBNull.
			tblCaccAllocation = new DataTable();
			DataColumn id01 = new DataColumn();
			id01.ColumnName = "quantity";
			id01.DataType = Type.GetType("System.Int32");
			id01.AllowDBNull = false;
			id01.DefaultValue = 0;
			this.tblCaccAllocation.Columns.Add(id01);

			DataColumn id02 = new DataColumn();
			id02.ColumnName = "exchange_code";
			id02.DataType = Type.GetType("System.String");
			id02.AllowDBNull = false;
			id02.DefaultValue = "";
			this.tblCaccAllocation.Columns.Add(id02);

			DataColumn id03 = new DataColumn();
			id03.ColumnName = "product_code";
			id03.DataType = Type.GetType("System.String");
			id03.AllowDBNull = false;
			id03.DefaultValue = "";
			this.tblCaccAllocation.Columns.Add(id03);

			DataColumn id04 = new DataColumn();
			id04.ColumnName = "price";
			id04.DataType = Type.GetType("System.Decimal");
			id04.AllowDBNull = false;
			id04.DefaultValue = 0;
			this.tblCaccAllocation.Columns.Add(id04);

			DataColumn id05 = new DataColumn();
			id05.ColumnName = "bs_flag";
			id05.DataType = Type.GetType("System.String");
			id05.AllowDBNull = false;
			id05.DefaultValue = "";
			this.tblCaccAllocation.Columns.Add(id05);

			DataColumn id06 = new DataColumn();
			id06.ColumnName = "client_group_code";
			id06.DataType = Type.GetType("System.String");
			id06.AllowDBNull = false;
			id06.DefaultValue = "";
			this.tblCaccAllocation.Columns.Add(id06);


			// These three handlers drive the allocation logic: group changes reload the table, and
			// grid edits validate and recompute quantities.
			txtClientOrderGroup.ValidatedValueChanged += new EventHandler(this.txtBoxClientGroup_ValidatedValueChanged);
			gridCaccAllocation.UpdatingCell += new UpdatingCellEventHandler(this.gridCaccAllocation_UpdatingCell);
			gridCaccAllocation.CellUpdated += new ColumnActionEventHandler(this.gridCaccAllocation_CellUpdated);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer container; the base class always gets
			// its call.
			if( disposing )
			{
				if(components != null)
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputGlobalPAMM));
            Janus.Windows.GridEX.GridEXLayout txtBS_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout txtOrderType_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridCaccAllocation_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.btnBuy = new lib.ui.control.UIButton();
            this.btnSell = new lib.ui.control.UIButton();
            this.viewOrderInputCondition = new obmeno.ui.ViewOrderInputCondition();
            this.txtClientOrderGroup = new obmeno.control.TextBoxClientOrderGroup();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.gsCacc = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsPercentage = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsQuantity = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.gridCaccAllocation = new lib.ui.control.UIGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCaccAllocation)).BeginInit();
            this.SuspendLayout();
            // 
            // txtExchange
            // 
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtExchange_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
            this.txtExchange.Location = new System.Drawing.Point(81, 66);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(8, 144);
            this.lblPrice.Size = new System.Drawing.Size(53, 25);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(8, 170);
            this.lblQty.Size = new System.Drawing.Size(53, 25);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(463, 88);
            this.btnSave.Size = new System.Drawing.Size(16, 26);
            this.btnSave.Visible = false;
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtBS_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtBS.DesignTimeLayout = txtBS_DesignTimeLayout;
            this.txtBS.Location = new System.Drawing.Point(205, 62);
            this.txtBS.Size = new System.Drawing.Size(8, 20);
            this.txtBS.Visible = false;
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(472, 77);
            this.lblCacc.Size = new System.Drawing.Size(12, 16);
            this.lblCacc.Visible = false;
            // 
            // txtCacc
            // 
            this.txtCacc.Location = new System.Drawing.Point(464, 30);
            this.txtCacc.Size = new System.Drawing.Size(18, 20);
            this.txtCacc.Visible = false;
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(8, 62);
            this.lblProduct.Size = new System.Drawing.Size(69, 25);
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(81, 93);
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
            this.txtProduct.LookupValueChanging += new lib.ui.events.LookupValueChangingEventHandler(this.txtProduct_LookupValueChanging);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(193, 62);
            this.lblBS.Size = new System.Drawing.Size(8, 25);
            this.lblBS.Visible = false;
            // 
            // txtPrice
            // 
            this.txtPrice.allowZero = true;
            this.txtPrice.Location = new System.Drawing.Point(65, 144);
            this.txtPrice.Size = new System.Drawing.Size(80, 20);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(65, 170);
            this.txtQty.Size = new System.Drawing.Size(80, 20);
            this.txtQty.Validated += new System.EventHandler(this.txtQty_Validated);
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(8, 35);
            this.lblCaccName.Size = new System.Drawing.Size(189, 26);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(8, 116);
            this.lblProductName.Size = new System.Drawing.Size(189, 26);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtOrderType_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.txtOrderType.DesignTimeLayout = txtOrderType_DesignTimeLayout;
            this.txtOrderType.Location = new System.Drawing.Point(6, 198);
            this.txtOrderType.Size = new System.Drawing.Size(139, 20);
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(462, 132);
            this.btnAdvSetting.Size = new System.Drawing.Size(17, 26);
            this.btnAdvSetting.Visible = false;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(463, 73);
            this.lblType.Size = new System.Drawing.Size(16, 25);
            this.lblType.Visible = false;
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(439, 235);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(439, 264);
            // 
            // picNotice
            // 
            this.picNotice.Location = new System.Drawing.Point(221, 9);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(463, 117);
            this.lblAdvSetting.Size = new System.Drawing.Size(16, 25);
            this.lblAdvSetting.Visible = false;
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(6, 221);
            this.lblAmt.Size = new System.Drawing.Size(125, 25);
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.Location = new System.Drawing.Point(165, 144);
            this.btnPriceMinus1.Visible = true;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.Location = new System.Drawing.Point(189, 144);
            this.btnPriceAdd1.Visible = true;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.Location = new System.Drawing.Point(165, 170);
            this.btnQtyMinus1.Visible = true;
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.Location = new System.Drawing.Point(189, 170);
            this.btnQtyAdd1.Visible = true;
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(255, 262);
            this.lblRef1.Size = new System.Drawing.Size(61, 25);
            this.lblRef1.Visible = true;
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.Location = new System.Drawing.Point(420, 264);
            this.cbLockRef1.Visible = true;
            // 
            // txtRef1
            // 
            this.txtRef1.Location = new System.Drawing.Point(319, 264);
            this.txtRef1.ReadOnly = true;
            this.txtRef1.Size = new System.Drawing.Size(95, 20);
            this.txtRef1.Visible = true;
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(255, 236);
            this.lblRef.Size = new System.Drawing.Size(61, 25);
            this.lblRef.Visible = true;
            // 
            // txtRef
            // 
            this.txtRef.Location = new System.Drawing.Point(319, 238);
            this.txtRef.Size = new System.Drawing.Size(95, 20);
            this.txtRef.Visible = true;
            // 
            // cbLockRef
            // 
            this.cbLockRef.Location = new System.Drawing.Point(420, 238);
            this.cbLockRef.Visible = true;
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(165, 198);
            this.btnMaxQty.Size = new System.Drawing.Size(47, 25);
            // 
            // cbLockBS
            // 
            this.cbLockBS.Location = new System.Drawing.Point(469, 11);
            // 
            // cbLockQty
            // 
            this.cbLockQty.Location = new System.Drawing.Point(149, 171);
            this.cbLockQty.Visible = true;
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.Location = new System.Drawing.Point(149, 145);
            this.cbLockPrice.Visible = true;
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.Location = new System.Drawing.Point(179, 66);
            this.cbLockProduct.Visible = true;
            // 
            // cbLockCacc
            // 
            this.cbLockCacc.Location = new System.Drawing.Point(464, 56);
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(149, 204);
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Location = new System.Drawing.Point(462, 159);
            this.btnMaxByAmt.Size = new System.Drawing.Size(17, 25);
            // 
            // btnBuy
            // 
            this.btnBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnBuy.ForeColor = System.Drawing.Color.White;
            this.btnBuy.imageSize = new System.Drawing.Size(24, 24);
            this.btnBuy.Location = new System.Drawing.Point(6, 248);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(91, 39);
            this.btnBuy.TabIndex = 28;
            this.btnBuy.TabStop = false;
            this.btnBuy.Text = "=Lookup.B/S.B";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnSell.ForeColor = System.Drawing.Color.White;
            this.btnSell.imageSize = new System.Drawing.Size(24, 24);
            this.btnSell.Location = new System.Drawing.Point(119, 248);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(91, 39);
            this.btnSell.TabIndex = 30;
            this.btnSell.TabStop = false;
            this.btnSell.Text = "=Lookup.B/S.S";
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // viewOrderInputCondition
            // 
            this.viewOrderInputCondition.Location = new System.Drawing.Point(237, 2);
            this.viewOrderInputCondition.Name = "viewOrderInputCondition";
            this.viewOrderInputCondition.Size = new System.Drawing.Size(226, 230);
            this.viewOrderInputCondition.TabIndex = 123;
            this.viewOrderInputCondition.TabStop = false;
            this.viewOrderInputCondition.Tag = "";
            this.viewOrderInputCondition.ConditionChanged += new System.EventHandler(this.viewOrderInputCondition_ConditionChanged);
            // 
            // txtClientOrderGroup
            // 
            this.txtClientOrderGroup.Callback = null;
            this.txtClientOrderGroup.Location = new System.Drawing.Point(119, 9);
            this.txtClientOrderGroup.Name = "txtClientOrderGroup";
            this.txtClientOrderGroup.Size = new System.Drawing.Size(96, 20);
            this.txtClientOrderGroup.TabIndex = 1;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 9);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(104, 25);
            this.uiLabel1.TabIndex = 127;
            this.uiLabel1.Text = "=ClientOrderGroup";
            // 
            // gsCacc
            // 
            this.gsCacc.editStyle = lib.ui.control.UIGridColumnEditStyle.ReadOnly;
            this.gsCacc.headerText = "=Cacc";
            this.gsCacc.key = "client_acc_id";
            // 
            // gsPercentage
            // 
            this.gsPercentage.dataType = lib.info.DataType.Int32;
            this.gsPercentage.decimalPlaces = 0;
            this.gsPercentage.headerText = "=Percentage";
            this.gsPercentage.key = "percentage";
            this.gsPercentage.nullText = "0";
            // 
            // gsQuantity
            // 
            this.gsQuantity.dataType = lib.info.DataType.Int32;
            this.gsQuantity.decimalPlaces = 0;
            this.gsQuantity.editStyle = lib.ui.control.UIGridColumnEditStyle.ReadOnly;
            this.gsQuantity.headerText = "=Quantity";
            this.gsQuantity.key = "quantity";
            this.gsQuantity.nullText = "0";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.gridCaccAllocation);
            this.uiGroupBox1.Location = new System.Drawing.Point(6, 293);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(499, 307);
            this.uiGroupBox1.TabIndex = 129;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "";
            // 
            // gridCaccAllocation
            // 
            this.gridCaccAllocation.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridCaccAllocation.Cursor = System.Windows.Forms.Cursors.Default;
            gridCaccAllocation_DesignTimeLayout.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.gridCaccAllocation.DesignTimeLayout = gridCaccAllocation_DesignTimeLayout;
            this.gridCaccAllocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCaccAllocation.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridCaccAllocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridCaccAllocation.gridAttribute.allowAddNew = false;
            this.gridCaccAllocation.gridAttribute.allowDelete = false;
            this.gridCaccAllocation.gridAttribute.columnAutoResize = false;
            this.gridCaccAllocation.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsCacc,
            this.gsPercentage,
            this.gsQuantity});
            this.gridCaccAllocation.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.None;
            this.gridCaccAllocation.Location = new System.Drawing.Point(3, 16);
            this.gridCaccAllocation.Name = "gridCaccAllocation";
            this.gridCaccAllocation.Size = new System.Drawing.Size(493, 288);
            this.gridCaccAllocation.TabIndex = 129;
            // 
            // ViewOrderInputGlobalPAMM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.viewOrderInputCondition);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.txtClientOrderGroup);
            this.Controls.Add(this.btnSell);
            this.Name = "ViewOrderInputGlobalPAMM";
            this.Size = new System.Drawing.Size(525, 619);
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
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.btnSell, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtClientOrderGroup, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.btnBuy, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.viewOrderInputCondition, 0);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.txtExchange, 0);
            this.Controls.SetChildIndex(this.uiGroupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCaccAllocation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Override Function

        /// <summary>
        /// Colours the buttons by side and, when a shortcut key is configured, appends it to the
        /// button caption.
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();

            btnBuy.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
            btnSell.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);

            // Keys.None means no shortcut, so the caption set by the designer stays.
            if (shortcutKeys.Buy != Keys.None)
                btnBuy.Text = ClientInfo.msg("Lookup.B/S.B") + "(" + shortcutKeys.Buy + ")";
            if (shortcutKeys.Sell != Keys.None)
                btnSell.Text = ClientInfo.msg("Lookup.B/S.S") + "(" + shortcutKeys.Sell + ")";

            ClientLib.setFirstControlFocus(this);
        }

        /// <summary>
        /// The side is written and the edit committed before sendOrder, so its checks and the
        /// allocation stamping read the committed bs_flag; exceptions from sendOrder leave this
        /// handler.
        /// </summary>
        private void btnBuy_Click(object sender, System.EventArgs e)
        {
            DataRow row = base.currentEditingRow(this.dsOrder.orders);
            row["bs_flag"] = BSFlag.Buy;
            base.endCurrentEdit(this.dsOrder.orders);
            sendOrder();            
        }

        /// <summary>
        /// Same path as the Buy button with the sell side.
        /// </summary>
        private void btnSell_Click(object sender, System.EventArgs e)
        {
            DataRow row = base.currentEditingRow(dsOrder.orders);
            row["bs_flag"] = BSFlag.Sell;
            base.endCurrentEdit(this.dsOrder.orders);
            sendOrder();
        }

        /// <summary>
        /// Also clears the condition panel and puts focus on the group box; the allocation table is
        /// left as it is.
        /// </summary>
        public override void resetScreen()
        {
            base.resetScreen();
            viewOrderInputCondition.resetValue();
            ClientLib.setFirstControlFocus(this.txtClientOrderGroup);
        }

        #endregion



        /// <summary>
        /// Runs only for keys no other handler took, and goes through PerformClick so keyboard and
        /// mouse share one send path.
        /// </summary>
        private void ViewOrderInputGlobal1_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!e.Handled)
            {
                if (e.KeyData == shortcutKeys.Buy)
                {
                    e.Handled = true;
                    this.btnBuy.PerformClick();
                }
                else if (e.KeyData == shortcutKeys.Sell)
                {
                    e.Handled = true;
                    this.btnSell.PerformClick();
                }
            }
        }

        #region General Function

        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        #endregion


        /// <summary>
        /// Loads an existing order into the screen for its closing side; an empty id or no matching
        /// order returns without change.
        /// </summary>
        public void settleOrder(string a_order_id)
        {
            if (Library.isEmpty(a_order_id))
            {
                return;
            }

            ParameterRow prow = new ParameterRow();
            prow.addParameter("order_id", a_order_id); 
            
            DataTable tableOrders = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("Orders.GetById", prow, null);
            if (Library.isEmpty(tableOrders))
            {
                return;
            }
            
            // Only the first returned row is used.
            DataRow row = tableOrders.Rows[0];

            // Condition and validity are passed as null, so setValue leaves the condition panel
            // alone.
            setValue(
                Library.toString(row["bs_flag"]),
                Library.toString(row["exchange_code"]),
                Library.toString(row["product_code"]),
                Library.toString(row["client_acc_code"]),
                Library.toString(row["order_type"]),
                Library.toDecimal(row["price"]),
                Library.toDecimal(row["qty"]),
                null,
                row,
                null,
                Library.toDateTime(row["order_expiry_date"]));

            // Reloads the allocation from the order, which also restores the group code.
            reloadAlloactionByOrderID(a_order_id);

            // Shows only the opposite button: an order with side Buy leaves just Sell visible, and
            // any other side leaves just Buy.
            setBSButton(BSFlag.Buy == Library.toString(row["bs_flag"]) ?
                BSFlag.Sell : BSFlag.Buy);

        }        

        /// <summary>
        /// Each argument is applied only when non-empty; a group code also reloads its allocation.
        /// </summary>
        public void setClientGroup(string a_group_code, string a_bs_flag)
        {
            if (!Library.isEmpty(a_group_code))
            {
                txtClientOrderGroup.setClientOrderGroupCode(a_group_code);
                reloadAlloaction(a_group_code);
            }

            if (!Library.isEmpty(a_bs_flag))
            {
                setBSButton(a_bs_flag);
            }
        }

        /// <summary>
        /// Calls the Validated handler directly so allocation quantities are recomputed as if the
        /// user had typed the value.
        /// </summary>
        public void setQty(int a_qty)
        {
            this.txtQty.Value = a_qty;
            this.txtQty_Validated(this.txtQty, null);
        }

        public void setProduct(string a_product)
        {
            txtProduct.setProductCode(a_product);
        }

        /// <summary>
        /// A flag matching neither side hides both buttons.
        /// </summary>
        private void setBSButton(string a_bs_flag)
        {
            this.btnBuy.Visible = BSFlag.Buy == a_bs_flag;
            this.btnSell.Visible = BSFlag.Sell == a_bs_flag;

            setBSColor(a_bs_flag);
        }

        /// <summary>
        /// Adds two steps after the base fill: the condition panel's PS code is refreshed only when
        /// both exchange and product are given, and the condition values are copied from the
        /// current editing row only when a condition is supplied.
        /// </summary>
        public override void setValue(string a_bs, string a_exchange, string a_product_code,
            string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty,
            string a_condition, DataRow a_cacc_order_row, string a_validity, System.DateTime a_expiry_date)
        {
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code,
                a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);

            if (!Library.isEmpty(a_exchange) && !Library.isEmpty(a_product_code))
            {
                refreshPSCode();
            }

            if (!Library.isEmpty(a_condition))
            {
                viewOrderInputCondition.setValues(base.currentEditingRow(this.dsOrder.orders));
            }
        }

        /// <summary>
        /// Does nothing if the product lookup finds no row.
        /// </summary>
        private void refreshPSCode()
        {
            DataRow row = txtProduct.findProductInfo(); 
            if(row != null)
            {
                debugOut("set ps code = " + row["ps_code"].ToString());
                viewOrderInputCondition.setPSCode(row["ps_code"].ToString());
            }
        }

        private void txtProduct_Validated(object sender, System.EventArgs e)
        {
            refreshPSCode();
            setupExchangeInfo(txtProduct.exchangeCode);
        }
        
        /// <summary>
        /// Rejects local-market exchanges unless the feature flag allows them, then attaches the
        /// batch id and the group text as reference1 before the base checks run.
        /// </summary>
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            if (!MTSClientInfo.CurrentFeature.AllowLocalMarketOnGlobalOrderInput && isLocalMarket(a_info.exchange_code))
            {
                throw new AppException("Error.NotAllowLocalMarket", a_info.exchange_code);
            }
            //Order Allocation
            a_info.batch_id = this.l_batch_id;
            a_info.reference1 = this.txtClientOrderGroup.Text;
            base.sendOrderBefore(a_info);
        }

        /// <summary>
        /// sendOrder's failure path calls this with null, which is ignored here so the base never
        /// receives null.
        /// </summary>
        protected override void sendOrderAfter(OrderReturnInfo a_info)
        {
            if (a_info != null)
            {
                base.sendOrderAfter(a_info);
            }
        }

        /// <summary>
        /// Returns true for exactly two exchange codes; subclasses can override the list.
        /// </summary>
        protected virtual bool isLocalMarket(string a_exchange_code)
        {
            return a_exchange_code == "VELTEVEL" || a_exchange_code == "HKF";
        }

        private void viewOrderInputCondition_ConditionChanged(object sender, System.EventArgs e)
        {

        }

        #region Order Allocation

        /// <summary>
        /// Checks run in order: product, price, group, percentage total, quantity total, then the
        /// two feature settings; the first failure throws and nothing is sent.
        /// </summary>
        protected override void sendOrder()
        {
            if (Library.isEmpty(txtProduct.Value))
            {
                throw new AppException("Error.InvalidValue", "=Product");
            }
            if (Library.isEmpty(txtPrice.Value))
            {
                throw new AppException("Error.InvalidValue", "=Price");
            }
            if (Library.isEmpty(txtClientOrderGroup.Value))
            {
                throw new AppException("Error.InvalidValue", "=ClientOrderGroup");
            }

            // Row -1 matches no grid row, so every stored percentage is summed; 60 and 40 give 100
            // and pass, while 60 and 30 give 90 and are rejected.
            decimal sum_percent = validateCaccAllocationPercentageSum(-1, 0);
            if (sum_percent != 100)
            {
                throw new AppException("Error.InvalidValue", "=Percentage");
            }

            // With a total of 10 split 60/40, the grid quantities are 6 and 4, summing to 10 as
            // required.
            int sum_qty = getCaccAllocationQuantitySum();
            if (Library.toInt(txtQty.Value) != sum_qty)
            {
                throw new AppException("Error.InvalidValue", "=Qty");
            }

            if (!MTSClientInfo.CurrentFeature.EnableClientOrderGroupOrderAllocation)
            {
                throw new AppException("Error.BatchOrderInput.FeatureNotEnabled", "EnableClientOrderGroupOrderAllocation");
            }
            // The order itself is placed on one configured account, and the per-account split
            // travels in the allocation table.
            string cacc_code = MTSClientInfo.CurrentFeature.ClientOrderGroupOrderAllocationAccount;
            if (Library.isEmpty(cacc_code))
            {
                throw new AppException("Error.BatchOrderInput.FeatureNotEnabled", "ClientOrderGroupOrderAllocationAccount");
            }
            txtCacc.setClientAccCode(cacc_code);

            // Commit, save the condition panel into the row, then commit again so the base send
            // sees those values.
            base.endCurrentEdit(dsOrder.orders);
            DataRow row = base.currentEditingRow(dsOrder.orders);
            viewOrderInputCondition.saveValues(row);
            base.endCurrentEdit(dsOrder.orders);

            obmeno.order.ITradingEngine proxy = (ITradingEngine)lib.service.ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

            // The first orders row supplies the exchange and side stamped onto every allocation
            // row.
            DSOrders.ordersRow currentRow = dsOrder.orders[0];
            foreach (DataRow allocation in tblCaccAllocation.Rows)
            {
                allocation["exchange_code"] = currentRow["exchange_code"];
                allocation["product_code"] = txtProduct.Value;
                allocation["price"] = txtPrice.Value;
                allocation["bs_flag"] = currentRow["bs_flag"];
                allocation["client_group_code"] = txtClientOrderGroup.Value;
            }
            // Accepting first leaves the rows marked unchanged before the table is handed to the
            // engine.
            tblCaccAllocation.AcceptChanges();
            // A null batch id stops the send; otherwise the id stays in l_batch_id for
            // sendOrderBefore during base.sendOrder.
            l_batch_id = proxy.inputBatchOrdersMapping(tblCaccAllocation);

            if (l_batch_id == null)
            {
                throw new AppException("Error.InvalidValue", "=Order");
            }

		{
			bool l_send_sucess = false;
			bool l_retry = false;

			// Cleared on each send so an earlier override or reason is not reused.
			approve_reason = null;
			enableApprovalWarning = null;

			System.Windows.Forms.Form l_pForm = ClientLib.findForm(this);
			UIViewMessageBox frmDialog = new UIViewMessageBox();

			// Repeats only when the user accepted warnings; the resend carries
			// enableApprovalWarning "N" and any approve_reason.
			do
			{
				try
				{
					try
					{
						l_retry = false;

						base.sendOrder();
						l_send_sucess = true;
					}
					catch (MultipleAppException exception)
					{
						// Each exception is sorted by type into one of four message groups;
						// entries within a group are separated by a dashed line.
						System.Collections.Generic.List<AppException> exList = exception.getAppExceptions ();

						string l_line         = "--------------------------------------";
						string l_warning_msg  = null;
						string l_alert_msg    = null;
						string l_error_msg    = null;
						string l_batch_error  = null;
						bool l_has_warning = false;
						bool l_has_alert = false;
						bool l_credit_check_error = false;
						bool l_has_batch_error = false;

						// Credit errors, warnings, alerts and batch errors list the account id and
						// then the message; a batch error takes its message from the inner
						// exception.
						foreach (AppException ex in exList)
						{
							if (ex is obmeno.exception.CreditCheckerException) 
							{
								l_credit_check_error = true;

								if (l_error_msg != null)
								{
									l_error_msg = l_error_msg + l_line + Environment.NewLine;
								}
								l_error_msg = l_error_msg + ((obmeno.exception.CreditCheckerException)ex).client_acc_id + Environment.NewLine + 
									ex.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage) + Environment.NewLine + Environment.NewLine;
							}
							else if (ex is obmeno.exception.CreditCheckerWarningException) 
							{
								l_has_warning = true;

								if (l_warning_msg != null)
								{
									l_warning_msg = l_warning_msg + l_line + Environment.NewLine;
								}
								l_warning_msg = l_warning_msg + ((obmeno.exception.CreditCheckerWarningException)ex).client_acc_id + Environment.NewLine + 
									ex.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage) + Environment.NewLine + Environment.NewLine;
							}
							else if (ex is obmeno.exception.CreditCheckerAlertException) 
							{
								l_has_alert = true;

								if (l_alert_msg != null)
								{
									l_alert_msg = l_alert_msg + l_line + Environment.NewLine;
								}
								l_alert_msg = l_alert_msg + ((obmeno.exception.CreditCheckerAlertException)ex).client_acc_id + Environment.NewLine + 
									ex.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage) + Environment.NewLine + Environment.NewLine;
							}
							else if (ex is obmeno.exception.BatchOrderException)
							{
								l_has_batch_error = true;

								if (l_batch_error != null)
								{
									l_batch_error = l_batch_error + l_line + Environment.NewLine;
								}
								l_batch_error = l_batch_error + ((obmeno.exception.BatchOrderException)ex).client_acc_id + Environment.NewLine + 
									((obmeno.exception.BatchOrderException)ex).appException.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage) + Environment.NewLine + Environment.NewLine;
							}
							else
							{
								l_has_batch_error = true;

								if (l_batch_error != null)
								{
									l_batch_error = l_batch_error + l_line + Environment.NewLine;
								}
								l_batch_error = l_batch_error + ex.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage) + Environment.NewLine + Environment.NewLine;
							}
						}

						// Credit-check errors take priority, then batch errors; each is shown with
						// OK only and ends the loop. Warnings and alerts are offered only when
						// neither is present.
						frmDialog.setButton(MessageBoxButtons.OK);
						if (l_credit_check_error) 
						{
							frmDialog.messageText = l_error_msg;
							frmDialog.ShowDialog(l_pForm);
							break;
						}
						if (l_has_batch_error)
						{
							frmDialog.messageText = l_batch_error;
							frmDialog.ShowDialog(l_pForm);
							break;
						}
						// Warnings come first, then alerts, with a dashed line between the two
						// when both exist.
						if (l_has_warning || l_has_alert)
						{
							string l_confirm_msg = null;
							if (l_has_warning)
							{
								l_confirm_msg = l_confirm_msg + l_warning_msg;
							}
							if (l_has_alert)
							{
								if (l_confirm_msg != null)
								{
									l_confirm_msg = l_confirm_msg + l_line + Environment.NewLine;
								}
								l_confirm_msg = l_confirm_msg + l_alert_msg;
							}

							frmDialog.setButton(MessageBoxButtons.YesNo);
							frmDialog.messageText = l_confirm_msg;
							// Any answer other than Yes ends the loop without resending.
							if (System.Windows.Forms.DialogResult.Yes != frmDialog.ShowDialog(l_pForm))
								break;

							// A reason is asked for only when there are warnings and the feature
							// requires one; cancelling ends the loop.
							if (l_has_warning
								&& MTSClientInfo.CurrentFeature.InputApproveReason)
							{
								// ask user reason for force placing orders
								string l_approve_reason = null;
								if (UILib.showMessageInput (this,
									l_warning_msg +
									Environment.NewLine +
									Environment.NewLine +
									ClientInfo.msg ("Error.NullValue", new string[] { "=Reason" }),
									"APPROVE_REASON",
									ref l_approve_reason) == DialogResult.Cancel)
									break;

								approve_reason = l_approve_reason;
							}
							enableApprovalWarning = "N";

							l_retry = true;
						}
					}
				}
				finally
				{
					// Runs on every pass; on failure the null call is ignored by the override, and
					// the shared dialog is closed each time. Exceptions other than
					// MultipleAppException still pass out after this.
					if (!l_send_sucess)
					{
						sendOrderAfter (null);				
					}
					if (frmDialog != null)
					{
						frmDialog.closeForm();
					}					
				}
			} while (l_retry);
		}

        }

        #endregion

        /// <summary>
        /// Calls the base colouring directly, skipping any further override of setBSColor.
        /// </summary>
        protected void forceSetBSColor(string a_bs)
        {
            base.setBSColor(a_bs);
        }

        protected override void setBSColor(string a_bs)
        {
            base.setBSColor(a_bs);
        }

        /// <summary>
        /// Runs before the product lookup accepts a selection; throwing here rejects a product
        /// whose exchange is not supported.
        /// </summary>
        private void txtProduct_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
        {
            base.endCurrentEdit(this.dsOrder.orders);
            DataRow row = base.currentEditingRow(dsOrder.orders);

            string exchange = e.selectedRow["exchange_code"].ToString();
            if (!isExchangeSupported(exchange))
            {
                throw new AppException("Error.InvalidValue", "=Exchange");
            }

            // The exchange is set on the lookup and copied into the order row, then committed.
            txtProduct.exchangeCode = exchange;
            row["exchange_code"] = txtProduct.exchangeCode;

            base.endCurrentEdit(this.dsOrder.orders);
        }

        #region Client Group Code
        /// <summary>
        /// Ignores validations that did not change the value, and keeps the current allocation when
        /// the text is cleared.
        /// </summary>
        private void txtBoxClientGroup_ValidatedValueChanged(object sender, EventArgs e)
        {
            if (!txtClientOrderGroup.isValueModified())
            {
                return;           
            }

            if (Library.isEmpty(txtClientOrderGroup.Text))
            {
                return; // don't clear allocation table
            }

            this.reloadAlloaction(Library.toString(txtClientOrderGroup.Value));
        }

        /// <summary>
        /// Clears then merges the group's allocation; a failure is shown rather than thrown and can
        /// leave the table empty.
        /// </summary>
        private void reloadAlloaction(string a_group_code)
        {
            try
            {
                ParameterRow prow = new ParameterRow();
                tblCaccAllocation.Clear();
                
                prow.addParameter("group_code", a_group_code);
                
                DataTable tableCacc2Alloc = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ClientOrderGroup.GetCaccAllocation",prow , null);

                tblCaccAllocation.Merge(tableCacc2Alloc);
                this.gridCaccAllocation.DataSource = tblCaccAllocation;
            }
            catch (Exception ex)
            {
                ClientLib.showError(this, ClientLib.getLocalizedExceptionMessage(ex));
            }
        }

        /// <summary>
        /// Clears first, so an order with no allocation rows leaves the table empty; the group code
        /// is taken from the first row's reference.
        /// </summary>
        private void reloadAlloactionByOrderID(string a_order_id)
        {
            try
            {
                ParameterRow prow = new ParameterRow();
                prow.addParameter("order_id", a_order_id); 
                tblCaccAllocation.Clear();

                DataTable tableCacc2Alloc = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("BatchOrderInput.GetOrdersByOrderID2", prow, null);
                if (tableCacc2Alloc == null || tableCacc2Alloc.Rows.Count < 1) return;
                DataRow orow = tableCacc2Alloc.Rows[0];
                this.txtClientOrderGroup.setClientOrderGroupCode(Library.toString(orow["reference"]));
                tblCaccAllocation.Merge(tableCacc2Alloc);
                this.gridCaccAllocation.DataSource = tblCaccAllocation;
            }
            catch (Exception ex)
            {
                ClientLib.showError(this, ClientLib.getLocalizedExceptionMessage(ex));
            }
        }

        #endregion

        #region Cacc Allocation

        /// <summary>
        /// Only percentage edits are checked, and only once a total quantity exists; the proposed
        /// value replaces that row's stored one, and a failure cancels the edit and shows the
        /// error.
        /// </summary>
        private void gridCaccAllocation_UpdatingCell(object sender, UpdatingCellEventArgs e)
        {
            if (!"percentage".Equals(e.Column.Key))
            {
                return;
            }
            if (Library.isEmpty(this.txtQty.Value))
            {
                return;
            }

            try
            {
                if (Library.isEmpty(e.Value))
                {
                    throw new AppException("Error.InvalidValue", "=Percentage");
                }
                validateCaccAllocationPercentageSum(this.gridCaccAllocation.Row, (decimal)e.Value);
            }
            catch (AppException aex)
            {
                e.Cancel = true;
                ClientLib.showError(this, ClientLib.getLocalizedExceptionMessage(aex));
            }
        }

        /// <summary>
        /// Sums the quantity cell of every grid row; sendOrder compares the result with the entered
        /// total.
        /// </summary>
        private int getCaccAllocationQuantitySum()
        {
            int qty_sum = 0;
            for (int i = 0; i < this.gridCaccAllocation.RowCount; i++)
            {
                qty_sum += (int)this.gridCaccAllocation.GetRow(i).Cells["quantity"].Value;
            }
            return qty_sum;
        }

        /// <summary>
        /// a_row gets a_value instead of its stored percentage, and only that row's share is
        /// checked to be whole; with a total of 10, 25% gives 2.5 and is rejected, while 30% gives
        /// 3. The sum is checked as it builds, so going over 100 or any negative percentage throws.
        /// </summary>
        private decimal validateCaccAllocationPercentageSum(int a_row, decimal a_value)
        {
            int total_qty = Library.toInt(this.txtQty.Value);
            decimal percentage = 0;
            decimal percentage_sum = 0;
            decimal qty_sum = 0;
            for (int i = 0; i < this.gridCaccAllocation.RowCount; i++)
            {
                if (i == a_row)
                {
                    percentage = a_value;
                    qty_sum = total_qty * percentage / 100;
                    if (qty_sum % 1 != 0)
                    {
                        throw new AppException("Error.InvalidValue", "=Qty");
                    }
                }
                else
                {
                    percentage = (decimal)this.gridCaccAllocation.GetRow(i).Cells["percentage"].Value;
                }

                percentage_sum += percentage;
                if (percentage_sum > 100 || percentage < 0)
                {
                    throw new AppException("Error.InvalidValue", "=Percentage");
                }
            }
            return percentage_sum;
        }

        /// <summary>
        /// Recomputes every row's quantity from its percentage; 10 at 35% gives 3.5, which fails.
        /// </summary>
        private void txtQty_Validated(object sender, EventArgs e)
        {
            if (Library.isEmpty(this.txtQty.Value))
            {
                return;
            }

            int total_qty = Library.toInt(this.txtQty.Value);

            DataTable table = this.tblCaccAllocation;
            try
            {
                foreach (DataRow row in table.Rows)
                {
                    decimal qty = total_qty * (decimal)row["percentage"] / 100;
                    if (qty % 1 != 0)
                    {
                        throw new AppException("Error.InvalidValue", "=Qty");
                    }
                    row["quantity"] = (int)qty;
                }
                table.AcceptChanges();
            }
            catch (AppException aex)
            {
                // On failure, pending changes are undone, every quantity is set to 0 and focus
                // returns to the quantity box, so sendOrder's quantity total cannot match.
                table.RejectChanges();
                foreach (DataRow row in table.Rows)
                {
                    row["quantity"] = 0;
                }
                table.AcceptChanges();

                ClientLib.showError(this, ClientLib.getLocalizedExceptionMessage(aex));
                this.txtQty.Focus();
            }
        }

        /// <summary>
        /// Runs after UpdatingCell accepted the value, so the quantity written here is whole; 20 at
        /// 25% gives 5.
        /// </summary>
        private void gridCaccAllocation_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            if (!"percentage".Equals(e.Column.Key))
            {
                return;
            }
            if (Library.isEmpty(this.txtQty.Value))
            {
                return;
            }

            int total_qty = Library.toInt(this.txtQty.Value);
            int row_i = this.gridCaccAllocation.Row;
            decimal percentage = (decimal)this.gridCaccAllocation.GetRow(row_i).Cells[e.Column.Index].Value;
            this.gridCaccAllocation.GetRow(row_i).Cells["quantity"].Value = total_qty * percentage / 100;
        }

        #endregion
    }
}
