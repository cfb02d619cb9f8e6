/*
 * Shows one order with its list of executions, lets the user record a new execution or cancel an
 * existing one, and sends each change to the order flow service. An order is loaded by typing its
 * number, picking it from the lookup dialog, or by a caller through retrieveOrderById or
 * retrieveOrderByNo, all of which end in retrieveTrade. retrieveTrade fills dsOrders, the one
 * dataset that the read-only fields and gridExecution are bound to. Controls are switched as
 * groups by their Tag: EDIT, EXECUTED_ORDER and PRODUCT_LEG. The Add and Cancel handlers read
 * dsOrders.orders[0], so an order must be loaded before either is used.
 */
#pragma warning disable 1591

using System;
using System.Data;

namespace obmeno.ui
{
	public class ViewOrderExecutionBase : lib.ui.form.UIFunctionFormView
	{
		/// <summary>
		/// Holds at most the one loaded order in orders and its fills in executed_trades; the bound
		/// controls and the grid all read from it.
		/// </summary>
		private obmeno.order.DSOrders dsOrders;
		private lib.ui.control.UINumericTextBox uiNumericTextBox4;
		private lib.ui.control.UINumericTextBox uiNumericTextBox2;
		private lib.ui.control.UITextBox uiTextBox5;
		private lib.ui.control.UITextBox uiTextBox4;
		private lib.ui.control.UITextBox uiTextBox3;
		private lib.ui.control.UITextBox uiTextBox2;
		private lib.ui.control.UILabel uiLabel9;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UILabel uiLabel4;
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UIGridColumnStyle gsPrice;
		private lib.ui.control.UIGridColumnStyle gsQty;
		private lib.ui.control.UILabel uiLabel6;
		private lib.ui.control.UILabel uiLabel7;
		private lib.ui.control.UIButton btnAdd;
		private lib.ui.control.UITextBox txtOrderNo;
		private lib.ui.form.UITaskAction taskClear;
		private lib.ui.control.UIGrid gridExecution;
		private lib.ui.control.UIGridColumnStyle gsCancelLink;
		private obmeno.control.TextBoxPrice textBoxPrice1;
		private obmeno.control.TextBoxPrice txtExecPrice;
		private lib.ui.control.UIButton uiButton1;
		private obmeno.control.TextBoxQty txtExecQty;
		private obmeno.control.LabelBuySell lblBS;
		private obmeno.control.LabelOrderStatus lblStatus;
		private lib.ui.control.UIButton btnSearch;
		private lib.ui.control.UIGridColumnStyle gsBS;
		private lib.ui.control.UIGridColumnStyle gsProduct;
		protected lib.ui.control.UILabel uiLabel8;
		private lib.ui.control.UIWinCombo txtLegProduct;
		private obmeno.control.LabelBuySell lblLegBS;
		private lib.ui.control.UILabel uiLabel10;
		private lib.ui.control.UILabel lblLegNo;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewOrderExecutionBase()
		{
			InitializeComponent();
			// The key lets Merge update the existing order row by order_id instead of adding a
			// second row, which matters when a cancel merges the returned order back in.
			this.dsOrders.orders.PrimaryKey = new DataColumn[] { this.dsOrders.orders.Columns["order_id"] };
		}
	
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// components owns only the designer parts created with it, such as the grid column
			// styles and taskClear.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderExecutionBase));
			this.dsOrders = new obmeno.order.DSOrders();
			this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
			this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
			this.uiTextBox5 = new lib.ui.control.UITextBox();
			this.uiTextBox4 = new lib.ui.control.UITextBox();
			this.uiTextBox3 = new lib.ui.control.UITextBox();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.txtOrderNo = new lib.ui.control.UITextBox();
			this.uiLabel9 = new lib.ui.control.UILabel();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.gridExecution = new lib.ui.control.UIGrid();
			this.gsPrice = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsCancelLink = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBS = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsProduct = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.uiLabel7 = new lib.ui.control.UILabel();
			this.btnAdd = new lib.ui.control.UIButton();
			this.taskClear = new lib.ui.form.UITaskAction(this.components);
			this.textBoxPrice1 = new obmeno.control.TextBoxPrice();
			this.txtExecPrice = new obmeno.control.TextBoxPrice();
			this.uiButton1 = new lib.ui.control.UIButton();
			this.txtExecQty = new obmeno.control.TextBoxQty();
			this.lblBS = new obmeno.control.LabelBuySell();
			this.lblStatus = new obmeno.control.LabelOrderStatus();
			this.btnSearch = new lib.ui.control.UIButton();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.txtLegProduct = new lib.ui.control.UIWinCombo();
			this.lblLegBS = new obmeno.control.LabelBuySell();
			this.uiLabel10 = new lib.ui.control.UILabel();
			this.lblLegNo = new lib.ui.control.UILabel();
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridExecution)).BeginInit();
			this.SuspendLayout();
			// 
			// customTask
			// 
			// 
			// customTask.tasks
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
																					this.taskClear});
			// 
			// dsOrders
			// 
			this.dsOrders.DataSetName = "DSOrders";
			this.dsOrders.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsOrders.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// uiNumericTextBox4
			// 
			this.uiNumericTextBox4.bindingDataMember = "outstand_qty";
			this.uiNumericTextBox4.bindingDataSource = this.dsOrders.orders;
			this.uiNumericTextBox4.DecimalDigits = 0;
			this.uiNumericTextBox4.Location = new System.Drawing.Point(288, 104);
			this.uiNumericTextBox4.Name = "uiNumericTextBox4";
			this.uiNumericTextBox4.ReadOnly = true;
			this.uiNumericTextBox4.Size = new System.Drawing.Size(96, 22);
			this.uiNumericTextBox4.TabIndex = 49;
			this.uiNumericTextBox4.TabStop = false;
			this.uiNumericTextBox4.Text = "0";
			this.uiNumericTextBox4.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.uiNumericTextBox4.WordWrap = false;
			// 
			// uiNumericTextBox2
			// 
			this.uiNumericTextBox2.bindingDataMember = "qty";
			this.uiNumericTextBox2.bindingDataSource = this.dsOrders.orders;
			this.uiNumericTextBox2.DecimalDigits = 0;
			this.uiNumericTextBox2.Location = new System.Drawing.Point(96, 104);
			this.uiNumericTextBox2.Name = "uiNumericTextBox2";
			this.uiNumericTextBox2.ReadOnly = true;
			this.uiNumericTextBox2.Size = new System.Drawing.Size(96, 22);
			this.uiNumericTextBox2.TabIndex = 47;
			this.uiNumericTextBox2.TabStop = false;
			this.uiNumericTextBox2.Text = "0";
			this.uiNumericTextBox2.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.uiNumericTextBox2.WordWrap = false;
			// 
			// uiTextBox5
			// 
			this.uiTextBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.uiTextBox5.bindingDataMember = "product_name";
			this.uiTextBox5.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox5.Location = new System.Drawing.Point(200, 56);
			this.uiTextBox5.Name = "uiTextBox5";
			this.uiTextBox5.ReadOnly = true;
			this.uiTextBox5.Size = new System.Drawing.Size(473, 22);
			this.uiTextBox5.TabIndex = 44;
			this.uiTextBox5.TabStop = false;
			// 
			// uiTextBox4
			// 
			this.uiTextBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.uiTextBox4.bindingDataMember = "client_acc_name";
			this.uiTextBox4.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox4.Location = new System.Drawing.Point(200, 32);
			this.uiTextBox4.Name = "uiTextBox4";
			this.uiTextBox4.ReadOnly = true;
			this.uiTextBox4.Size = new System.Drawing.Size(473, 22);
			this.uiTextBox4.TabIndex = 43;
			this.uiTextBox4.TabStop = false;
			// 
			// uiTextBox3
			// 
			this.uiTextBox3.bindingDataMember = "product_code";
			this.uiTextBox3.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox3.Location = new System.Drawing.Point(96, 56);
			this.uiTextBox3.Name = "uiTextBox3";
			this.uiTextBox3.ReadOnly = true;
			this.uiTextBox3.Size = new System.Drawing.Size(96, 22);
			this.uiTextBox3.TabIndex = 42;
			this.uiTextBox3.TabStop = false;
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "client_acc_code";
			this.uiTextBox2.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox2.Location = new System.Drawing.Point(96, 32);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.ReadOnly = true;
			this.uiTextBox2.Size = new System.Drawing.Size(96, 22);
			this.uiTextBox2.TabIndex = 41;
			this.uiTextBox2.TabStop = false;
			// 
			// txtOrderNo
			// 
			this.txtOrderNo.bindingDataMember = "";
			this.txtOrderNo.Location = new System.Drawing.Point(96, 8);
			this.txtOrderNo.Name = "txtOrderNo";
			this.txtOrderNo.Size = new System.Drawing.Size(68, 22);
			this.txtOrderNo.TabIndex = 40;
			this.txtOrderNo.Validating += new System.ComponentModel.CancelEventHandler(this.uiTextBox1_Validating);
			// 
			// uiLabel9
			// 
			this.uiLabel9.Location = new System.Drawing.Point(200, 104);
			this.uiLabel9.Name = "uiLabel9";
			this.uiLabel9.Size = new System.Drawing.Size(88, 23);
			this.uiLabel9.TabIndex = 39;
			this.uiLabel9.Text = "=OutstandQty";
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(8, 104);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(88, 23);
			this.uiLabel5.TabIndex = 37;
			this.uiLabel5.Text = "=Qty";
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(8, 80);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(88, 23);
			this.uiLabel4.TabIndex = 36;
			this.uiLabel4.Text = "=Price";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(8, 56);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(88, 23);
			this.uiLabel3.TabIndex = 35;
			this.uiLabel3.Text = "=Product";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 32);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(88, 23);
			this.uiLabel2.TabIndex = 34;
			this.uiLabel2.Text = "=ClientAcc";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(16, 8);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(80, 16);
			this.uiLabel1.TabIndex = 33;
			this.uiLabel1.Text = "=OrderNo";
			// 
			// gridExecution
			// 
			this.gridExecution.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridExecution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.gridExecution.Cursor = System.Windows.Forms.Cursors.VSplit;
			this.gridExecution.DataSource = this.dsOrders.executed_trades;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.gridExecution.DesignTimeLayout = gridEXLayout1;
			this.gridExecution.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridExecution.gridAttribute.allowAddNew = false;
			this.gridExecution.gridAttribute.allowDelete = false;
			this.gridExecution.gridAttribute.allowEdit = false;
			this.gridExecution.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.CellSelect;
			this.gridExecution.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																											  this.gsPrice,
																											  this.gsQty,
																											  this.gsCancelLink,
																											  this.gsBS,
																											  this.gsProduct});
			this.gridExecution.Location = new System.Drawing.Point(8, 128);
			this.gridExecution.Name = "gridExecution";
			this.gridExecution.Size = new System.Drawing.Size(414, 168);
			this.gridExecution.TabIndex = 54;
			this.gridExecution.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridExecution.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridExecution_LoadingRow);
			// 
			// gsPrice
			// 
			this.gsPrice.dataType = lib.info.DataType.Double;
			this.gsPrice.decimalPlaces = -1;
			this.gsPrice.headerText = "=Price";
			this.gsPrice.key = "price";
			// 
			// gsQty
			// 
			this.gsQty.dataType = lib.info.DataType.Double;
			this.gsQty.decimalPlaces = 0;
			this.gsQty.headerText = "=Qty";
			this.gsQty.key = "qty";
			// 
			// gsCancelLink
			// 
			this.gsCancelLink.editStyle = lib.ui.control.UIGridColumnEditStyle.Button;
			this.gsCancelLink.key = "cancel_link";
			this.gsCancelLink.LinkClicked += new lib.ui.events.UIGridCellEventHandler(this.gsCancelLink_LinkClicked);
			// 
			// gsBS
			// 
			this.gsBS.headerText = "=BS";
			this.gsBS.key = "bs_flag";
			// 
			// gsProduct
			// 
			this.gsProduct.headerText = "=Product";
			this.gsProduct.key = "product_id";
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(428, 209);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(88, 23);
			this.uiLabel6.TabIndex = 57;
			this.uiLabel6.Tag = "EXECUTED_ORDER";
			this.uiLabel6.Text = "=ExecQty";
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(428, 185);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Size = new System.Drawing.Size(88, 23);
			this.uiLabel7.TabIndex = 56;
			this.uiLabel7.Tag = "EXECUTED_ORDER";
			this.uiLabel7.Text = "=ExecPrice";
			// 
			// btnAdd
			// 
			this.btnAdd.Enabled = false;
			this.btnAdd.imageSize = new System.Drawing.Size(24, 24);
			this.btnAdd.Location = new System.Drawing.Point(432, 269);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(88, 23);
			this.btnAdd.TabIndex = 60;
			this.btnAdd.Tag = "EDIT";
			this.btnAdd.Text = "=Btn.Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// taskClear
			// 
			this.taskClear.imageName = "new.ico";
			this.taskClear.ActionPerformed += new System.EventHandler(this.taskClear_ActionPerformed);
			// 
			// textBoxPrice1
			// 
			this.textBoxPrice1.bindingDataMember = "price";
			this.textBoxPrice1.bindingDataSource = this.dsOrders.orders;
			this.textBoxPrice1.Location = new System.Drawing.Point(96, 80);
			this.textBoxPrice1.Name = "textBoxPrice1";
			this.textBoxPrice1.ReadOnly = true;
			this.textBoxPrice1.Size = new System.Drawing.Size(96, 22);
			this.textBoxPrice1.TabIndex = 62;
			this.textBoxPrice1.TabStop = false;
			this.textBoxPrice1.Text = "0";
			this.textBoxPrice1.Value = new decimal(new int[] {
																 0,
																 0,
																 0,
																 0});
			this.textBoxPrice1.WordWrap = false;
			// 
			// txtExecPrice
			// 
			this.txtExecPrice.Enabled = false;
			this.txtExecPrice.Location = new System.Drawing.Point(516, 187);
			this.txtExecPrice.Name = "txtExecPrice";
			this.txtExecPrice.Size = new System.Drawing.Size(96, 22);
			this.txtExecPrice.TabIndex = 63;
			this.txtExecPrice.Tag = "EDIT";
			this.txtExecPrice.Text = "0";
			this.txtExecPrice.Value = new decimal(new int[] {
																0,
																0,
																0,
																0});
			this.txtExecPrice.WordWrap = false;
			// 
			// uiButton1
			// 
			this.uiButton1.imageSize = new System.Drawing.Size(24, 24);
			this.uiButton1.Location = new System.Drawing.Point(524, 269);
			this.uiButton1.Name = "uiButton1";
			this.uiButton1.Size = new System.Drawing.Size(88, 23);
			this.uiButton1.TabIndex = 64;
			this.uiButton1.Tag = "EXECUTED_ORDER";
			this.uiButton1.Text = "=Btn.Exit";
			this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
			// 
			// txtExecQty
			// 
			this.txtExecQty.changeSize = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  -2147483648});
			this.txtExecQty.Enabled = false;
			this.txtExecQty.Location = new System.Drawing.Point(516, 213);
			this.txtExecQty.lotSize = new System.Decimal(new int[] {
																	   0,
																	   0,
																	   0,
																	   0});
			this.txtExecQty.Name = "txtExecQty";
			this.txtExecQty.Size = new System.Drawing.Size(96, 22);
			this.txtExecQty.TabIndex = 65;
			this.txtExecQty.Tag = "EDIT";
			this.txtExecQty.Text = "0";
			this.txtExecQty.Value = new decimal(new int[] {
															  0,
															  0,
															  0,
															  0});
			this.txtExecQty.WordWrap = false;
			// 
			// lblBS
			// 
			this.lblBS.bindingDataMember = "bs_flag";
			this.lblBS.bindingDataSource = this.dsOrders.orders;
			this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBS.Location = new System.Drawing.Point(200, 8);
			this.lblBS.Name = "lblBS";
			this.lblBS.Size = new System.Drawing.Size(48, 24);
			this.lblBS.TabIndex = 67;
			this.lblBS.Text = "";
			this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStatus
			// 
			this.lblStatus.bindingDataMember = "order_status";
			this.lblStatus.bindingDataSource = this.dsOrders.orders;
			this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblStatus.Location = new System.Drawing.Point(256, 8);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(224, 23);
			this.lblStatus.TabIndex = 66;
			this.lblStatus.Text = "";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSearch
			// 
			this.btnSearch.imageSize = new System.Drawing.Size(24, 24);
			this.btnSearch.Location = new System.Drawing.Point(168, 8);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(24, 23);
			this.btnSearch.TabIndex = 68;
			this.btnSearch.TabStop = false;
			this.btnSearch.Tag = "";
			this.btnSearch.Text = "?";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(464, 138);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.Size = new System.Drawing.Size(52, 21);
			this.uiLabel8.TabIndex = 71;
			this.uiLabel8.Tag = "PRODUCT_LEG";
			this.uiLabel8.Text = "=Product";
			this.uiLabel8.Visible = false;
			// 
			// txtLegProduct
			// 
			this.txtLegProduct.FormattingEnabled = true;
			this.txtLegProduct.Location = new System.Drawing.Point(516, 138);
			this.txtLegProduct.Name = "txtLegProduct";
			this.txtLegProduct.Size = new System.Drawing.Size(157, 20);
			this.txtLegProduct.TabIndex = 72;
			this.txtLegProduct.Tag = "PRODUCT_LEG";
			this.txtLegProduct.Visible = false;
			this.txtLegProduct.SelectedIndexChanged += new System.EventHandler(this.txtLegProduct_SelectedIndexChanged);
			// 
			// lblLegBS
			// 
			this.lblLegBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLegBS.Location = new System.Drawing.Point(512, 161);
			this.lblLegBS.Name = "lblLegBS";
			this.lblLegBS.Size = new System.Drawing.Size(48, 24);
			this.lblLegBS.TabIndex = 73;
			this.lblLegBS.Tag = "PRODUCT_LEG";
			this.lblLegBS.Text = "";
			this.lblLegBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLegBS.Visible = false;
			// 
			// uiLabel10
			// 
			this.uiLabel10.Location = new System.Drawing.Point(566, 161);
			this.uiLabel10.Name = "uiLabel10";
			this.uiLabel10.Size = new System.Drawing.Size(46, 23);
			this.uiLabel10.TabIndex = 74;
			this.uiLabel10.Tag = "PRODUCT_LEG";
			this.uiLabel10.Text = "=No.";
			// 
			// lblLegNo
			// 
			this.lblLegNo.Location = new System.Drawing.Point(618, 162);
			this.lblLegNo.Name = "lblLegNo";
			this.lblLegNo.Size = new System.Drawing.Size(35, 23);
			this.lblLegNo.TabIndex = 75;
			this.lblLegNo.Tag = "PRODUCT_LEG";
			this.lblLegNo.Text = "";
			// 
			// ViewOrderExecutionBase
			// 
			this.Controls.Add(this.lblLegNo);
			this.Controls.Add(this.uiLabel10);
			this.Controls.Add(this.lblLegBS);
			this.Controls.Add(this.txtLegProduct);
			this.Controls.Add(this.uiLabel8);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.lblBS);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.textBoxPrice1);
			this.Controls.Add(this.gridExecution);
			this.Controls.Add(this.txtExecQty);
			this.Controls.Add(this.uiButton1);
			this.Controls.Add(this.txtExecPrice);
			this.Controls.Add(this.uiNumericTextBox4);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.uiLabel6);
			this.Controls.Add(this.uiLabel7);
			this.Controls.Add(this.uiNumericTextBox2);
			this.Controls.Add(this.uiTextBox5);
			this.Controls.Add(this.uiTextBox4);
			this.Controls.Add(this.uiTextBox3);
			this.Controls.Add(this.uiTextBox2);
			this.Controls.Add(this.txtOrderNo);
			this.Controls.Add(this.uiLabel9);
			this.Controls.Add(this.uiLabel5);
			this.Controls.Add(this.uiLabel4);
			this.Controls.Add(this.uiLabel3);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiLabel1);
			this.Name = "ViewOrderExecutionBase";
			this.Size = new System.Drawing.Size(681, 312);
			this.Load += new System.EventHandler(this.ViewOrderExecution_Load);
			this.Controls.SetChildIndex(this.uiLabel1, 0);
			this.Controls.SetChildIndex(this.uiLabel2, 0);
			this.Controls.SetChildIndex(this.uiLabel3, 0);
			this.Controls.SetChildIndex(this.uiLabel4, 0);
			this.Controls.SetChildIndex(this.uiLabel5, 0);
			this.Controls.SetChildIndex(this.uiLabel9, 0);
			this.Controls.SetChildIndex(this.txtOrderNo, 0);
			this.Controls.SetChildIndex(this.uiTextBox2, 0);
			this.Controls.SetChildIndex(this.uiTextBox3, 0);
			this.Controls.SetChildIndex(this.uiTextBox4, 0);
			this.Controls.SetChildIndex(this.uiTextBox5, 0);
			this.Controls.SetChildIndex(this.uiNumericTextBox2, 0);
			this.Controls.SetChildIndex(this.uiLabel7, 0);
			this.Controls.SetChildIndex(this.uiLabel6, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			this.Controls.SetChildIndex(this.uiNumericTextBox4, 0);
			this.Controls.SetChildIndex(this.txtExecPrice, 0);
			this.Controls.SetChildIndex(this.uiButton1, 0);
			this.Controls.SetChildIndex(this.txtExecQty, 0);
			this.Controls.SetChildIndex(this.gridExecution, 0);
			this.Controls.SetChildIndex(this.textBoxPrice1, 0);
			this.Controls.SetChildIndex(this.lblStatus, 0);
			this.Controls.SetChildIndex(this.lblBS, 0);
			this.Controls.SetChildIndex(this.btnSearch, 0);
			this.Controls.SetChildIndex(this.uiLabel8, 0);
			this.Controls.SetChildIndex(this.txtLegProduct, 0);
			this.Controls.SetChildIndex(this.lblLegBS, 0);
			this.Controls.SetChildIndex(this.uiLabel10, 0);
			this.Controls.SetChildIndex(this.lblLegNo, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridExecution)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#region Retrieve

		public void retrieveOrderById(string a_order_id)
		{
			obmeno.order.IOrderFlowManager service = (obmeno.order.IOrderFlowManager)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
			obmeno.order.DSOrders orders = service.getUserOrderById(a_order_id);
			this.retrieveTrade(orders);
		}

		public void retrieveOrderByNo(string a_order_no)
		{
			obmeno.order.IOrderFlowManager service = (obmeno.order.IOrderFlowManager)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
			obmeno.order.DSOrders trade = service.getUserOrderByNo(a_order_no);
			this.retrieveTrade(trade);
		}

		/// <summary>
		/// The incoming set must hold at least one orders row, because index 0 is read before any
		/// check.
		/// </summary>
		private void retrieveTrade(obmeno.order.DSOrders a_order)
		{			
			// Lot size and price code are reset before the status check, so a rejected order
			// leaves no settings from the previously loaded product.
			this.dsOrders.Clear();
			txtExecQty.lotSize = 0;
			txtExecPrice.psCode = null;

			string orderStatus = a_order.orders[0].order_status;
			// Only queued, New and FullyExec orders are accepted; any other status throws, with
			// the status turned into a lookup key such as "=Lookup.ORDER_STATUS." plus the code.
			if (obmeno.info.MTSInfo.isQueuedOrder(orderStatus) || orderStatus == obmeno.order.OrderStatus.New || orderStatus == obmeno.order.OrderStatus.FullyExec)
			{
				DataRow rowProduct = obmeno.info.MTSClientInfo.getProductById(a_order.orders[0].product_id);
				txtExecQty.lotSize = Convert.ToDecimal(rowProduct["lot_size"]);
				txtExecPrice.psCode = rowProduct["ps_code"].ToString();

				this.dsOrders.Merge(a_order);
				string orderId = this.dsOrders.orders[0].order_id;
				obmeno.order.ITradingEngine service = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
				DataTable dataTrade = service.getOrderExecutionsDetail(orderId);
				// DataSet.Merge matches tables by name, so renaming the result makes its rows go
				// into executed_trades rather than into a new table.
				dataTrade.TableName = this.dsOrders.executed_trades.TableName;
				this.dsOrders.Merge(dataTrade);

				bool notExecOrder = a_order.orders[0]["order_class"].ToString() != obmeno.order.OrderClass.ExecutedOrder;
				// EDIT controls are enabled first and then shown or hidden, so for an
				// ExecutedOrder class they end up enabled but hidden, along with the
				// EXECUTED_ORDER labels and exit button.
				lib.util.Library.setControlsEnabled(this, "EDIT", true);
				lib.util.Library.setControlsVisible(this, "EDIT", notExecOrder);
				lib.util.Library.setControlsVisible(this, "EXECUTED_ORDER", notExecOrder);

				this.txtOrderNo.Text = this.dsOrders.orders[0].order_no;
				// The order number is locked while an order is loaded; taskClear unlocks it again.
				this.txtOrderNo.Enabled = false;

				// Product Leg
				obmeno.cache.ICommonCacheService cacheService = (obmeno.cache.ICommonCacheService) lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.CommonCacheService);
				// Copy gives the lookup its own table, separate from the one the cache service
				// returned.
				DataTable dataProductLeg = cacheService.getProductLegs(this.dsOrders.orders[0].product_id).Copy();
				if (dataProductLeg.Rows.Count > 0)
				{
					this.txtLegProduct.initLookup("PRODUCT_LEG", dataProductLeg);
					lib.util.Library.setControlsVisible(this, "PRODUCT_LEG", true);
				}
				else
				{
					lib.util.Library.setControlsVisible(this, "PRODUCT_LEG", false);
				}

				// This must run after PRODUCT_LEG visibility is set, because setTextBoxValue picks
				// the default price from that visibility.
				this.setTextBoxValue();
			}
			else
			{
				throw new lib.exception.AppException("Error.NotOutstandOrder", "=Lookup.ORDER_STATUS." + orderStatus);
			}
		}

		private void setTextBoxValue()
		{
			// With legs shown the order price is not offered as a default, so the user has to type
			// a leg price; btnAdd_Click rejects a price of 0.
			if (this.txtLegProduct.Visible)
			{
				this.txtExecPrice.Value = 0;
			}
			else
			{
				this.txtExecPrice.Value = this.dsOrders.orders[0].price;
			}
			this.txtExecQty.Value = this.dsOrders.orders[0].outstand_qty;
        }

		#endregion

		#region Event

		private void button1_Click(object sender, System.EventArgs e)
		{
			this.performTask(tbExit);
		}

		/// <summary>
		/// Sends one execution for the loaded order, then reloads the whole order so the
		/// outstanding quantity and the grid reflect the server's state.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			obmeno.order.OrderAction action = new obmeno.order.OrderAction();
			action.actionCode = obmeno.order.OrderActionCode.Exec;

			string orderId = this.dsOrders.orders[0].order_id;
			action.actionOrder.orders[0].order_id = orderId;
			obmeno.order.DSOrders.executed_tradesRow tradeRow = action.actionOrder.executed_trades.Newexecuted_tradesRow();
			tradeRow.price = (decimal)txtExecPrice.Value;
			tradeRow.qty = (decimal)txtExecQty.Value;
			// These checks run before any service call, so a price or quantity of 0 raises
			// "Error.InvalidValue" with "=Price" or "=Qty" and nothing is sent.
			if (tradeRow.price == 0)
			{
				throw new lib.exception.AppException("Error.InvalidValue", "=Price");
			}
			if (tradeRow.qty == 0)
			{
				throw new lib.exception.AppException("Error.InvalidValue", "=Qty");
			}

			// The leg product and side are sent only when the leg controls are visible; otherwise
			// the row's product_id and bs_flag are left unset.
			if (this.txtLegProduct.Visible)
			{
				tradeRow.product_id = txtLegProduct.Text;
			}
			if (this.lblLegBS.Visible)
			{
				tradeRow.bs_flag = lib.util.Library.toString(this.lblLegBS.Value);
			}

			action.actionOrder.executed_trades.Addexecuted_tradesRow(tradeRow);

			obmeno.order.IOrderFlowManager service = (obmeno.order.IOrderFlowManager)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
			service.performOrderActionAndReturnOrder(action);
			// The order is re-read by id instead of merging the returned order, so the execution
			// list is fetched again as well.
			this.retrieveOrderById(orderId);

			lib.util.ClientLib.setFocus(this, this.txtExecPrice);
		}

		/// <summary>
		/// Blank text does nothing. A failed lookup, including the status error from retrieveTrade,
		/// is reported and the event is cancelled, so focus stays in the order number box.
		/// </summary>
		private void uiTextBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (!lib.util.Library.isEmpty(this.txtOrderNo.Text))
				{
					this.retrieveOrderByNo(this.txtOrderNo.Text);

					lib.util.ClientLib.setFocus(this, this.txtExecPrice);
					
				}
			}
			catch (Exception exp)
			{
				lib.util.ClientLib.errHandle(this, exp);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Disabling EDIT turns off btnAdd and the execution price and quantity inputs until
		/// another order is loaded.
		/// </summary>
		private void taskClear_ActionPerformed(object sender, System.EventArgs e)
		{
			this.dsOrders.Clear();
			this.txtOrderNo.Enabled = true;
			lib.util.Library.setControlsEnabled(this, "EDIT", false);
			lib.util.ClientLib.setFocus(this, this.txtOrderNo);
		}

		private void gridExecution_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			try
			{
				// Only record rows get the cancel text; the total row that the grid shows is
				// skipped.
				if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
				{
					e.Row.Cells["cancel_link"].Value = lib.info.ClientInfo.msg("Cancel");
				}
			}
			catch (Exception exp)
			{
				lib.util.ClientLib.errHandle(this, exp);
			}
		}		

		private void debugOut(object a_msg, params object[] a_param)
		{
			lib.util.Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// Asks for confirmation, and asks a second time when the fill carries an exchange trade
		/// reference; answering No at either prompt leaves the data unchanged.
		/// </summary>
		private void gsCancelLink_LinkClicked(object sender, lib.ui.events.UIGridCellEventArgs e)
		{
			DataRow row = this.gridExecution.getSelectedRow();
			if (row != null)
			{
				if (lib.util.ClientLib.showConfirm(this, lib.info.ClientInfo.msg("Msg.AskDelete"), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
				{
					if (!lib.util.Library.isEmpty(row["exch_trade_ref"]))
					{
						if (lib.util.ClientLib.showConfirm(this, lib.info.ClientInfo.msg("ViewOrderExecution.AskDeleteExTrade"), System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
						{
							return;
						}
					}

					obmeno.order.OrderAction action = new obmeno.order.OrderAction();
					action.actionCode = obmeno.order.OrderActionCode.CancelExec;
					action.actionOrder.orders[0].order_id = this.dsOrders.orders[0].order_id;
					obmeno.order.DSOrders.executed_tradesRow tradeRow = action.actionOrder.executed_trades.Newexecuted_tradesRow();
					// The row is added before trade_id is assigned; this still works because the
					// added row and tradeRow are the same object.
					action.actionOrder.executed_trades.Addexecuted_tradesRow(tradeRow);
					tradeRow.trade_id = row["trade_id"].ToString();
					obmeno.order.IOrderFlowManager service = (obmeno.order.IOrderFlowManager) lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
					obmeno.order.DSOrders orderResult = service.performOrderActionAndReturnOrder(action);
					// Merging by the order_id key updates the order fields held locally, including
					// outstand_qty.
					dsOrders.Merge(orderResult);

					// Delete only marks the row; AcceptChanges then removes it from the table,
					// which is what the grid shows after Refresh.
					row.Delete();
					dsOrders.AcceptChanges();
					this.gridExecution.Refresh();
					
					// This refreshes the execution quantity from the outstand_qty that was just
					// merged.
					this.setTextBoxValue();
					lib.util.ClientLib.setFocus(this, this.txtExecPrice);
				}
			}
		}

		private void uiButton1_Click(object sender, System.EventArgs e)
		{
			this.performTask(tbExit);
		}

		private void ViewOrderExecution_Load(object sender, System.EventArgs e)
		{
			// txtOrderNo is disabled only while an order is loaded, so focus goes to the price
			// input when the view opens with an order already loaded.
			if (this.txtOrderNo.Enabled)
			{
				lib.util.ClientLib.setFocus(this, this.txtOrderNo);
			}
			else
			{
				lib.util.ClientLib.setFocus(this, this.txtExecPrice);
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{					
			lib.data.ParameterRow paramWhere = new lib.data.ParameterRow();
			paramWhere.addParameter("user_code", lib.info.ClientInfo.CurrentLogonUser);
			paramWhere.addParameter("updated_time", lib.util.ClientLib.getServerSysDate());			
			paramWhere.addParameter("exchange_code", obmeno.info.MTSClientInfo.getUserDefaultExchangeCode());

			lib.ui.appform.UIViewLookup dialog = lib.ui.appform.UIViewLookup.createViewLookup("ORDER_ENQUIRY", paramWhere, null);

			// The formatting handler is attached before initOrderGrid sets up the lookup grid's
			// columns.
			dialog.gridLookup.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grid_FormattingRow);
			ViewOrders.initOrderGrid(dialog.gridLookup);
			dialog.gridLookup.gridAttribute.columnAutoResize = false;
			
			if (dialog.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
			{
				DataRow trade = dialog.getSelectedRow();
				if (trade!= null)
				{
					// Cancelling the dialog, or confirming with no row selected, leaves the
					// current order as it is.
					this.retrieveOrderById(trade["order_id"].ToString());
				}
			}
		}

		private void grid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			try
			{
				ViewOrders.rowFormatOrderGrid(e);
			}
			catch (Exception exp)
			{
				lib.util.Library.errHandle(this, exp);
			}
		}

		private void txtLegProduct_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataRow rowProduct = this.txtLegProduct.findSelectedRow();
			if (this.dsOrders.orders.Count > 0 && rowProduct != null)
			{
				string orderBs = this.dsOrders.orders[0].bs_flag;
				// A negative leg quantity reverses the order's side. For example, a Buy order with
				// a leg quantity of -1 shows Sell for that leg, and a quantity of 2 keeps Buy.
				if (lib.util.Library.toDecimal(rowProduct["qty"]) < 0)
				{
					if (orderBs == obmeno.order.BSFlag.Buy)
					{
						orderBs = obmeno.order.BSFlag.Sell;
					}
					else
					{
						orderBs = obmeno.order.BSFlag.Buy;
					}
				}
				this.lblLegBS.Value = orderBs;
				this.lblLegNo.Text = lib.util.Library.toInt(rowProduct["leg_no"]).ToString();
			}
			else
			{
				// With no order loaded or no leg selected, the side and leg number are cleared.
				this.lblLegBS.Text = null;
				this.lblLegNo.Text = null;
			}
		}
		#endregion




	}
}
