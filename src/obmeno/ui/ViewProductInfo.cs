/*
 * Shows one product's settings for editing. Product fields are read-only and bound to the product
 * table. Editable loan percents, margin-class percents, disallow flags and market order ratio are
 * bound to product_info, and a grid lists the product's trading limits. datasetControl loads all
 * three tables under the key PRODUCT_INFO, passing the user's default exchange code before the
 * open. After the open it enables Save, fills in the limit names and clears the market order ratio
 * on a new info row. After a save it drops the server's cached product info for the product.
 * Clearing the data set disables Save, and the toolbar New and Delete buttons are hidden
 * throughout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using lib.ui.appform;
using lib.ui.control;
using lib.service;
using lib.data;
using lib.cs;
using obmeno.info;

namespace obmeno.ui
{
	/// <summary>
	/// UIViewProductInfo 的摘要描述。
	/// </summary>
	public class ViewProductInfo : UIControlFormView
	{
		private UITextBox uiTextBox2;
		private UICombo uiCombo1;
		private UILabel uiLabel2;
		private UILabel uiLabel1;
		private UILabel uiLabel3;
		private UINumericTextBox uiNumericTextBox1;
		private UILabel uiLabel4;
		private UILabel uiLabel5;
		private UILabel uiLabel6;
		private UILabel uiLabel7;
		private UILabel uiLabel9;
		private UINumericTextBox uiNumericTextBox2;
		private UITextBox txtCode;
		/// <summary>
		/// Holds the product row; every control bound to it is read-only or disabled, so its values
		/// are shown but never edited in this view.
		/// </summary>
		private DataTable tableProduct;
		/// <summary>
		/// Named product_info and listed as the single-row table of datasetControl; the loan
		/// percents, disallow flags, market order ratio and trading hour bind to its one row.
		/// </summary>
		private DataTable tableProductInfo;
		private UICheckBox uiCheckBox7;
		private UITextBox uiTextBox1;
		private UITextBox uiTextBox3;
		private UITextBox uiTextBox4;
		private UICheckBox uiCheckBox2;
		private UICheckBox uiCheckBox1;
		private UIButton btnDeleteLimit;
		private UIButton btnAddLimit;
		private UIGrid gridLimit;
		/// <summary>
		/// Rows of product_limit: name is shown with a Label edit style, and the three limit
		/// columns are decimals whose null shows as unlimited (approve, reject) or default (alert)
		/// text.
		/// </summary>
		private DataTable tableLimit;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private UIGridColumnStyle gsName;
		private UIGridColumnStyle gsApproveLimit;
		private UIGridColumnStyle gsRejectLimit;
		private DataColumn dataColumn5;
		private UIGridColumnStyle gsAlertLimit;
		private UICheckBox uiCheckBox3;
		private UINumericTextBox uiNumericTextBox3;
		private UILabel uiLabel8;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private UILabel uiLabel10;
		private UITextBox uiTextBox5;
		private UITabControl uiTabControl1;
		private System.Windows.Forms.TabPage pageLimit;
		private System.Windows.Forms.TabPage pageMarginClass;
		private UIGroupBox uiGroupBox5;
		private UILabel uiLabel42;
		private System.Windows.Forms.Label label6;
		private UINumericTextBox uiNumericTextBox8;
		private System.Windows.Forms.Label label5;
		private UINumericTextBox uiNumericTextBox7;
		private System.Windows.Forms.Label label4;
		private UINumericTextBox uiNumericTextBox6;
		private System.Windows.Forms.Label label3;
		private UINumericTextBox uiNumericTextBox5;
		private System.Windows.Forms.Label label7;
		private UINumericTextBox uiNumericTextBox4;
		private UILabel uiLabel41;
		private UILabel uiLabel40;
		private UILabel uiLabel39;
		private UILabel uiLabel38;
		private UILabel uiLabel37;
		private UILabel uiLabel11;
		private UILabel uiLabel12;
		private UILabel uiLabel13;
		private UILabel uiLabel14;
		/// <summary>
		/// 設計工具所需變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// All control setup and the data set event wiring come from InitializeComponent.
		/// </summary>
		public ViewProductInfo()
		{
			// 此為 Windows Form 設計工具所需的呼叫。
			InitializeComponent();
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer.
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
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout uiCombo1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridLimit_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.txtCode = new lib.ui.control.UITextBox();
            this.tableProduct = new System.Data.DataTable();
            this.uiTextBox2 = new lib.ui.control.UITextBox();
            this.uiCombo1 = new lib.ui.control.UICombo();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.tableProductInfo = new System.Data.DataTable();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
            this.uiCheckBox7 = new lib.ui.control.UICheckBox();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.uiTextBox3 = new lib.ui.control.UITextBox();
            this.uiTextBox4 = new lib.ui.control.UITextBox();
            this.uiCheckBox2 = new lib.ui.control.UICheckBox();
            this.uiCheckBox1 = new lib.ui.control.UICheckBox();
            this.btnDeleteLimit = new lib.ui.control.UIButton();
            this.btnAddLimit = new lib.ui.control.UIButton();
            this.gridLimit = new lib.ui.control.UIGrid();
            this.tableLimit = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsApproveLimit = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsRejectLimit = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAlertLimit = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiCheckBox3 = new lib.ui.control.UICheckBox();
            this.uiNumericTextBox3 = new lib.ui.control.UINumericTextBox();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.uiTextBox5 = new lib.ui.control.UITextBox();
            this.uiTabControl1 = new lib.ui.control.UITabControl();
            this.pageLimit = new System.Windows.Forms.TabPage();
            this.pageMarginClass = new System.Windows.Forms.TabPage();
            this.uiGroupBox5 = new lib.ui.control.UIGroupBox();
            this.uiLabel42 = new lib.ui.control.UILabel();
            this.label6 = new System.Windows.Forms.Label();
            this.uiNumericTextBox8 = new lib.ui.control.UINumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uiNumericTextBox7 = new lib.ui.control.UINumericTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.uiNumericTextBox6 = new lib.ui.control.UINumericTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uiNumericTextBox5 = new lib.ui.control.UINumericTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
            this.uiLabel41 = new lib.ui.control.UILabel();
            this.uiLabel40 = new lib.ui.control.UILabel();
            this.uiLabel39 = new lib.ui.control.UILabel();
            this.uiLabel38 = new lib.ui.control.UILabel();
            this.uiLabel37 = new lib.ui.control.UILabel();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.uiLabel12 = new lib.ui.control.UILabel();
            this.uiLabel13 = new lib.ui.control.UILabel();
            this.uiLabel14 = new lib.ui.control.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableProductInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).BeginInit();
            this.uiTabControl1.SuspendLayout();
            this.pageLimit.SuspendLayout();
            this.pageMarginClass.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableProduct,
            this.tableProductInfo,
            this.tableLimit});
            // 
            // datasetControl
            // 
            this.datasetControl.controlKey = "PRODUCT_INFO";
            this.datasetControl.singleRowTableNames = "product_info";
            this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
            this.datasetControl.DataSetOpenBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetOpenBefore);
            this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
            this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
            // 
            // tbNew
            // 
            this.tbNew.visible = false;
            // 
            // tbDelete
            // 
            this.tbDelete.visible = false;
            // 
            // txtCode
            // 
            this.txtCode.bindingDataMember = "product_code";
            this.txtCode.bindingDataSource = this.tableProduct;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(400, 8);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(120, 22);
            this.txtCode.TabIndex = 1;
            this.txtCode.TabStop = false;
            this.txtCode.Text = "UITEXTBOX1";
            this.txtCode.Value = "uiTextBox1";
            // 
            // tableProduct
            // 
            this.tableProduct.TableName = "product";
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.bindingDataMember = "name";
            this.uiTextBox2.bindingDataSource = this.tableProduct;
            this.uiTextBox2.Location = new System.Drawing.Point(112, 32);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.ReadOnly = true;
            this.uiTextBox2.Size = new System.Drawing.Size(408, 22);
            this.uiTextBox2.TabIndex = 2;
            this.uiTextBox2.TabStop = false;
            this.uiTextBox2.Text = "uiTextBox2";
            this.uiTextBox2.Value = "uiTextBox2";
            // 
            // uiCombo1
            // 
            this.uiCombo1.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo1.bindingDataMember = "status";
            this.uiCombo1.bindingDataSource = this.tableProduct;
            this.uiCombo1.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.uiCombo1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            uiCombo1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
                "ridEXLayoutData>";
            this.uiCombo1.DesignTimeLayout = uiCombo1_DesignTimeLayout;
            this.uiCombo1.DisplayMember = "";
            this.uiCombo1.Enabled = false;
            this.uiCombo1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo1.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.uiCombo1.Location = new System.Drawing.Point(112, 56);
            this.uiCombo1.lookupCondition = "PRO_STATUS";
            this.uiCombo1.lookupKey = "SYS_LOOKUP";
            this.uiCombo1.Name = "uiCombo1";
            this.uiCombo1.Size = new System.Drawing.Size(176, 22);
            this.uiCombo1.TabIndex = 3;
            this.uiCombo1.ValueMember = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(296, 8);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(96, 23);
            this.uiLabel2.TabIndex = 5;
            this.uiLabel2.Text = "=ProductCode";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 32);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.TabIndex = 6;
            this.uiLabel1.Text = "=Name";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 56);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.TabIndex = 7;
            this.uiLabel3.Text = "=Status";
            // 
            // uiNumericTextBox1
            // 
            this.uiNumericTextBox1.bindingDataMember = "lot_size";
            this.uiNumericTextBox1.bindingDataSource = this.tableProduct;
            this.uiNumericTextBox1.DecimalDigits = 0;
            this.uiNumericTextBox1.Location = new System.Drawing.Point(400, 80);
            this.uiNumericTextBox1.Name = "uiNumericTextBox1";
            this.uiNumericTextBox1.ReadOnly = true;
            this.uiNumericTextBox1.Size = new System.Drawing.Size(88, 22);
            this.uiNumericTextBox1.TabIndex = 8;
            this.uiNumericTextBox1.TabStop = false;
            this.uiNumericTextBox1.Text = "0";
            this.uiNumericTextBox1.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox1.WordWrap = false;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(296, 80);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(96, 23);
            this.uiLabel4.TabIndex = 9;
            this.uiLabel4.Text = "=LotSize";
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(8, 104);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.TabIndex = 10;
            this.uiLabel5.Text = "=ProPS";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(8, 8);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.TabIndex = 12;
            this.uiLabel6.Text = "=ExchangeCode";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(8, 80);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.TabIndex = 15;
            this.uiLabel7.Text = "=Ccy";
            // 
            // tableProductInfo
            // 
            this.tableProductInfo.TableName = "product_info";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(8, 128);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.TabIndex = 18;
            this.uiLabel9.Text = "=LoanPercent";
            // 
            // uiNumericTextBox2
            // 
            this.uiNumericTextBox2.bindingDataMember = "loan_percent";
            this.uiNumericTextBox2.bindingDataSource = this.tableProductInfo;
            this.uiNumericTextBox2.Location = new System.Drawing.Point(112, 128);
            this.uiNumericTextBox2.Name = "uiNumericTextBox2";
            this.uiNumericTextBox2.Size = new System.Drawing.Size(96, 22);
            this.uiNumericTextBox2.TabIndex = 19;
            this.uiNumericTextBox2.Text = "0.00";
            this.uiNumericTextBox2.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox2.WordWrap = false;
            // 
            // uiCheckBox7
            // 
            this.uiCheckBox7.bindingDataMember = "is_high_risk";
            this.uiCheckBox7.bindingDataSource = this.tableProductInfo;
            this.uiCheckBox7.dataType = lib.info.DataType.DB_YORN;
            this.uiCheckBox7.Location = new System.Drawing.Point(328, 152);
            this.uiCheckBox7.Name = "uiCheckBox7";
            this.uiCheckBox7.Size = new System.Drawing.Size(120, 24);
            this.uiCheckBox7.TabIndex = 90;
            this.uiCheckBox7.Text = "=ViewProductInfo.HighRisk";
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.bindingDataMember = "exchange_code";
            this.uiTextBox1.bindingDataSource = this.tableProduct;
            this.uiTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.uiTextBox1.Location = new System.Drawing.Point(112, 8);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ReadOnly = true;
            this.uiTextBox1.Size = new System.Drawing.Size(96, 22);
            this.uiTextBox1.TabIndex = 91;
            this.uiTextBox1.TabStop = false;
            this.uiTextBox1.Text = "UITEXTBOX1";
            this.uiTextBox1.Value = "uiTextBox1";
            // 
            // uiTextBox3
            // 
            this.uiTextBox3.bindingDataMember = "ccy";
            this.uiTextBox3.bindingDataSource = this.tableProduct;
            this.uiTextBox3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.uiTextBox3.Location = new System.Drawing.Point(112, 80);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.ReadOnly = true;
            this.uiTextBox3.Size = new System.Drawing.Size(96, 22);
            this.uiTextBox3.TabIndex = 92;
            this.uiTextBox3.TabStop = false;
            this.uiTextBox3.Text = "UITEXTBOX3";
            this.uiTextBox3.Value = "UITEXTBOX3";
            // 
            // uiTextBox4
            // 
            this.uiTextBox4.bindingDataMember = "ps_code";
            this.uiTextBox4.bindingDataSource = this.tableProduct;
            this.uiTextBox4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.uiTextBox4.Location = new System.Drawing.Point(112, 104);
            this.uiTextBox4.Name = "uiTextBox4";
            this.uiTextBox4.ReadOnly = true;
            this.uiTextBox4.Size = new System.Drawing.Size(96, 22);
            this.uiTextBox4.TabIndex = 93;
            this.uiTextBox4.TabStop = false;
            this.uiTextBox4.Text = "UITEXTBOX4";
            this.uiTextBox4.Value = "UITEXTBOX4";
            // 
            // uiCheckBox2
            // 
            this.uiCheckBox2.bindingDataMember = "disallow_sell";
            this.uiCheckBox2.bindingDataSource = this.tableProductInfo;
            this.uiCheckBox2.dataType = lib.info.DataType.DB_YORN;
            this.uiCheckBox2.Location = new System.Drawing.Point(220, 152);
            this.uiCheckBox2.Name = "uiCheckBox2";
            this.uiCheckBox2.TabIndex = 95;
            this.uiCheckBox2.Text = "=DisallowSell";
            // 
            // uiCheckBox1
            // 
            this.uiCheckBox1.bindingDataMember = "disallow_buy";
            this.uiCheckBox1.bindingDataSource = this.tableProductInfo;
            this.uiCheckBox1.dataType = lib.info.DataType.DB_YORN;
            this.uiCheckBox1.Location = new System.Drawing.Point(112, 152);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.TabIndex = 94;
            this.uiCheckBox1.Text = "=DisallowBuy";
            this.uiCheckBox1.Value = "N";
            // 
            // btnDeleteLimit
            // 
            this.btnDeleteLimit.imageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteLimit.Location = new System.Drawing.Point(84, 132);
            this.btnDeleteLimit.Name = "btnDeleteLimit";
            this.btnDeleteLimit.Size = new System.Drawing.Size(75, 28);
            this.btnDeleteLimit.TabIndex = 17;
            this.btnDeleteLimit.Text = "=Btn.Delete";
            this.btnDeleteLimit.Click += new System.EventHandler(this.btnDeleteLimit_Click);
            // 
            // btnAddLimit
            // 
            this.btnAddLimit.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddLimit.Location = new System.Drawing.Point(4, 132);
            this.btnAddLimit.Name = "btnAddLimit";
            this.btnAddLimit.Size = new System.Drawing.Size(75, 28);
            this.btnAddLimit.TabIndex = 16;
            this.btnAddLimit.Text = "=Btn.Add";
            this.btnAddLimit.Click += new System.EventHandler(this.btnAddLimit_Click);
            // 
            // gridLimit
            // 
            this.gridLimit.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLimit.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridLimit.DataSource = this.tableLimit;
            gridLimit_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>product_limit</Caption><Columns Collection=" +
                "\"true\"><Column0 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><Key>" +
                "name</Key><Position>0</Position></Column0><Column1 ID=\"alert_limit\"><Captio" +
                "n>alert_limit</Caption><DataMember>alert_limit</DataMember><FormatString>c</Fo" +
                "rmatString><Key>alert_limit</Key><Position>1</Position><TextAlignment>Far</Tex" +
                "tAlignment></Column1><Column2 ID=\"approve_limit\"><Caption>approve_limit</Capti" +
                "on><DataMember>approve_limit</DataMember><FormatString>c</FormatString><Key>app" +
                "rove_limit</Key><Position>2</Position><TextAlignment>Far</TextAlignment></Colum" +
                "n2><Column3 ID=\"reject_limit\"><Caption>reject_limit</Caption><DataMember>reject" +
                "_limit</DataMember><FormatString>c</FormatString><Key>reject_limit</Key><Positio" +
                "n>3</Position><TextAlignment>Far</TextAlignment></Column3></Columns><GroupCondit" +
                "ion ID=\"\" /><Key>product_limit</Key></RootTable></GridEXLayoutData>";
            this.gridLimit.DesignTimeLayout = gridLimit_DesignTimeLayout;
            this.gridLimit.gridAttribute.allowAddNew = false;
            this.gridLimit.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
                                                                                                          this.gsName,
                                                                                                          this.gsApproveLimit,
                                                                                                          this.gsRejectLimit,
                                                                                                          this.gsAlertLimit});
            this.gridLimit.Location = new System.Drawing.Point(4, 4);
            this.gridLimit.Name = "gridLimit";
            this.gridLimit.Size = new System.Drawing.Size(536, 124);
            this.gridLimit.TabIndex = 13;
            // 
            // tableLimit
            // 
            this.tableLimit.Columns.AddRange(new System.Data.DataColumn[] {
                                                                              this.dataColumn1,
                                                                              this.dataColumn2,
                                                                              this.dataColumn3,
                                                                              this.dataColumn5});
            this.tableLimit.TableName = "product_limit";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "name";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "approve_limit";
            this.dataColumn2.DataType = typeof(decimal);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "reject_limit";
            this.dataColumn3.DataType = typeof(decimal);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "alert_limit";
            this.dataColumn5.DataType = typeof(decimal);
            // 
            // gsName
            // 
            this.gsName.editStyle = lib.ui.control.UIGridColumnEditStyle.Label;
            this.gsName.headerText = "=Name";
            this.gsName.key = "name";
            // 
            // gsApproveLimit
            // 
            this.gsApproveLimit.dataType = lib.info.DataType.DB_MONEY;
            this.gsApproveLimit.decimalPlaces = -1;
            this.gsApproveLimit.headerText = "=NeedApproveIfGreaterThan";
            this.gsApproveLimit.key = "approve_limit";
            this.gsApproveLimit.nullText = "=(Unlimited)";
            // 
            // gsRejectLimit
            // 
            this.gsRejectLimit.dataType = lib.info.DataType.DB_MONEY;
            this.gsRejectLimit.decimalPlaces = -1;
            this.gsRejectLimit.headerText = "=RejectIfGreaterThan";
            this.gsRejectLimit.key = "reject_limit";
            this.gsRejectLimit.nullText = "=(Unlimited)";
            // 
            // gsAlertLimit
            // 
            this.gsAlertLimit.dataType = lib.info.DataType.DB_MONEY;
            this.gsAlertLimit.decimalPlaces = -1;
            this.gsAlertLimit.headerText = "=AlertIfGreaterThan";
            this.gsAlertLimit.key = "alert_limit";
            this.gsAlertLimit.nullText = "=(Default)";
            // 
            // uiCheckBox3
            // 
            this.uiCheckBox3.bindingDataMember = "disallow_shortsell";
            this.uiCheckBox3.bindingDataSource = this.tableProductInfo;
            this.uiCheckBox3.dataType = lib.info.DataType.DB_YORN;
            this.uiCheckBox3.Location = new System.Drawing.Point(452, 152);
            this.uiCheckBox3.Name = "uiCheckBox3";
            this.uiCheckBox3.Size = new System.Drawing.Size(112, 24);
            this.uiCheckBox3.TabIndex = 97;
            this.uiCheckBox3.Text = "=ViewProductInfo.NoSS";
            // 
            // uiNumericTextBox3
            // 
            this.uiNumericTextBox3.bindingDataMember = "market_order_ratio";
            this.uiNumericTextBox3.bindingDataSource = this.tableProductInfo;
            this.uiNumericTextBox3.DecimalDigits = 0;
            this.uiNumericTextBox3.Location = new System.Drawing.Point(400, 128);
            this.uiNumericTextBox3.Name = "uiNumericTextBox3";
            this.uiNumericTextBox3.Size = new System.Drawing.Size(88, 22);
            this.uiNumericTextBox3.TabIndex = 99;
            this.uiNumericTextBox3.Text = "0";
            this.uiNumericTextBox3.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox3.WordWrap = false;
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(240, 128);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(152, 23);
            this.uiLabel8.TabIndex = 98;
            this.uiLabel8.Text = "=ViewProductInfo.MORatio";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(492, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 16);
            this.label1.TabIndex = 100;
            this.label1.Text = "%";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(212, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 16);
            this.label2.TabIndex = 101;
            this.label2.Text = "%";
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(8, 180);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.TabIndex = 103;
            this.uiLabel10.Text = "=ViewExchange.TradingHour";
            // 
            // uiTextBox5
            // 
            this.uiTextBox5.bindingDataMember = "trading_hour";
            this.uiTextBox5.bindingDataSource = this.tableProductInfo;
            this.uiTextBox5.Location = new System.Drawing.Point(112, 180);
            this.uiTextBox5.Name = "uiTextBox5";
            this.uiTextBox5.nullText = "00:00:00-24:00:00";
            this.uiTextBox5.ReadOnly = true;
            this.uiTextBox5.Size = new System.Drawing.Size(176, 22);
            this.uiTextBox5.TabIndex = 102;
            this.uiTextBox5.TabStop = false;
            this.uiTextBox5.Text = "uiTextBox5";
            this.uiTextBox5.Value = "uiTextBox5";
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.pageLimit,
                                                                                        this.pageMarginClass});
            this.uiTabControl1.Location = new System.Drawing.Point(8, 208);
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.Size = new System.Drawing.Size(552, 192);
            this.uiTabControl1.TabIndex = 104;
            // 
            // pageLimit
            // 
            this.pageLimit.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.btnAddLimit,
                                                                                     this.btnDeleteLimit,
                                                                                     this.gridLimit});
            this.pageLimit.Location = new System.Drawing.Point(4, 21);
            this.pageLimit.Name = "pageLimit";
            this.pageLimit.Size = new System.Drawing.Size(544, 167);
            this.pageLimit.TabIndex = 0;
            this.pageLimit.Text = "=TradingLimit";
            // 
            // pageMarginClass
            // 
            this.pageMarginClass.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                          this.uiGroupBox5});
            this.pageMarginClass.Location = new System.Drawing.Point(4, 21);
            this.pageMarginClass.Name = "pageMarginClass";
            this.pageMarginClass.Size = new System.Drawing.Size(544, 167);
            this.pageMarginClass.TabIndex = 1;
            this.pageMarginClass.Text = "=MarginClass";
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.uiLabel14,
                                                                                      this.uiLabel13,
                                                                                      this.uiLabel12,
                                                                                      this.uiLabel11,
                                                                                      this.uiLabel42,
                                                                                      this.label6,
                                                                                      this.uiNumericTextBox8,
                                                                                      this.label5,
                                                                                      this.uiNumericTextBox7,
                                                                                      this.label4,
                                                                                      this.uiNumericTextBox6,
                                                                                      this.label3,
                                                                                      this.uiNumericTextBox5,
                                                                                      this.label7,
                                                                                      this.uiNumericTextBox4,
                                                                                      this.uiLabel41,
                                                                                      this.uiLabel40,
                                                                                      this.uiLabel39,
                                                                                      this.uiLabel38,
                                                                                      this.uiLabel37});
            this.uiGroupBox5.Location = new System.Drawing.Point(4, 4);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(532, 156);
            this.uiGroupBox5.TabIndex = 108;
            this.uiGroupBox5.TabStop = false;
            this.uiGroupBox5.Text = "=ViewSystemSetting.MarginClass";
            // 
            // uiLabel42
            // 
            this.uiLabel42.Location = new System.Drawing.Point(200, 24);
            this.uiLabel42.Name = "uiLabel42";
            this.uiLabel42.Size = new System.Drawing.Size(152, 23);
            this.uiLabel42.TabIndex = 120;
            this.uiLabel42.Text = "=BlankForDefault";
            this.uiLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(180, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 16);
            this.label6.TabIndex = 119;
            this.label6.Text = "%";
            // 
            // uiNumericTextBox8
            // 
            this.uiNumericTextBox8.bindingDataMember = "loan_percent_5";
            this.uiNumericTextBox8.bindingDataSource = this.tableProductInfo;
            this.uiNumericTextBox8.Location = new System.Drawing.Point(124, 120);
            this.uiNumericTextBox8.Name = "uiNumericTextBox8";
            this.uiNumericTextBox8.Size = new System.Drawing.Size(56, 22);
            this.uiNumericTextBox8.TabIndex = 118;
            this.uiNumericTextBox8.Text = "0.00";
            this.uiNumericTextBox8.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox8.WordWrap = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(180, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 16);
            this.label5.TabIndex = 117;
            this.label5.Text = "%";
            // 
            // uiNumericTextBox7
            // 
            this.uiNumericTextBox7.bindingDataMember = "loan_percent_3";
            this.uiNumericTextBox7.bindingDataSource = this.tableProductInfo;
            this.uiNumericTextBox7.Location = new System.Drawing.Point(124, 72);
            this.uiNumericTextBox7.Name = "uiNumericTextBox7";
            this.uiNumericTextBox7.Size = new System.Drawing.Size(56, 22);
            this.uiNumericTextBox7.TabIndex = 116;
            this.uiNumericTextBox7.Text = "0.00";
            this.uiNumericTextBox7.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox7.WordWrap = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(180, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 16);
            this.label4.TabIndex = 115;
            this.label4.Text = "%";
            // 
            // uiNumericTextBox6
            // 
            this.uiNumericTextBox6.bindingDataMember = "loan_percent_1";
            this.uiNumericTextBox6.bindingDataSource = this.tableProductInfo;
            this.uiNumericTextBox6.Location = new System.Drawing.Point(124, 24);
            this.uiNumericTextBox6.Name = "uiNumericTextBox6";
            this.uiNumericTextBox6.Size = new System.Drawing.Size(56, 22);
            this.uiNumericTextBox6.TabIndex = 114;
            this.uiNumericTextBox6.Text = "0.00";
            this.uiNumericTextBox6.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox6.WordWrap = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(180, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 16);
            this.label3.TabIndex = 113;
            this.label3.Text = "%";
            // 
            // uiNumericTextBox5
            // 
            this.uiNumericTextBox5.bindingDataMember = "loan_percent_4";
            this.uiNumericTextBox5.bindingDataSource = this.tableProductInfo;
            this.uiNumericTextBox5.Location = new System.Drawing.Point(124, 96);
            this.uiNumericTextBox5.Name = "uiNumericTextBox5";
            this.uiNumericTextBox5.Size = new System.Drawing.Size(56, 22);
            this.uiNumericTextBox5.TabIndex = 112;
            this.uiNumericTextBox5.Text = "0.00";
            this.uiNumericTextBox5.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox5.WordWrap = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(180, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 16);
            this.label7.TabIndex = 111;
            this.label7.Text = "%";
            // 
            // uiNumericTextBox4
            // 
            this.uiNumericTextBox4.bindingDataMember = "loan_percent_2";
            this.uiNumericTextBox4.bindingDataSource = this.tableProductInfo;
            this.uiNumericTextBox4.Location = new System.Drawing.Point(124, 48);
            this.uiNumericTextBox4.Name = "uiNumericTextBox4";
            this.uiNumericTextBox4.Size = new System.Drawing.Size(56, 22);
            this.uiNumericTextBox4.TabIndex = 110;
            this.uiNumericTextBox4.Text = "0.00";
            this.uiNumericTextBox4.Value = new decimal(new int[] {
                                                                     0,
                                                                     0,
                                                                     0,
                                                                     0});
            this.uiNumericTextBox4.WordWrap = false;
            // 
            // uiLabel41
            // 
            this.uiLabel41.Location = new System.Drawing.Point(12, 72);
            this.uiLabel41.Name = "uiLabel41";
            this.uiLabel41.Size = new System.Drawing.Size(108, 23);
            this.uiLabel41.TabIndex = 109;
            this.uiLabel41.Text = "[MarginClass] 3";
            // 
            // uiLabel40
            // 
            this.uiLabel40.Location = new System.Drawing.Point(12, 24);
            this.uiLabel40.Name = "uiLabel40";
            this.uiLabel40.Size = new System.Drawing.Size(108, 23);
            this.uiLabel40.TabIndex = 108;
            this.uiLabel40.Text = "[MarginClass] 1";
            // 
            // uiLabel39
            // 
            this.uiLabel39.Location = new System.Drawing.Point(12, 120);
            this.uiLabel39.Name = "uiLabel39";
            this.uiLabel39.Size = new System.Drawing.Size(108, 23);
            this.uiLabel39.TabIndex = 107;
            this.uiLabel39.Text = "[MarginClass] 5";
            // 
            // uiLabel38
            // 
            this.uiLabel38.Location = new System.Drawing.Point(12, 96);
            this.uiLabel38.Name = "uiLabel38";
            this.uiLabel38.Size = new System.Drawing.Size(108, 23);
            this.uiLabel38.TabIndex = 106;
            this.uiLabel38.Text = "[MarginClass] 4";
            // 
            // uiLabel37
            // 
            this.uiLabel37.Location = new System.Drawing.Point(12, 48);
            this.uiLabel37.Name = "uiLabel37";
            this.uiLabel37.Size = new System.Drawing.Size(108, 23);
            this.uiLabel37.TabIndex = 105;
            this.uiLabel37.Text = "[MarginClass] 2";
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(200, 48);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(152, 23);
            this.uiLabel11.TabIndex = 121;
            this.uiLabel11.Text = "=BlankForDefault";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(200, 72);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(152, 23);
            this.uiLabel12.TabIndex = 122;
            this.uiLabel12.Text = "=BlankForDefault";
            this.uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel13
            // 
            this.uiLabel13.Location = new System.Drawing.Point(200, 96);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(152, 23);
            this.uiLabel13.TabIndex = 123;
            this.uiLabel13.Text = "=BlankForDefault";
            this.uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel14
            // 
            this.uiLabel14.Location = new System.Drawing.Point(200, 120);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(152, 23);
            this.uiLabel14.TabIndex = 124;
            this.uiLabel14.Text = "=BlankForDefault";
            this.uiLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ViewProductInfo
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.uiTabControl1,
                                                                          this.uiLabel10,
                                                                          this.uiTextBox5,
                                                                          this.label2,
                                                                          this.label1,
                                                                          this.uiNumericTextBox3,
                                                                          this.uiLabel8,
                                                                          this.uiCheckBox3,
                                                                          this.uiCheckBox2,
                                                                          this.uiCheckBox1,
                                                                          this.uiTextBox4,
                                                                          this.uiTextBox3,
                                                                          this.uiTextBox1,
                                                                          this.uiCheckBox7,
                                                                          this.uiNumericTextBox2,
                                                                          this.uiLabel9,
                                                                          this.uiLabel7,
                                                                          this.uiLabel6,
                                                                          this.uiLabel5,
                                                                          this.uiLabel4,
                                                                          this.uiNumericTextBox1,
                                                                          this.uiLabel3,
                                                                          this.uiLabel1,
                                                                          this.uiLabel2,
                                                                          this.uiCombo1,
                                                                          this.uiTextBox2,
                                                                          this.txtCode});
            this.Name = "ViewProductInfo";
            this.Size = new System.Drawing.Size(568, 404);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableProductInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).EndInit();
            this.uiTabControl1.ResumeLayout(false);
            this.pageLimit.ResumeLayout(false);
            this.pageMarginClass.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		// 當 DataSet 打開後
		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// 可做「存檔」, 但不能 「新增」與「刪除」
			tbSave.enabled = true;

			// The loaded rows must carry a limit_code column, which the designer table does not
			// declare; limit_code ABC gives the message key "TradingLimit.ABC".
			foreach (DataRow row in this.tableLimit.Rows)
			{
				// 交易上下限的名稱
				row["name"] = lib.info.ClientInfo.msg("TradingLimit." + row["limit_code"]);
			}
			// The names are display text filled in after loading, so accepting the changes here
			// keeps them from counting as edits and the limit rows read as unchanged until the
			// user touches them.
			this.tableLimit.AcceptChanges();

			// 如果沒有資料, 則 market_order_ratio 要設為 null (預設為客戶最近預設的設定)
			DataRow infoRow = this.currentEditingRow(this.tableProductInfo);
			// A row still in the Added state means no stored product_info row was loaded for this
			// product; market_order_ratio is set to null so the new row holds no ratio of its own.
			if (infoRow.RowState == DataRowState.Added)
				infoRow["market_order_ratio"] = System.Convert.DBNull;
			// Runs on both branches, so the edit ends whether or not the ratio was cleared.
			this.endCurrentEdit(this.tableProductInfo);
		}

		// 當 DataSet 被清空後
		private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// 則不準存檔
			tbSave.enabled = false;
		}

		// 當 DataSet 打開前
		private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			// 交易所
			e.parameterRow.addParameter("exchange_code", MTSClientInfo.getUserInfoSettingString("default_exchange_code"));
		}

		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// 存檔後, 要把快取的資料消除
			obmeno.cache.ICacheService svr = (obmeno.cache.ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
			// The cache entry is removed by the product_id of the current product row, so the
			// server's next read of this product picks up the saved values.
			svr.removeProductInfoCache(this.currentEditingRow(this.tableProduct)["product_id"].ToString());
		}

		private void btnAddLimit_Click(object sender, System.EventArgs e)
		{
			SqlParameterRow condRow = new SqlParameterRow();
			// Only limits whose limit_type is Product are offered for picking.
			condRow.addSqlReplaceParameter("type_condition", "limit_type = 'Product'");
			// The lookup reads ENABLED_TRADING_LIMIT under condRow, with tableLimit as the target,
			// limit_code as the key and limit_code, name and mandatory_limit as the columns taken.
			UIViewLookup.selectDataRow(this, "ENABLED_TRADING_LIMIT", null, condRow, this.tableLimit, "limit_code", "limit_code, name, mandatory_limit");
		}

		private void btnDeleteLimit_Click(object sender, EventArgs e)
		{
			// The grid has allowAddNew off, so this button and the Add button are the only ways
			// the limit rows change here.
			this.gridLimit.deleteSelectedRows();
		}
	}
}
