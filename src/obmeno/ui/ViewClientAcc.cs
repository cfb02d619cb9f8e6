/*
 * Edits one client account row and its child tables of limits, remarks and product settings
 * through the inherited datasetControl, which raises open, clear, save and delete events handled
 * below. On save, DataSetSaveBefore fills empty ids from the account code. It also queues login id
 * statements into the same transaction. DataSetSaveAfter and DataSetDeleteAfter then drop cached
 * account data. The two password buttons follow one path: addPinGenRequest stores a request row
 * under a new GUID. The request is then either left for batch processing or read back with
 * getPinGenRequest and passed to MTSClientInfo.generatePin. Most handlers read the account as the
 * first row of tableCacc, so they expect exactly one account to be loaded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.ui.appform;
using lib.ui.collection;
using lib.ui.control;
using lib.util;
using lib.service;
using lib.info;
using lib.ui;
using lib.ui.util;
using lib.exception;
using obmeno.info;
using mts.cache;
using obmeno.cache;
using lib.ui.form;

namespace obmeno.ui
{
	/// <summary>
	/// Maintenance view for one client account. It binds the account row, its trading limits,
	/// remarks and product settings, and the internet and IVRS login ids, and saves them through
	/// datasetControl under the key "CLIENT_ACC".
	/// </summary>
	public class ViewClientAcc : UIControlFormView
	{
		private UILabel uiLabel1;
		private UILabel uiLabel2;
		private UILabel uiLabel3;
		private UICombo uiCombo1;
		private UITextBox uiTextBox2;
		/// <summary>
		/// Holds the single client_acc row that the header fields and most tab fields bind to; the
		/// handlers below take its row 0 as the account.
		/// </summary>
		private System.Data.DataTable tableCacc;
		private UILabel uiLabel4;
		/// <summary>
		/// Makes txtKey the key field of datasetControl and searches on client_acc_id, although
		/// txtKey itself edits client_acc_code.
		/// </summary>
		private lib.ui.collection.ControlComponent controlComponent1;
		private UILookupTextBox uiLookupTextBox1;
		private UILabel uiLabel5;
		private UICombo uiCombo2;
		/// <summary>
		/// cacc_limit rows; approve, reject and alert limits are decimals, and a null is shown as
		/// the Unlimited text by the column styles.
		/// </summary>
		private System.Data.DataTable tableLimit;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private UIGridColumnStyle gsName;
		private lib.ui.control.UIGridColumnStyle gsApproveLimit;
		private lib.ui.control.UIGridColumnStyle gsRejectLimit;
		private UILabel uiLabel6;
		private UITextBox uiTextBox3;
		private UITextBox uiTextBox4;
		private UILabel uiLabel7;
		private lib.ui.control.UITextBox uiTextBox5;
		private lib.ui.control.UILabel uiLabel8;
		private lib.ui.control.UITabControl uiTabControl1;
		private System.Windows.Forms.TabPage pageLimit;
		private System.Windows.Forms.TabPage pageRemark;
		private lib.ui.control.UIButton btnDeleteLimit;
		private lib.ui.control.UIButton btnAddLimit;
		private lib.ui.control.UIGrid gridLimit;
		private lib.ui.control.UIGrid gridRemark;
		private lib.ui.control.UIButton btnDeleteRemark;
		private lib.ui.control.UIButton btnAddRemark;
		/// <summary>
		/// cacc_remark rows; the name column is filled from messages on open and is read-only in
		/// the grid.
		/// </summary>
		private System.Data.DataTable tableRemark;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle1;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle2;
		private lib.ui.control.UITextBox txtKey;
		private System.Windows.Forms.TabPage pageInfo;
		/// <summary>
		/// Disabled at design time; only setPwdButtonsStatus turns it on, from the
		/// enable_ivr_trading flag.
		/// </summary>
		private lib.ui.control.UIButton btnPwdIVRS;
		/// <summary>
		/// Disabled at design time; only setPwdButtonsStatus turns it on, from the
		/// enable_internet_trading flag.
		/// </summary>
		private lib.ui.control.UIButton btnPwdInternet;
		private lib.ui.control.UILabel uiLabel9;
		private lib.ui.control.UICombo uiCombo3;
		private UICheckBox uiCheckBox3;
		private UICheckBox uiCheckBox2;
		private UICheckBox uiCheckBox1;
		private UITextBox uiTextBox6;
		private UILabel uiLabel10;
		private UITextBox uiTextBox7;
		private UILabel uiLabel11;
		private UILabel uiLabel12;
		private UICombo uiCombo4;
		private UILabel uiLabel13;
		private UINumericTextBox uiNumericTextBox1;
		private UITextBox uiTextBox8;
		private UILabel uiLabel14;
		/// <summary>
		/// Read-only; the IVRS login id changes only through btnChangeIVRSLoginId or the default
		/// filled in on save.
		/// </summary>
		private UITextBox uiTextBox9;
		/// <summary>
		/// Read-only; the internet login id changes only through btnChangeInternetLoginId or the
		/// default filled in on save.
		/// </summary>
		private UITextBox uiTextBox10;
		private UILabel uiLabel15;
		private UILabel uiLabel16;
		private lib.ui.control.UIButton btnChangeInternetLoginId;
		private lib.ui.control.UIButton btnChangeIVRSLoginId;
		private UICombo uiCombo5;
		private UILabel uiLabel17;
		private UICombo uiCombo6;
		private UILabel uiLabel18;
		private UITextBox uiTextBox11;
		private UINumericTextBox uiNumericTextBox2;
		private UILabel uiLabel19;
		private UILabel uiLabel20;
		private UILabel uiLabel21;
		private UILabel uiLabel22;
		private UICheckBox uiCheckBox4;
		private UILabel uiLabel23;
		private UINumericTextBox uiNumericTextBox3;
		private System.Data.DataColumn dataColumn6;
		private lib.ui.control.UIGridColumnStyle gsAlertLimit;
		private lib.ui.control.UITextBox uiTextBox12;
		private lib.ui.control.UILabel uiLabel24;
		private lib.ui.control.UIGroupBox uiGroupBox1;
		private lib.ui.control.UIGroupBox uiGroupBox2;
		private lib.ui.control.UINumericTextBox uiNumericTextBox4;
		private lib.ui.control.UILabel uiLabel25;
		private lib.ui.control.UINumericTextBox uiNumericTextBox5;
		private lib.ui.control.UILabel uiLabel26;
		private lib.ui.control.UILabel uiLabel27;
		private UILabel uiLabel28;
		private UITextBox uiTextBox13;
		private lib.ui.control.UINumericTextBox uiNumericTextBox6;
		private lib.ui.control.UILabel uiLabel29;
		private lib.ui.control.UICheckBox uiCheckBox5;
		private System.Windows.Forms.TabPage pageProductInfo;
		private obmeno.ui.view.ViewClientAccProductInfoDetail viewClientAccProductInfoDetail1;
		/// <summary>
		/// cacc_product_info rows edited by the embedded detail view, keyed by product_id; the
		/// clear handler sets its buy and sell defaults.
		/// </summary>
		private System.Data.DataTable tableProductInfo;
		private lib.ui.control.UILabel uiLabel30;
		private obmeno.control.ComboMarginClass uiWinCombo1;
		private lib.ui.control.UICombo uiCombo7;
		private lib.ui.control.UILabel uiLabel31;
		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// All controls, bindings and datasetControl event handlers are set up by
		/// InitializeComponent.
		/// </summary>
		public ViewClientAcc()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container when disposing managed resources, then lets the base
		/// view release its own.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			Janus.Windows.GridEX.GridEXLayout uiCombo1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiCombo2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiCombo3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiCombo4_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiCombo5_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiCombo6_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiCombo7_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridLimit_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridRemark_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.txtKey = new UITextBox();
			this.tableCacc = new System.Data.DataTable();
			this.uiLabel1 = new UILabel();
			this.uiLabel2 = new UILabel();
			this.uiLabel3 = new UILabel();
			this.uiCombo1 = new UICombo();
			this.uiTextBox2 = new UITextBox();
			this.uiLabel4 = new UILabel();
			this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
			this.uiLookupTextBox1 = new UILookupTextBox();
			this.uiLabel5 = new UILabel();
			this.uiCombo2 = new UICombo();
			this.tableLimit = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.gsName = new UIGridColumnStyle(this.components);
			this.gsApproveLimit = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsRejectLimit = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.uiTextBox3 = new lib.ui.control.UITextBox();
			this.uiTextBox4 = new lib.ui.control.UITextBox();
			this.uiLabel7 = new lib.ui.control.UILabel();
			this.uiTextBox5 = new lib.ui.control.UITextBox();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.uiTabControl1 = new lib.ui.control.UITabControl();
			this.pageInfo = new System.Windows.Forms.TabPage();
			this.uiCombo7 = new lib.ui.control.UICombo();
			this.uiLabel31 = new lib.ui.control.UILabel();
			this.uiCheckBox5 = new lib.ui.control.UICheckBox();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.uiLabel11 = new lib.ui.control.UILabel();
			this.uiCombo5 = new lib.ui.control.UICombo();
			this.uiLabel12 = new lib.ui.control.UILabel();
			this.uiTextBox7 = new lib.ui.control.UITextBox();
			this.uiLabel15 = new lib.ui.control.UILabel();
			this.uiTextBox6 = new lib.ui.control.UITextBox();
			this.uiLabel17 = new lib.ui.control.UILabel();
			this.btnChangeInternetLoginId = new lib.ui.control.UIButton();
			this.uiLabel10 = new lib.ui.control.UILabel();
			this.uiCombo4 = new lib.ui.control.UICombo();
			this.uiTextBox10 = new lib.ui.control.UITextBox();
			this.btnPwdInternet = new lib.ui.control.UIButton();
			this.uiLabel22 = new lib.ui.control.UILabel();
			this.uiTextBox11 = new lib.ui.control.UITextBox();
			this.uiCheckBox4 = new lib.ui.control.UICheckBox();
			this.uiLabel9 = new lib.ui.control.UILabel();
			this.uiCombo3 = new lib.ui.control.UICombo();
			this.uiCheckBox3 = new lib.ui.control.UICheckBox();
			this.uiCheckBox2 = new lib.ui.control.UICheckBox();
			this.uiCheckBox1 = new lib.ui.control.UICheckBox();
			this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
			this.uiLabel27 = new lib.ui.control.UILabel();
			this.uiNumericTextBox5 = new lib.ui.control.UINumericTextBox();
			this.uiLabel26 = new lib.ui.control.UILabel();
			this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
			this.uiLabel25 = new lib.ui.control.UILabel();
			this.uiLabel16 = new lib.ui.control.UILabel();
			this.btnPwdIVRS = new lib.ui.control.UIButton();
			this.uiTextBox9 = new lib.ui.control.UITextBox();
			this.btnChangeIVRSLoginId = new lib.ui.control.UIButton();
			this.uiCombo6 = new lib.ui.control.UICombo();
			this.uiLabel18 = new lib.ui.control.UILabel();
			this.pageLimit = new System.Windows.Forms.TabPage();
			this.uiWinCombo1 = new obmeno.control.ComboMarginClass();
			this.uiLabel30 = new lib.ui.control.UILabel();
			this.uiLabel21 = new lib.ui.control.UILabel();
			this.uiLabel20 = new lib.ui.control.UILabel();
			this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
			this.uiLabel19 = new lib.ui.control.UILabel();
			this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
			this.uiLabel13 = new lib.ui.control.UILabel();
			this.btnDeleteLimit = new lib.ui.control.UIButton();
			this.btnAddLimit = new lib.ui.control.UIButton();
			this.gridLimit = new lib.ui.control.UIGrid();
			this.gsAlertLimit = new lib.ui.control.UIGridColumnStyle(this.components);
			this.pageRemark = new System.Windows.Forms.TabPage();
			this.uiNumericTextBox6 = new lib.ui.control.UINumericTextBox();
			this.uiLabel29 = new lib.ui.control.UILabel();
			this.uiNumericTextBox3 = new lib.ui.control.UINumericTextBox();
			this.uiLabel23 = new lib.ui.control.UILabel();
			this.btnDeleteRemark = new lib.ui.control.UIButton();
			this.btnAddRemark = new lib.ui.control.UIButton();
			this.gridRemark = new lib.ui.control.UIGrid();
			this.tableRemark = new System.Data.DataTable();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.uiGridColumnStyle1 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiGridColumnStyle2 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.pageProductInfo = new System.Windows.Forms.TabPage();
			this.viewClientAccProductInfoDetail1 = new obmeno.ui.view.ViewClientAccProductInfoDetail();
			this.tableProductInfo = new System.Data.DataTable();
			this.uiTextBox8 = new lib.ui.control.UITextBox();
			this.uiLabel14 = new lib.ui.control.UILabel();
			this.uiTextBox12 = new lib.ui.control.UITextBox();
			this.uiLabel24 = new lib.ui.control.UILabel();
			this.uiLabel28 = new lib.ui.control.UILabel();
			this.uiTextBox13 = new lib.ui.control.UITextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableCacc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLimit)).BeginInit();
			this.uiTabControl1.SuspendLayout();
			this.pageInfo.SuspendLayout();
			this.uiGroupBox1.SuspendLayout();
			this.uiGroupBox2.SuspendLayout();
			this.pageLimit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridLimit)).BeginInit();
			this.pageRemark.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRemark)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableRemark)).BeginInit();
			this.pageProductInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tableProductInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
			this.tableCacc,
			this.tableLimit,
			this.tableRemark,
			this.tableProductInfo});
			// 
			// datasetControl
			// 
			this.datasetControl.clearAfterSave = false;
			this.datasetControl.controlKey = "CLIENT_ACC";
			this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
			this.controlComponent1});
			this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
			this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
			this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
			this.datasetControl.DataSetDeleteAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetDeleteAfter);
			this.datasetControl.DataSetSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
			// 
			// txtKey
			// 
			this.txtKey.bindingDataMember = "client_acc_code";
			this.txtKey.bindingDataSource = this.tableCacc;
			this.txtKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtKey.Location = new System.Drawing.Point(108, 8);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(180, 22);
			this.txtKey.TabIndex = 1;
			this.txtKey.Text = "UITEXTBOX1";
			this.txtKey.Value = "uiTextBox1";
			// 
			// tableCacc
			// 
			this.tableCacc.TableName = "client_acc";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 8);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(96, 23);
			this.uiLabel1.TabIndex = 2;
			this.uiLabel1.Text = "=ClientAcc";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 32);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(96, 23);
			this.uiLabel2.TabIndex = 3;
			this.uiLabel2.Text = "=Name";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(8, 56);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(96, 23);
			this.uiLabel3.TabIndex = 4;
			this.uiLabel3.Text = "=Status";
			// 
			// uiCombo1
			// 
			this.uiCombo1.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo1.bindingDataMember = "status";
			this.uiCombo1.bindingDataSource = this.tableCacc;
			this.uiCombo1.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
				"XLayoutData>";
			this.uiCombo1.DesignTimeLayout = uiCombo1_DesignTimeLayout;
			this.uiCombo1.DisplayMember = "";
			this.uiCombo1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo1.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.uiCombo1.Location = new System.Drawing.Point(108, 56);
			this.uiCombo1.lookupCondition = "CACC_STATUS";
			this.uiCombo1.lookupKey = "SYS_LOOKUP";
			this.uiCombo1.Name = "uiCombo1";
			this.uiCombo1.Size = new System.Drawing.Size(180, 22);
			this.uiCombo1.TabIndex = 5;
			this.uiCombo1.ValueMember = "";
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "name";
			this.uiTextBox2.bindingDataSource = this.tableCacc;
			this.uiTextBox2.Location = new System.Drawing.Point(108, 32);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.Size = new System.Drawing.Size(556, 22);
			this.uiTextBox2.TabIndex = 6;
			this.uiTextBox2.Text = "uiTextBox2";
			this.uiTextBox2.Value = "uiTextBox2";
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(356, 56);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(56, 23);
			this.uiLabel4.TabIndex = 7;
			this.uiLabel4.Text = "=AE";
			// 
			// controlComponent1
			// 
			this.controlComponent1.control = this.txtKey;
			this.controlComponent1.isSearchControl = true;
			this.controlComponent1.searchColumn = "client_acc_id";
			// 
			// uiLookupTextBox1
			// 
			this.uiLookupTextBox1.bindingDataMember = "ae_code";
			this.uiLookupTextBox1.bindingDataSource = this.tableCacc;
			this.uiLookupTextBox1.Location = new System.Drawing.Point(416, 56);
			this.uiLookupTextBox1.lookupKey = "AE";
			this.uiLookupTextBox1.Name = "uiLookupTextBox1";
			this.uiLookupTextBox1.Size = new System.Drawing.Size(248, 22);
			this.uiLookupTextBox1.TabIndex = 9;
			this.uiLookupTextBox1.Text = "uiLookupTextBox1";
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(8, 80);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(96, 23);
			this.uiLabel5.TabIndex = 10;
			this.uiLabel5.Text = "=AccType";
			// 
			// uiCombo2
			// 
			this.uiCombo2.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo2.bindingDataMember = "acc_type";
			this.uiCombo2.bindingDataSource = this.tableCacc;
			this.uiCombo2.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo2.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
				"XLayoutData>";
			this.uiCombo2.DesignTimeLayout = uiCombo2_DesignTimeLayout;
			this.uiCombo2.DisplayMember = "";
			this.uiCombo2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo2.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.uiCombo2.Location = new System.Drawing.Point(108, 80);
			this.uiCombo2.lookupKey = "ACC_TYPE";
			this.uiCombo2.Name = "uiCombo2";
			this.uiCombo2.setFirstRowDefault = true;
			this.uiCombo2.Size = new System.Drawing.Size(180, 22);
			this.uiCombo2.TabIndex = 11;
			this.uiCombo2.ValueMember = "";
			// 
			// tableLimit
			// 
			this.tableLimit.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn1,
			this.dataColumn2,
			this.dataColumn3,
			this.dataColumn6});
			this.tableLimit.TableName = "cacc_limit";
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
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "alert_limit";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// gsName
			// 
			this.gsName.editStyle = lib.ui.control.UIGridColumnEditStyle.ReadOnlyText;
			this.gsName.headerText = "=Name";
			this.gsName.key = "name";
			// 
			// gsApproveLimit
			// 
			this.gsApproveLimit.dataType = lib.info.DataType.Decimal;
			this.gsApproveLimit.decimalPlaces = -1;
			this.gsApproveLimit.headerText = "=NeedApproveIfGreaterThan";
			this.gsApproveLimit.key = "approve_limit";
			this.gsApproveLimit.nullText = "=(Unlimited)";
			// 
			// gsRejectLimit
			// 
			this.gsRejectLimit.dataType = lib.info.DataType.Decimal;
			this.gsRejectLimit.decimalPlaces = -1;
			this.gsRejectLimit.headerText = "=RejectIfGreaterThan";
			this.gsRejectLimit.key = "reject_limit";
			this.gsRejectLimit.nullText = "=(Unlimited)";
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(8, 104);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(96, 23);
			this.uiLabel6.TabIndex = 16;
			this.uiLabel6.Text = "=PhoneNo";
			// 
			// uiTextBox3
			// 
			this.uiTextBox3.bindingDataMember = "mobile";
			this.uiTextBox3.bindingDataSource = this.tableCacc;
			this.uiTextBox3.Location = new System.Drawing.Point(108, 104);
			this.uiTextBox3.Name = "uiTextBox3";
			this.uiTextBox3.Size = new System.Drawing.Size(240, 22);
			this.uiTextBox3.TabIndex = 17;
			this.uiTextBox3.Text = "uiTextBox3";
			this.uiTextBox3.Value = "uiTextBox3";
			// 
			// uiTextBox4
			// 
			this.uiTextBox4.bindingDataMember = "fax";
			this.uiTextBox4.bindingDataSource = this.tableCacc;
			this.uiTextBox4.Location = new System.Drawing.Point(416, 104);
			this.uiTextBox4.Name = "uiTextBox4";
			this.uiTextBox4.Size = new System.Drawing.Size(248, 22);
			this.uiTextBox4.TabIndex = 19;
			this.uiTextBox4.Text = "uiTextBox4";
			this.uiTextBox4.Value = "uiTextBox4";
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(356, 104);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Size = new System.Drawing.Size(56, 23);
			this.uiLabel7.TabIndex = 18;
			this.uiLabel7.Text = "=FaxNo";
			// 
			// uiTextBox5
			// 
			this.uiTextBox5.bindingDataMember = "email";
			this.uiTextBox5.bindingDataSource = this.tableCacc;
			this.uiTextBox5.Location = new System.Drawing.Point(416, 80);
			this.uiTextBox5.Name = "uiTextBox5";
			this.uiTextBox5.Size = new System.Drawing.Size(248, 22);
			this.uiTextBox5.TabIndex = 21;
			this.uiTextBox5.Text = "uiTextBox5";
			this.uiTextBox5.Value = "uiTextBox5";
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(356, 80);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.Size = new System.Drawing.Size(56, 23);
			this.uiLabel8.TabIndex = 20;
			this.uiLabel8.Text = "=Email";
			// 
			// uiTabControl1
			// 
			this.uiTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.uiTabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.pageInfo,
			this.pageLimit,
			this.pageRemark,
			this.pageProductInfo});
			this.uiTabControl1.Location = new System.Drawing.Point(4, 208);
			this.uiTabControl1.Name = "uiTabControl1";
			this.uiTabControl1.SelectedIndex = 0;
			this.uiTabControl1.Size = new System.Drawing.Size(660, 304);
			this.uiTabControl1.TabIndex = 29;
			// 
			// pageInfo
			// 
			this.pageInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.uiCombo7,
			this.uiLabel31,
			this.uiCheckBox5,
			this.uiGroupBox1,
			this.uiCheckBox4,
			this.uiLabel9,
			this.uiCombo3,
			this.uiCheckBox3,
			this.uiCheckBox2,
			this.uiCheckBox1,
			this.uiGroupBox2});
			this.pageInfo.Location = new System.Drawing.Point(4, 21);
			this.pageInfo.Name = "pageInfo";
			this.pageInfo.Size = new System.Drawing.Size(652, 279);
			this.pageInfo.TabIndex = 2;
			this.pageInfo.Text = "=Info";
			// 
			// uiCombo7
			// 
			this.uiCombo7.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo7.bindingDataMember = "enable_mango_trading";
			this.uiCombo7.bindingDataSource = this.tableCacc;
			this.uiCombo7.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo7.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo7_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
				"XLayoutData>";
			this.uiCombo7.DesignTimeLayout = uiCombo7_DesignTimeLayout;
			this.uiCombo7.DisplayMember = "";
			this.uiCombo7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo7.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.uiCombo7.Location = new System.Drawing.Point(516, 252);
			this.uiCombo7.lookupCondition = "TRADING_STATUS";
			this.uiCombo7.lookupKey = "SYS_LOOKUP";
			this.uiCombo7.Name = "uiCombo7";
			this.uiCombo7.Size = new System.Drawing.Size(124, 22);
			this.uiCombo7.TabIndex = 59;
			this.uiCombo7.ValueMember = "";
			// 
			// uiLabel31
			// 
			this.uiLabel31.Location = new System.Drawing.Point(396, 252);
			this.uiLabel31.Name = "uiLabel31";
			this.uiLabel31.Size = new System.Drawing.Size(116, 23);
			this.uiLabel31.TabIndex = 60;
			this.uiLabel31.Text = "=MangoTrading";
			// 
			// uiCheckBox5
			// 
			this.uiCheckBox5.bindingDataMember = "disable_sms_notify_msg";
			this.uiCheckBox5.bindingDataSource = this.tableCacc;
			this.uiCheckBox5.dataType = lib.info.DataType.Char;
			this.uiCheckBox5.Location = new System.Drawing.Point(336, 8);
			this.uiCheckBox5.Name = "uiCheckBox5";
			this.uiCheckBox5.Size = new System.Drawing.Size(304, 24);
			this.uiCheckBox5.TabIndex = 58;
			this.uiCheckBox5.Text = "=DisableSMSNotifyMsg";
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.uiLabel11,
			this.uiCombo5,
			this.uiLabel12,
			this.uiTextBox7,
			this.uiLabel15,
			this.uiTextBox6,
			this.uiLabel17,
			this.btnChangeInternetLoginId,
			this.uiLabel10,
			this.uiCombo4,
			this.uiTextBox10,
			this.btnPwdInternet,
			this.uiLabel22,
			this.uiTextBox11});
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 60);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(640, 108);
			this.uiGroupBox1.TabIndex = 56;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "=InternetTrading";
			// 
			// uiLabel11
			// 
			this.uiLabel11.Location = new System.Drawing.Point(252, 76);
			this.uiLabel11.Name = "uiLabel11";
			this.uiLabel11.Size = new System.Drawing.Size(60, 23);
			this.uiLabel11.TabIndex = 40;
			this.uiLabel11.Text = "=Password";
			// 
			// uiCombo5
			// 
			this.uiCombo5.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo5.bindingDataMember = "enable_internet_trading";
			this.uiCombo5.bindingDataSource = this.tableCacc;
			this.uiCombo5.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo5.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo5_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
				"XLayoutData>";
			this.uiCombo5.DesignTimeLayout = uiCombo5_DesignTimeLayout;
			this.uiCombo5.DisplayMember = "";
			this.uiCombo5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo5.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.uiCombo5.Location = new System.Drawing.Point(508, 20);
			this.uiCombo5.lookupCondition = "TRADING_STATUS";
			this.uiCombo5.lookupKey = "SYS_LOOKUP";
			this.uiCombo5.Name = "uiCombo5";
			this.uiCombo5.Size = new System.Drawing.Size(124, 22);
			this.uiCombo5.TabIndex = 37;
			this.uiCombo5.ValueMember = "";
			// 
			// uiLabel12
			// 
			this.uiLabel12.Location = new System.Drawing.Point(8, 48);
			this.uiLabel12.Name = "uiLabel12";
			this.uiLabel12.Size = new System.Drawing.Size(156, 23);
			this.uiLabel12.TabIndex = 43;
			this.uiLabel12.Text = "=ViewClientAcc.RTQuotes";
			// 
			// uiTextBox7
			// 
			this.uiTextBox7.bindingDataMember = "rtquotes_pwd";
			this.uiTextBox7.bindingDataSource = this.tableCacc;
			this.uiTextBox7.Location = new System.Drawing.Point(316, 76);
			this.uiTextBox7.Name = "uiTextBox7";
			this.uiTextBox7.PasswordChar = '*';
			this.uiTextBox7.Size = new System.Drawing.Size(76, 22);
			this.uiTextBox7.TabIndex = 41;
			this.uiTextBox7.Text = "";
			// 
			// uiLabel15
			// 
			this.uiLabel15.Location = new System.Drawing.Point(128, 20);
			this.uiLabel15.Name = "uiLabel15";
			this.uiLabel15.Size = new System.Drawing.Size(64, 23);
			this.uiLabel15.TabIndex = 46;
			this.uiLabel15.Text = "=LoginId";
			// 
			// uiTextBox6
			// 
			this.uiTextBox6.bindingDataMember = "rtquotes_user";
			this.uiTextBox6.bindingDataSource = this.tableCacc;
			this.uiTextBox6.Location = new System.Drawing.Point(168, 76);
			this.uiTextBox6.Name = "uiTextBox6";
			this.uiTextBox6.Size = new System.Drawing.Size(80, 22);
			this.uiTextBox6.TabIndex = 39;
			this.uiTextBox6.Text = "";
			// 
			// uiLabel17
			// 
			this.uiLabel17.Location = new System.Drawing.Point(388, 20);
			this.uiLabel17.Name = "uiLabel17";
			this.uiLabel17.Size = new System.Drawing.Size(116, 23);
			this.uiLabel17.TabIndex = 50;
			this.uiLabel17.Text = "=InternetTrading";
			// 
			// btnChangeInternetLoginId
			// 
			this.btnChangeInternetLoginId.imageSize = new System.Drawing.Size(24, 24);
			this.btnChangeInternetLoginId.Location = new System.Drawing.Point(308, 20);
			this.btnChangeInternetLoginId.Name = "btnChangeInternetLoginId";
			this.btnChangeInternetLoginId.Size = new System.Drawing.Size(76, 25);
			this.btnChangeInternetLoginId.TabIndex = 48;
			this.btnChangeInternetLoginId.Text = "=Btn.Change";
			this.btnChangeInternetLoginId.Click += new System.EventHandler(this.btnChangeInternetLoginId_Click);
			// 
			// uiLabel10
			// 
			this.uiLabel10.Location = new System.Drawing.Point(8, 76);
			this.uiLabel10.Name = "uiLabel10";
			this.uiLabel10.Size = new System.Drawing.Size(156, 23);
			this.uiLabel10.TabIndex = 38;
			this.uiLabel10.Text = "=ViewClientAcc.RTUser";
			// 
			// uiCombo4
			// 
			this.uiCombo4.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo4.bindingDataMember = "rtquotes";
			this.uiCombo4.bindingDataSource = this.tableCacc;
			this.uiCombo4.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo4.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo4_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
				"XLayoutData>";
			this.uiCombo4.DesignTimeLayout = uiCombo4_DesignTimeLayout;
			this.uiCombo4.DisplayMember = "";
			this.uiCombo4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo4.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.uiCombo4.Location = new System.Drawing.Point(168, 48);
			this.uiCombo4.lookupCondition = "RTQUOTES";
			this.uiCombo4.lookupKey = "SYS_LOOKUP";
			this.uiCombo4.Name = "uiCombo4";
			this.uiCombo4.Size = new System.Drawing.Size(224, 22);
			this.uiCombo4.TabIndex = 38;
			this.uiCombo4.ValueMember = "";
			// 
			// uiTextBox10
			// 
			this.uiTextBox10.bindingDataMember = "internet_login_id";
			this.uiTextBox10.bindingDataSource = this.tableCacc;
			this.uiTextBox10.Location = new System.Drawing.Point(196, 20);
			this.uiTextBox10.Name = "uiTextBox10";
			this.uiTextBox10.ReadOnly = true;
			this.uiTextBox10.Size = new System.Drawing.Size(108, 22);
			this.uiTextBox10.TabIndex = 45;
			this.uiTextBox10.Text = "";
			// 
			// btnPwdInternet
			// 
			this.btnPwdInternet.Enabled = false;
			this.btnPwdInternet.imageSize = new System.Drawing.Size(24, 24);
			this.btnPwdInternet.Location = new System.Drawing.Point(8, 20);
			this.btnPwdInternet.Name = "btnPwdInternet";
			this.btnPwdInternet.Size = new System.Drawing.Size(116, 25);
			this.btnPwdInternet.TabIndex = 36;
			this.btnPwdInternet.Text = "=Btn.GeneratePwd";
			this.btnPwdInternet.Click += new System.EventHandler(this.btnPwdInternet_Click);
			// 
			// uiLabel22
			// 
			this.uiLabel22.Location = new System.Drawing.Point(396, 76);
			this.uiLabel22.Name = "uiLabel22";
			this.uiLabel22.Size = new System.Drawing.Size(56, 23);
			this.uiLabel22.TabIndex = 54;
			this.uiLabel22.Text = "=Remark";
			// 
			// uiTextBox11
			// 
			this.uiTextBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.uiTextBox11.bindingDataMember = "rtquotes_remark";
			this.uiTextBox11.bindingDataSource = this.tableCacc;
			this.uiTextBox11.Location = new System.Drawing.Point(456, 76);
			this.uiTextBox11.Name = "uiTextBox11";
			this.uiTextBox11.Size = new System.Drawing.Size(176, 22);
			this.uiTextBox11.TabIndex = 42;
			this.uiTextBox11.Text = "";
			// 
			// uiCheckBox4
			// 
			this.uiCheckBox4.bindingDataMember = "is_demo_acc";
			this.uiCheckBox4.bindingDataSource = this.tableCacc;
			this.uiCheckBox4.dataType = lib.info.DataType.Char;
			this.uiCheckBox4.Location = new System.Drawing.Point(12, 252);
			this.uiCheckBox4.Name = "uiCheckBox4";
			this.uiCheckBox4.Size = new System.Drawing.Size(148, 24);
			this.uiCheckBox4.TabIndex = 55;
			this.uiCheckBox4.Text = "=ViewClientAcc.DemoAcc";
			// 
			// uiLabel9
			// 
			this.uiLabel9.Location = new System.Drawing.Point(364, 36);
			this.uiLabel9.Name = "uiLabel9";
			this.uiLabel9.Size = new System.Drawing.Size(148, 23);
			this.uiLabel9.TabIndex = 33;
			this.uiLabel9.Text = "=NotifyLanguage";
			// 
			// uiCombo3
			// 
			this.uiCombo3.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo3.bindingDataMember = "notify_lang";
			this.uiCombo3.bindingDataSource = this.tableCacc;
			this.uiCombo3.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo3.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo3_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
				"XLayoutData>";
			this.uiCombo3.DesignTimeLayout = uiCombo3_DesignTimeLayout;
			this.uiCombo3.DisplayMember = "";
			this.uiCombo3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo3.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.uiCombo3.Location = new System.Drawing.Point(516, 36);
			this.uiCombo3.lookupCondition = "LANGUAGE";
			this.uiCombo3.lookupKey = "SYS_LOOKUP";
			this.uiCombo3.Name = "uiCombo3";
			this.uiCombo3.Size = new System.Drawing.Size(124, 22);
			this.uiCombo3.TabIndex = 32;
			this.uiCombo3.ValueMember = "";
			// 
			// uiCheckBox3
			// 
			this.uiCheckBox3.bindingDataMember = "disable_notify_msg";
			this.uiCheckBox3.bindingDataSource = this.tableCacc;
			this.uiCheckBox3.dataType = lib.info.DataType.Char;
			this.uiCheckBox3.Location = new System.Drawing.Point(8, 8);
			this.uiCheckBox3.Name = "uiCheckBox3";
			this.uiCheckBox3.Size = new System.Drawing.Size(324, 24);
			this.uiCheckBox3.TabIndex = 31;
			this.uiCheckBox3.Text = "=DisableNotifyMsg";
			// 
			// uiCheckBox2
			// 
			this.uiCheckBox2.bindingDataMember = "disallow_sell";
			this.uiCheckBox2.bindingDataSource = this.tableCacc;
			this.uiCheckBox2.dataType = lib.info.DataType.Char;
			this.uiCheckBox2.Location = new System.Drawing.Point(112, 36);
			this.uiCheckBox2.Name = "uiCheckBox2";
			this.uiCheckBox2.TabIndex = 30;
			this.uiCheckBox2.Text = "=DisallowSell";
			// 
			// uiCheckBox1
			// 
			this.uiCheckBox1.bindingDataMember = "disallow_buy";
			this.uiCheckBox1.bindingDataSource = this.tableCacc;
			this.uiCheckBox1.dataType = lib.info.DataType.Char;
			this.uiCheckBox1.Location = new System.Drawing.Point(8, 36);
			this.uiCheckBox1.Name = "uiCheckBox1";
			this.uiCheckBox1.TabIndex = 29;
			this.uiCheckBox1.Text = "=DisallowBuy";
			this.uiCheckBox1.Value = "N";
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.uiLabel27,
			this.uiNumericTextBox5,
			this.uiLabel26,
			this.uiNumericTextBox4,
			this.uiLabel25,
			this.uiLabel16,
			this.btnPwdIVRS,
			this.uiTextBox9,
			this.btnChangeIVRSLoginId,
			this.uiCombo6,
			this.uiLabel18});
			this.uiGroupBox2.Location = new System.Drawing.Point(8, 172);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(640, 80);
			this.uiGroupBox2.TabIndex = 57;
			this.uiGroupBox2.TabStop = false;
			this.uiGroupBox2.Text = "=IVRTrading";
			// 
			// uiLabel27
			// 
			this.uiLabel27.Location = new System.Drawing.Point(456, 48);
			this.uiLabel27.Name = "uiLabel27";
			this.uiLabel27.Size = new System.Drawing.Size(176, 23);
			this.uiLabel27.TabIndex = 63;
			this.uiLabel27.Text = "=BlankForDefault";
			this.uiLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiNumericTextBox5
			// 
			this.uiNumericTextBox5.bindingDataMember = "ivrs_quote_per_call";
			this.uiNumericTextBox5.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox5.DecimalDigits = 0;
			this.uiNumericTextBox5.Location = new System.Drawing.Point(384, 48);
			this.uiNumericTextBox5.Name = "uiNumericTextBox5";
			this.uiNumericTextBox5.Size = new System.Drawing.Size(64, 22);
			this.uiNumericTextBox5.TabIndex = 62;
			this.uiNumericTextBox5.Text = "0";
			this.uiNumericTextBox5.Value = ((decimal)(0));
			this.uiNumericTextBox5.WordWrap = false;
			// 
			// uiLabel26
			// 
			this.uiLabel26.Location = new System.Drawing.Point(236, 48);
			this.uiLabel26.Name = "uiLabel26";
			this.uiLabel26.Size = new System.Drawing.Size(144, 23);
			this.uiLabel26.TabIndex = 61;
			this.uiLabel26.Text = "=ViewClientAcc.QuotePerCall";
			// 
			// uiNumericTextBox4
			// 
			this.uiNumericTextBox4.bindingDataMember = "ivrs_call_per_period";
			this.uiNumericTextBox4.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox4.DecimalDigits = 0;
			this.uiNumericTextBox4.Location = new System.Drawing.Point(168, 48);
			this.uiNumericTextBox4.Name = "uiNumericTextBox4";
			this.uiNumericTextBox4.Size = new System.Drawing.Size(64, 22);
			this.uiNumericTextBox4.TabIndex = 60;
			this.uiNumericTextBox4.Text = "0";
			this.uiNumericTextBox4.Value = ((decimal)(0));
			this.uiNumericTextBox4.WordWrap = false;
			// 
			// uiLabel25
			// 
			this.uiLabel25.bindingDataMember = "ivrs_call_per_period";
			this.uiLabel25.Location = new System.Drawing.Point(8, 48);
			this.uiLabel25.Name = "uiLabel25";
			this.uiLabel25.Size = new System.Drawing.Size(156, 23);
			this.uiLabel25.TabIndex = 59;
			this.uiLabel25.Text = "=ViewClientAcc.CallPerPeriod";
			// 
			// uiLabel16
			// 
			this.uiLabel16.Location = new System.Drawing.Point(128, 20);
			this.uiLabel16.Name = "uiLabel16";
			this.uiLabel16.Size = new System.Drawing.Size(64, 23);
			this.uiLabel16.TabIndex = 47;
			this.uiLabel16.Text = "=LoginId";
			// 
			// btnPwdIVRS
			// 
			this.btnPwdIVRS.Enabled = false;
			this.btnPwdIVRS.imageSize = new System.Drawing.Size(24, 24);
			this.btnPwdIVRS.Location = new System.Drawing.Point(8, 20);
			this.btnPwdIVRS.Name = "btnPwdIVRS";
			this.btnPwdIVRS.Size = new System.Drawing.Size(116, 25);
			this.btnPwdIVRS.TabIndex = 37;
			this.btnPwdIVRS.Text = "=Btn.GeneratePwd";
			this.btnPwdIVRS.Click += new System.EventHandler(this.btnPwdIVRS_Click);
			// 
			// uiTextBox9
			// 
			this.uiTextBox9.bindingDataMember = "ivrs_login_id";
			this.uiTextBox9.bindingDataSource = this.tableCacc;
			this.uiTextBox9.Location = new System.Drawing.Point(196, 24);
			this.uiTextBox9.Name = "uiTextBox9";
			this.uiTextBox9.ReadOnly = true;
			this.uiTextBox9.Size = new System.Drawing.Size(108, 22);
			this.uiTextBox9.TabIndex = 44;
			this.uiTextBox9.Text = "";
			// 
			// btnChangeIVRSLoginId
			// 
			this.btnChangeIVRSLoginId.imageSize = new System.Drawing.Size(24, 24);
			this.btnChangeIVRSLoginId.Location = new System.Drawing.Point(308, 20);
			this.btnChangeIVRSLoginId.Name = "btnChangeIVRSLoginId";
			this.btnChangeIVRSLoginId.Size = new System.Drawing.Size(76, 25);
			this.btnChangeIVRSLoginId.TabIndex = 49;
			this.btnChangeIVRSLoginId.Text = "=Btn.Change";
			this.btnChangeIVRSLoginId.Click += new System.EventHandler(this.btnChangeIVRSLoginId_Click);
			// 
			// uiCombo6
			// 
			this.uiCombo6.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo6.bindingDataMember = "enable_ivr_trading";
			this.uiCombo6.bindingDataSource = this.tableCacc;
			this.uiCombo6.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo6.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo6_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
				"XLayoutData>";
			this.uiCombo6.DesignTimeLayout = uiCombo6_DesignTimeLayout;
			this.uiCombo6.DisplayMember = "";
			this.uiCombo6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo6.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.uiCombo6.Location = new System.Drawing.Point(508, 20);
			this.uiCombo6.lookupCondition = "TRADING_STATUS";
			this.uiCombo6.lookupKey = "SYS_LOOKUP";
			this.uiCombo6.Name = "uiCombo6";
			this.uiCombo6.Size = new System.Drawing.Size(124, 22);
			this.uiCombo6.TabIndex = 53;
			this.uiCombo6.ValueMember = "";
			// 
			// uiLabel18
			// 
			this.uiLabel18.Location = new System.Drawing.Point(388, 20);
			this.uiLabel18.Name = "uiLabel18";
			this.uiLabel18.Size = new System.Drawing.Size(116, 23);
			this.uiLabel18.TabIndex = 52;
			this.uiLabel18.Text = "=IVRTrading";
			// 
			// pageLimit
			// 
			this.pageLimit.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.uiWinCombo1,
			this.uiLabel30,
			this.uiLabel21,
			this.uiLabel20,
			this.uiNumericTextBox2,
			this.uiLabel19,
			this.uiNumericTextBox1,
			this.uiLabel13,
			this.btnDeleteLimit,
			this.btnAddLimit,
			this.gridLimit});
			this.pageLimit.Location = new System.Drawing.Point(4, 21);
			this.pageLimit.Name = "pageLimit";
			this.pageLimit.Size = new System.Drawing.Size(652, 279);
			this.pageLimit.TabIndex = 0;
			this.pageLimit.Text = "=TradingLimit";
			// 
			// uiWinCombo1
			// 
			this.uiWinCombo1.bindingDataMember = "margin_class_code";
			this.uiWinCombo1.bindingDataSource = this.tableCacc;
			this.uiWinCombo1.Location = new System.Drawing.Point(560, 8);
			this.uiWinCombo1.Name = "uiWinCombo1";
			this.uiWinCombo1.Size = new System.Drawing.Size(84, 20);
			this.uiWinCombo1.TabIndex = 31;
			// 
			// uiLabel30
			// 
			this.uiLabel30.Location = new System.Drawing.Point(456, 8);
			this.uiLabel30.Name = "uiLabel30";
			this.uiLabel30.TabIndex = 30;
			this.uiLabel30.Text = "=MarginClass";
			// 
			// uiLabel21
			// 
			this.uiLabel21.Location = new System.Drawing.Point(296, 32);
			this.uiLabel21.Name = "uiLabel21";
			this.uiLabel21.Size = new System.Drawing.Size(152, 23);
			this.uiLabel21.TabIndex = 29;
			this.uiLabel21.Text = "=BlankForDefault";
			this.uiLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiLabel20
			// 
			this.uiLabel20.Location = new System.Drawing.Point(296, 8);
			this.uiLabel20.Name = "uiLabel20";
			this.uiLabel20.Size = new System.Drawing.Size(152, 23);
			this.uiLabel20.TabIndex = 28;
			this.uiLabel20.Text = "=BlankForDefault";
			this.uiLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiNumericTextBox2
			// 
			this.uiNumericTextBox2.bindingDataMember = "cash_ratio";
			this.uiNumericTextBox2.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox2.Location = new System.Drawing.Point(208, 32);
			this.uiNumericTextBox2.Name = "uiNumericTextBox2";
			this.uiNumericTextBox2.Size = new System.Drawing.Size(80, 22);
			this.uiNumericTextBox2.TabIndex = 27;
			this.uiNumericTextBox2.Text = "0.00";
			this.uiNumericTextBox2.Value = ((decimal)(0));
			this.uiNumericTextBox2.WordWrap = false;
			// 
			// uiLabel19
			// 
			this.uiLabel19.Location = new System.Drawing.Point(12, 32);
			this.uiLabel19.Name = "uiLabel19";
			this.uiLabel19.Size = new System.Drawing.Size(192, 23);
			this.uiLabel19.TabIndex = 26;
			this.uiLabel19.Text = "=CashCreditRatio";
			// 
			// uiNumericTextBox1
			// 
			this.uiNumericTextBox1.bindingDataMember = "margin_ratio";
			this.uiNumericTextBox1.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox1.Location = new System.Drawing.Point(208, 8);
			this.uiNumericTextBox1.Name = "uiNumericTextBox1";
			this.uiNumericTextBox1.Size = new System.Drawing.Size(80, 22);
			this.uiNumericTextBox1.TabIndex = 25;
			this.uiNumericTextBox1.Text = "0.00";
			this.uiNumericTextBox1.Value = ((decimal)(0));
			this.uiNumericTextBox1.WordWrap = false;
			// 
			// uiLabel13
			// 
			this.uiLabel13.Location = new System.Drawing.Point(12, 8);
			this.uiLabel13.Name = "uiLabel13";
			this.uiLabel13.Size = new System.Drawing.Size(192, 23);
			this.uiLabel13.TabIndex = 24;
			this.uiLabel13.Text = "=MarginCreditRatio";
			// 
			// btnDeleteLimit
			// 
			this.btnDeleteLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteLimit.imageSize = new System.Drawing.Size(24, 24);
			this.btnDeleteLimit.Location = new System.Drawing.Point(88, 249);
			this.btnDeleteLimit.Name = "btnDeleteLimit";
			this.btnDeleteLimit.TabIndex = 17;
			this.btnDeleteLimit.Text = "=Btn.Delete";
			this.btnDeleteLimit.Click += new System.EventHandler(this.btnDeleteLimit_Click);
			// 
			// btnAddLimit
			// 
			this.btnAddLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddLimit.imageSize = new System.Drawing.Size(24, 24);
			this.btnAddLimit.Location = new System.Drawing.Point(8, 249);
			this.btnAddLimit.Name = "btnAddLimit";
			this.btnAddLimit.TabIndex = 16;
			this.btnAddLimit.Text = "=Btn.Add";
			this.btnAddLimit.Click += new System.EventHandler(this.btnAddLimit_Click);
			// 
			// gridLimit
			// 
			this.gridLimit.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridLimit.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridLimit.DataSource = this.tableLimit;
			gridLimit_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>cacc_limit</Caption><Columns Collection=\"tru" +
				"e\"><Column0 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><Key>na" +
				"me</Key><Position>0</Position><Width>236</Width></Column0><Column1 ID=\"alert_limi" +
				"t\"><Caption>alert_limit</Caption><DataMember>alert_limit</DataMember><FormatStri" +
				"ng>c</FormatString><Key>alert_limit</Key><Position>1</Position><TextAlignment>Far" +
				"</TextAlignment><Width>120</Width></Column1><Column2 ID=\"approve_limit\"><Caption" +
				">approve_limit</Caption><DataMember>approve_limit</DataMember><FormatString>c</Fo" +
				"rmatString><Key>approve_limit</Key><Position>2</Position><TextAlignment>Far</Text" +
				"Alignment><Width>120</Width></Column2><Column3 ID=\"reject_limit\"><Caption>reject_" +
				"limit</Caption><DataMember>reject_limit</DataMember><FormatString>c</FormatString" +
				"><Key>reject_limit</Key><Position>3</Position><TextAlignment>Far</TextAlignment><" +
				"Width>120</Width></Column3></Columns><GroupCondition ID=\"\" /><Key>cacc_limit</Key" +
				"></RootTable></GridEXLayoutData>";
			this.gridLimit.DesignTimeLayout = gridLimit_DesignTimeLayout;
			this.gridLimit.gridAttribute.allowAddNew = false;
			this.gridLimit.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
			this.gsName,
			this.gsApproveLimit,
			this.gsRejectLimit,
			this.gsAlertLimit});
			this.gridLimit.Location = new System.Drawing.Point(8, 60);
			this.gridLimit.Name = "gridLimit";
			this.gridLimit.Size = new System.Drawing.Size(636, 180);
			this.gridLimit.TabIndex = 15;
			// 
			// gsAlertLimit
			// 
			this.gsAlertLimit.dataType = lib.info.DataType.Decimal;
			this.gsAlertLimit.decimalPlaces = -1;
			this.gsAlertLimit.headerText = "=AlertIfGreaterThan";
			this.gsAlertLimit.key = "alert_limit";
			this.gsAlertLimit.nullText = "=(Unlimited)";
			// 
			// pageRemark
			// 
			this.pageRemark.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.uiNumericTextBox6,
			this.uiLabel29,
			this.uiNumericTextBox3,
			this.uiLabel23,
			this.btnDeleteRemark,
			this.btnAddRemark,
			this.gridRemark});
			this.pageRemark.Location = new System.Drawing.Point(4, 21);
			this.pageRemark.Name = "pageRemark";
			this.pageRemark.Size = new System.Drawing.Size(652, 279);
			this.pageRemark.TabIndex = 1;
			this.pageRemark.Text = "=Remark";
			// 
			// uiNumericTextBox6
			// 
			this.uiNumericTextBox6.bindingDataMember = "min_commission";
			this.uiNumericTextBox6.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox6.DecimalDigits = 2;
			this.uiNumericTextBox6.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.uiNumericTextBox6.Location = new System.Drawing.Point(388, 4);
			this.uiNumericTextBox6.Name = "uiNumericTextBox6";
			this.uiNumericTextBox6.Size = new System.Drawing.Size(88, 22);
			this.uiNumericTextBox6.TabIndex = 60;
			this.uiNumericTextBox6.Text = "HK$0.00";
			this.uiNumericTextBox6.Value = ((decimal)(0));
			this.uiNumericTextBox6.WordWrap = false;
			// 
			// uiLabel29
			// 
			this.uiLabel29.Location = new System.Drawing.Point(240, 4);
			this.uiLabel29.Name = "uiLabel29";
			this.uiLabel29.Size = new System.Drawing.Size(144, 23);
			this.uiLabel29.TabIndex = 59;
			this.uiLabel29.Text = "=ViewSystemSetting.MinComm";
			// 
			// uiNumericTextBox3
			// 
			this.uiNumericTextBox3.bindingDataMember = "comm_rate";
			this.uiNumericTextBox3.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox3.DecimalDigits = 10;
			this.uiNumericTextBox3.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Numeric;
			this.uiNumericTextBox3.Location = new System.Drawing.Point(156, 4);
			this.uiNumericTextBox3.Name = "uiNumericTextBox3";
			this.uiNumericTextBox3.Size = new System.Drawing.Size(64, 22);
			this.uiNumericTextBox3.TabIndex = 58;
			this.uiNumericTextBox3.Text = "0";
			this.uiNumericTextBox3.Value = ((decimal)(0));
			this.uiNumericTextBox3.WordWrap = false;
			// 
			// uiLabel23
			// 
			this.uiLabel23.Location = new System.Drawing.Point(8, 4);
			this.uiLabel23.Name = "uiLabel23";
			this.uiLabel23.Size = new System.Drawing.Size(144, 23);
			this.uiLabel23.TabIndex = 57;
			this.uiLabel23.Text = "=ViewClientAcc.CommRate";
			// 
			// btnDeleteRemark
			// 
			this.btnDeleteRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteRemark.imageSize = new System.Drawing.Size(24, 24);
			this.btnDeleteRemark.Location = new System.Drawing.Point(88, 249);
			this.btnDeleteRemark.Name = "btnDeleteRemark";
			this.btnDeleteRemark.TabIndex = 19;
			this.btnDeleteRemark.Text = "=Btn.Delete";
			this.btnDeleteRemark.Click += new System.EventHandler(this.btnDeleteRemark_Click);
			// 
			// btnAddRemark
			// 
			this.btnAddRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddRemark.imageSize = new System.Drawing.Size(24, 24);
			this.btnAddRemark.Location = new System.Drawing.Point(8, 249);
			this.btnAddRemark.Name = "btnAddRemark";
			this.btnAddRemark.TabIndex = 18;
			this.btnAddRemark.Text = "=Btn.Add";
			this.btnAddRemark.Click += new System.EventHandler(this.btnAddRemark_Click);
			// 
			// gridRemark
			// 
			this.gridRemark.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridRemark.DataSource = this.tableRemark;
			gridRemark_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>cacc_remark</Caption><Columns Collection=\"tru" +
				"e\"><Column0 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><Key>na" +
				"me</Key><Position>0</Position><Width>277</Width></Column0><Column1 ID=\"remark\"><C" +
				"aption>remark</Caption><DataMember>remark</DataMember><Key>remark</Key><Position>" +
				"1</Position><Width>287</Width></Column1></Columns><GroupCondition ID=\"\" /><Key>ca" +
				"cc_remark</Key></RootTable></GridEXLayoutData>";
			this.gridRemark.DesignTimeLayout = gridRemark_DesignTimeLayout;
			this.gridRemark.gridAttribute.allowAddNew = false;
			this.gridRemark.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
			this.uiGridColumnStyle1,
			this.uiGridColumnStyle2});
			this.gridRemark.Location = new System.Drawing.Point(8, 28);
			this.gridRemark.Name = "gridRemark";
			this.gridRemark.Size = new System.Drawing.Size(636, 217);
			this.gridRemark.TabIndex = 0;
			// 
			// tableRemark
			// 
			this.tableRemark.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn4,
			this.dataColumn5});
			this.tableRemark.TableName = "cacc_remark";
			// 
			// dataColumn4
			// 
			this.dataColumn4.Caption = "=Name";
			this.dataColumn4.ColumnName = "name";
			// 
			// dataColumn5
			// 
			this.dataColumn5.Caption = "=Remark";
			this.dataColumn5.ColumnName = "remark";
			// 
			// uiGridColumnStyle1
			// 
			this.uiGridColumnStyle1.editStyle = lib.ui.control.UIGridColumnEditStyle.ReadOnlyText;
			this.uiGridColumnStyle1.headerText = "=Name";
			this.uiGridColumnStyle1.key = "name";
			// 
			// uiGridColumnStyle2
			// 
			this.uiGridColumnStyle2.headerText = "=Remark";
			this.uiGridColumnStyle2.key = "remark";
			// 
			// pageProductInfo
			// 
			this.pageProductInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.viewClientAccProductInfoDetail1});
			this.pageProductInfo.Location = new System.Drawing.Point(4, 21);
			this.pageProductInfo.Name = "pageProductInfo";
			this.pageProductInfo.Size = new System.Drawing.Size(652, 279);
			this.pageProductInfo.TabIndex = 3;
			this.pageProductInfo.Text = "=DownloadKey.product_info";
			// 
			// viewClientAccProductInfoDetail1
			// 
			this.viewClientAccProductInfoDetail1.dataSource = this.tableProductInfo;
			this.viewClientAccProductInfoDetail1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewClientAccProductInfoDetail1.keyFields = "product_id";
			this.viewClientAccProductInfoDetail1.keyFieldsErrorMsg = "[Product]";
			this.viewClientAccProductInfoDetail1.Name = "viewClientAccProductInfoDetail1";
			this.viewClientAccProductInfoDetail1.Size = new System.Drawing.Size(652, 279);
			this.viewClientAccProductInfoDetail1.TabIndex = 0;
			this.viewClientAccProductInfoDetail1.Tag = "";
			// 
			// tableProductInfo
			// 
			this.tableProductInfo.TableName = "cacc_product_info";
			// 
			// uiTextBox8
			// 
			this.uiTextBox8.AcceptsReturn = true;
			this.uiTextBox8.bindingDataMember = "remark";
			this.uiTextBox8.bindingDataSource = this.tableCacc;
			this.uiTextBox8.Location = new System.Drawing.Point(108, 128);
			this.uiTextBox8.Multiline = true;
			this.uiTextBox8.Name = "uiTextBox8";
			this.uiTextBox8.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.uiTextBox8.Size = new System.Drawing.Size(240, 48);
			this.uiTextBox8.TabIndex = 31;
			this.uiTextBox8.Text = "uiTextBox8";
			this.uiTextBox8.Value = "uiTextBox8";
			// 
			// uiLabel14
			// 
			this.uiLabel14.Location = new System.Drawing.Point(8, 128);
			this.uiLabel14.Name = "uiLabel14";
			this.uiLabel14.Size = new System.Drawing.Size(96, 23);
			this.uiLabel14.TabIndex = 30;
			this.uiLabel14.Text = "=Remark";
			// 
			// uiTextBox12
			// 
			this.uiTextBox12.bindingDataMember = "alert_remark";
			this.uiTextBox12.bindingDataSource = this.tableCacc;
			this.uiTextBox12.Location = new System.Drawing.Point(108, 180);
			this.uiTextBox12.Name = "uiTextBox12";
			this.uiTextBox12.Size = new System.Drawing.Size(556, 22);
			this.uiTextBox12.TabIndex = 33;
			this.uiTextBox12.Text = "";
			// 
			// uiLabel24
			// 
			this.uiLabel24.Location = new System.Drawing.Point(8, 180);
			this.uiLabel24.Name = "uiLabel24";
			this.uiLabel24.Size = new System.Drawing.Size(96, 23);
			this.uiLabel24.TabIndex = 32;
			this.uiLabel24.Text = "=AlertRemark";
			// 
			// uiLabel28
			// 
			this.uiLabel28.Location = new System.Drawing.Point(356, 128);
			this.uiLabel28.Name = "uiLabel28";
			this.uiLabel28.Size = new System.Drawing.Size(56, 23);
			this.uiLabel28.TabIndex = 34;
			this.uiLabel28.Text = "=Address";
			// 
			// uiTextBox13
			// 
			this.uiTextBox13.AcceptsReturn = true;
			this.uiTextBox13.bindingDataMember = "addr";
			this.uiTextBox13.bindingDataSource = this.tableCacc;
			this.uiTextBox13.Location = new System.Drawing.Point(416, 128);
			this.uiTextBox13.Multiline = true;
			this.uiTextBox13.Name = "uiTextBox13";
			this.uiTextBox13.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.uiTextBox13.Size = new System.Drawing.Size(248, 48);
			this.uiTextBox13.TabIndex = 35;
			this.uiTextBox13.Text = "uiTextBox13";
			this.uiTextBox13.Value = "uiTextBox13";
			// 
			// ViewClientAcc
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.uiLabel28,
			this.uiTextBox13,
			this.uiTextBox12,
			this.uiLabel24,
			this.uiTabControl1,
			this.uiTextBox5,
			this.uiLabel8,
			this.uiTextBox4,
			this.uiLabel7,
			this.uiTextBox3,
			this.uiLabel6,
			this.uiCombo2,
			this.uiLabel5,
			this.uiLookupTextBox1,
			this.uiLabel4,
			this.uiTextBox2,
			this.uiCombo1,
			this.uiLabel3,
			this.uiLabel2,
			this.uiLabel1,
			this.txtKey,
			this.uiLabel14,
			this.uiTextBox8});
			this.Name = "ViewClientAcc";
			this.Size = new System.Drawing.Size(672, 520);
			this.Load += new System.EventHandler(this.ViewClientAcc_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableCacc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLimit)).EndInit();
			this.uiTabControl1.ResumeLayout(false);
			this.pageInfo.ResumeLayout(false);
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox2.ResumeLayout(false);
			this.pageLimit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridLimit)).EndInit();
			this.pageRemark.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridRemark)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableRemark)).EndInit();
			this.pageProductInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tableProductInfo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Runs after datasetControl clears the view for a new entry.
		/// </summary>
		private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			// A cleared form has no saved account, so password generation stays off until a row is
			// opened or saved.
			this.btnPwdInternet.Enabled = (false);
			this.btnPwdIVRS.Enabled = (false);
			// The numeric fields are nulled on this editing row, not on row 0 of tableCacc.
			DataRow row = this.currentEditingRow(tableCacc);
			// New product info rows default to not blocking buy or sell.
			this.tableProductInfo.Columns["disallow_buy"].DefaultValue = "N";
			this.tableProductInfo.Columns["disallow_sell"].DefaultValue = "N";
			// The designer leaves these numeric boxes at 0. Nulling them makes a new account start
			// blank, which the BlankForDefault labels treat as the default.
			Library.setDataRowFieldNull(row, "margin_ratio, cash_ratio, comm_rate, ivrs_call_per_period, ivrs_quote_per_call");
		}

		/// <summary>
		/// Fills missing ids before the account is written. Statements added to
		/// e.before_transaction are queued with this save. The login id parameters are read only
		/// after the defaults below are filled, so they see the final values.
		/// </summary>
		private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			// A new account gets client_acc_id copied from the typed client_acc_code, because the
			// key search column is client_acc_id while txtKey edits client_acc_code.
			DataRow[] acc_rows = tableCacc.Select(null, null, DataViewRowState.Added);
			// Only rows in the Added state are touched, so an account loaded from the database
			// keeps its stored client_acc_id.
			foreach ( DataRow row in acc_rows)
			{
				row["client_acc_id"] = row["client_acc_code"];
			}
			// The view edits a single account, so the first row is taken as that account.
			DataRow row_cacc = tableCacc.Select()[0];
			// "Y" and "R" both count as enabled here, as in setPwdButtonsStatus; any other value
			// leaves the login id untouched.
			if (("Y".Equals(row_cacc["enable_ivr_trading"].ToString()))
				|| ("R".Equals(row_cacc["enable_ivr_trading"].ToString())))
			{
				// A login id already present, loaded or typed through the change button, is kept;
				// only an empty one is generated.
				if (Library.isEmpty(row_cacc["ivrs_login_id"]))
				{
					// The account code is upper-cased first, e.g. "ab12" is passed on as "AB12".
					string s_lid = row_cacc["client_acc_code"].ToString().ToUpper();
					// The format is chosen by the site of the current security session.
					s_lid = MTSInfo.formatIVRSLoginId(AppInfo.CurrentSecuritySession.site_id, s_lid);
					// A null from formatIVRSLoginId means the site gives no format, so an id is
					// made locally.
					if (s_lid == null)
					{
						// With the feature on, the id is a server sequence number that does not
						// depend on the account code; with it off, the id comes from the code's
						// digits.
						if (MTSClientInfo.CurrentFeature.AutoIVRSLoginId)
						{
							// Each call takes the next value of the IVRS_CACC sequence, so every
							// save that reaches here uses a new number.
							ISeqGenerator s_gen = (ISeqGenerator)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.SEQ_GENERATOR);
							// Sequence numbers are padded to at least five digits, e.g. 42 becomes
							// "00042"; longer numbers stay as they are.
							s_lid = s_gen.getNextKey("IVRS_CACC").ToString().PadLeft(5, '0');
						}
						else
						{
							// Keeps only the digits of the account code, e.g. "AB1234" gives
							// "1234"; a code with no digits gives an empty id.
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							foreach ( char c in row_cacc["client_acc_code"].ToString().ToCharArray() )
							{
								if (c >= '0' && c <= '9') 
								{
									sb.Append(c);
								}
							}
							s_lid = sb.ToString();
						}
					}
					// The result of whichever branch ran is written back before the login id
					// statements below read it.
					row_cacc["ivrs_login_id"] = s_lid;
				}
			}
			// Internet trading uses the same "Y" or "R" test as IVRS.
			if (("Y".Equals(row_cacc["enable_internet_trading"].ToString()))
				|| ("R".Equals(row_cacc["enable_internet_trading"].ToString())))
			{
				if (Library.isEmpty(row_cacc["internet_login_id"]))
				{
					// Internet trading falls back to the account code as the login id when none is
					// set.
					row_cacc["internet_login_id"] = row_cacc["client_acc_code"];
				}
			}
			row_cacc["client_acc_id"] = row_cacc["client_acc_id"];
			// The delete is always queued and the insert only when an id is present, so clearing a
			// login id removes its record. The delete comes first so that an existing record is
			// replaced.
			ParameterRow key = new ParameterRow();
			// One ParameterRow serves both the delete and the insert for the INTERNET policy. A
			// new one is built below for IVRS so the two sets of values stay separate.
			key.addParameter("client_acc_id", row_cacc["client_acc_id"].ToString());
			key.addParameter("policy_code", "INTERNET");
			key.addParameter("login_id", row_cacc["internet_login_id"].ToString());
			e.before_transaction.addSqlStatement("ViewClientAcc.DeleteLoginId", key);
			if (!Library.isEmpty(row_cacc["internet_login_id"]))
			{
				e.before_transaction.addSqlStatement("ViewClientAcc.InsertLoginId", key);
			}
			key = new ParameterRow();
			key.addParameter("client_acc_id", row_cacc["client_acc_id"].ToString());
			key.addParameter("policy_code", "IVRS");
			key.addParameter("login_id", row_cacc["ivrs_login_id"].ToString());
			e.before_transaction.addSqlStatement("ViewClientAcc.DeleteLoginId", key);
			if (!Library.isEmpty(row_cacc["ivrs_login_id"]))
			{
				e.before_transaction.addSqlStatement("ViewClientAcc.InsertLoginId", key);
			}

		}

		/// <summary>
		/// Passes this view as the source to Library.debugOut.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// Runs after the save and reads row 0 of tableCacc, so it depends on the account row still
		/// being in the table after saving.
		/// </summary>
		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			ICacheService cs = (ICacheService)lib.service.ObjectRepository.getServerService(MTSServiceNames.CacheService);
			DataRow row_cacc = tableCacc.Rows[0];
			string s_cacc_id = row_cacc["client_acc_id"].ToString();
			this.debugOut("clear cache cacc id = " + s_cacc_id);
			// The server cache is cleared first, then the client cache. Without this, other
			// screens could keep using the account data from before the save.
			cs.removeClientAccCache(s_cacc_id);
			MTSClientInfo.resetClientCache();
			// The trading flags may have changed in this save, so the password buttons are
			// re-evaluated.
			setPwdButtonsStatus(row_cacc);
		}

		private void btnDeleteLimit_Click(object sender, System.EventArgs e)
		{
			// Removes the rows selected in gridLimit; btnDeleteRemark_Click does the same for
			// remarks.
			this.gridLimit.deleteSelectedRows();
		}

		private void btnAddLimit_Click(object sender, System.EventArgs e)
		{
			// Only limits of type ClientAcc are offered in the lookup.
			SqlParameterRow sql_param = new SqlParameterRow();
			sql_param.addSqlReplaceParameter("type_condition", "limit_type = 'ClientAcc'");
			// Lookup rows are matched on limit_code, and the last argument lists the columns taken
			// from the lookup.
			UIViewLookup.selectDataRow(this, "ENABLED_TRADING_LIMIT", null, sql_param, this.tableLimit, "limit_code", "limit_code, name, mandatory_limit");
		}

		private void btnAddRemark_Click(object sender, System.EventArgs e)
		{
			// Same lookup pattern as btnAddLimit_Click but with no SQL filter, filling tableRemark
			// keyed by remark_code.
			UIViewLookup.selectDataRow(this, "CACC_REMARK", null, this.tableRemark, "remark_code", "remark_code, name");
		}

		private void btnDeleteRemark_Click(object sender, System.EventArgs e)
		{
			this.gridRemark.deleteSelectedRows();

		}

		/// <summary>
		/// Runs after an account is loaded. Display names are built from message keys, e.g.
		/// limit_code "X" reads message "TradingLimit.X" and remark_code "Y" reads
		/// "Lookup.CACC_REMARK.Y".
		/// </summary>
		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			foreach (DataRow row in this.tableLimit.Rows)
			{
				// Names come from message resources rather than the database.
				row["name"] = ClientInfo.msg("TradingLimit." + row["limit_code"]);
			}
			// Accepting changes keeps the filled-in names from marking rows as modified and being
			// sent on save.
			this.tableLimit.AcceptChanges();
			foreach ( DataRow row in this.tableRemark.Rows)
			{
				row["name"] = ClientInfo.msg("Lookup.CACC_REMARK." + row["remark_code"]);
			}
			// Accepted for the same reason as tableLimit above.
			this.tableRemark.AcceptChanges();
			DataRow row_cacc = tableCacc.Rows[0];
			setPwdButtonsStatus(row_cacc);
		}

		/// <summary>
		/// Called after open and after save. A flag other than "Y" or "R" disables the button, and
		/// a DBNull flag reads as an empty string through ToString, which also disables it. The
		/// clear handler disables both buttons directly instead.
		/// </summary>
		private void setPwdButtonsStatus(DataRow a_cacc)
		{
			this.btnPwdInternet.Enabled = ("Y".Equals(a_cacc["enable_internet_trading"].ToString()))
				|| ("R".Equals(a_cacc["enable_internet_trading"].ToString()));
			this.btnPwdIVRS.Enabled = ("Y".Equals(a_cacc["enable_ivr_trading"].ToString()))
				|| ("R".Equals(a_cacc["enable_ivr_trading"].ToString()));
		}

		private void ViewClientAcc_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Generates an internet password. It needs a login id, shows a dialog with the email, a
		/// change-password default from policy and the current login status, and then stores a
		/// request.
		/// </summary>
		private void btnPwdInternet_Click(object sender, System.EventArgs e)
		{
			ISecurityService sec = (ISecurityService)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.SECURITY);
			DataTable tb_policy = sec.getPasswordPolicy("INTERNET");
			DataRow row_cacc = this.tableCacc.Rows[0];
			string s_cacc_id = row_cacc["client_acc_id"].ToString();
			string s_cacc_code = row_cacc["client_acc_code"].ToString();
			string s_internet_id = row_cacc["internet_login_id"].ToString();
			if (Library.isEmpty(s_internet_id))
			{
				// A missing login id stops the click before any dialog opens or any request is
				// stored.
				throw new AppException("Error.NullValue", "=LoginId");
			}
			ViewClientAccInternetPwdGen f = new ViewClientAccInternetPwdGen();
			f.email = (row_cacc["email"].ToString());
			// Assumes the INTERNET password policy has at least one row; the dialog may still
			// change this default.
			f.changePwd = ("Y".Equals(tb_policy.Rows[0]["change_pwd_on_next_login"].ToString()));
			// The status text is fetched in the current client language; when it is empty the
			// dialog gets no status line.
			String s_login_status = sec.getLoginStatus(ClientInfo.CurrentLanguage, "INTERNET", s_cacc_id);
			if (!Library.isEmpty(s_login_status)) 
			{
				f.status = ClientInfo.msg("ViewClientAcc.CurrentInternetLoginStatus", s_login_status);
			}
			if (f.ShowDialog(this) == DialogResult.OK)
			{
				// The email is read back from the dialog because the user may edit it there.
				string s_email = f.email;
				if (Library.isEmpty(s_email))
				{
					throw new AppException("Error.NullValue", "=Email");
				}
				// The wait cursor covers the database calls that follow.
				Cursor.Current = Cursors.WaitCursor;
				// The request is stored before generation. In batch mode nothing more happens here
				// and the password is produced later.
				String s_req = this.addPinGenRequest("INTERNET", s_cacc_id, s_email, f.changePwd);
				if (MTSClientInfo.CurrentFeature.UseBatchPinGen)
				{
					ClientLib.showMessage(this, ClientInfo.msg("ViewClientAcc.PinGenRequest") + Environment.NewLine + ClientInfo.msg("To") + " " + s_email);
					return;
				}
				// The internet password is not shown on screen; the message only reports the email
				// destination.
				String s_pwd = MTSClientInfo.generatePin("INTERNET", this.getPinGenRequest(s_req));
				ClientLib.showMessage(this, ClientInfo.msg("Msg.PasswordGenerated") + Environment.NewLine + ClientInfo.msg("Msg.EmailCompleted") + Environment.NewLine + ClientInfo.msg("To") + " " + s_email);
			}
		}

		/// <summary>
		/// Stores one password generation request and returns its new GUID, which getPinGenRequest
		/// later uses to find it. IVRS passes a null destination.
		/// </summary>
		private string addPinGenRequest(string a_policy, string a_cacc_id, string a_destination, bool a_change_pwd)
		{
			ParameterRow param = new ParameterRow();
			// Each request gets a new GUID, which is then used to read the request back.
			string s_id = Library.newGuid();
			param.addParameter("id", s_id);
			param.addParameter("policy_code", a_policy);
			param.addParameter("client_acc_id", a_cacc_id);
			param.addParameter("destination", a_destination);
			// The flag is stored as "Y" or "N", the same form read from the password policy table.
			param.addParameter("change_pwd_on_next_login", a_change_pwd ? "Y" : "N");
			param.addParameter("create_user", ClientInfo.CurrentLogonUser);
			// The request is stamped with server time rather than the local clock.
			param.addParameter("create_time", ClientLib.getServerSysDateTime());
			Transaction trans = new Transaction();
			// Remove and add run in one transaction, remove first.
			trans.addSqlStatement("ViewClientAcc.removeCaccPinGen", param);
			trans.addSqlStatement("ViewClientAcc.addPinGen", param);
			// Runs as its own transaction on the client DB engine, separate from the account save,
			// so the request is stored even if the view is never saved.
			ClientInfo.CurrentDBEngine.executeTransaction(trans);
			return s_id;
		}

		private DataRow getPinGenRequest(string a_id)
		{
			// Looks the request up by the GUID returned from addPinGenRequest.
			ParameterRow p = new ParameterRow();
			p.addParameter("id", a_id);
			DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAcc.getPinGen", p);
			// Exactly one stored request must match the id; none or duplicates throw.
			if (dt.Rows.Count != 1)
			{
				throw new System.Exception("No or more than 1 Pin Gen Request Found");
			}
			return dt.Rows[0];
		}

		/// <summary>
		/// Generates an IVRS password. It needs an existing login id and a Yes confirmation; there
		/// is no email dialog, and no destination is stored.
		/// </summary>
		private void btnPwdIVRS_Click(object sender, System.EventArgs e)
		{
			DataRow row_cacc = tableCacc.Rows[0];
			string s_cacc_id = row_cacc["client_acc_id"].ToString();
			string s_ivrs_id = row_cacc["ivrs_login_id"].ToString();
			if (Library.isEmpty(s_ivrs_id))
			{
				throw new AppException("Error.NullValue", "=LoginId");
			}
			if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.AskContinue"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				ISecurityService sec = (ISecurityService)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.SECURITY);
				// As in the internet path, row 0 of the policy table is read, so the IVRS policy
				// must have at least one row.
				DataTable policy = sec.getPasswordPolicy("IVRS");
				// IVRS requests have no destination, and the generated password is shown on screen
				// in the non-batch path.
				string s_req = this.addPinGenRequest("IVRS", s_cacc_id, null, "Y".Equals(policy.Rows[0]["change_pwd_on_next_login"].ToString()));
				if (MTSClientInfo.CurrentFeature.UseBatchPinGen)
				{
					ClientLib.showMessage(this, ClientInfo.msg("ViewClientAcc.PinGenRequest"));
					return;
				}
				string s_pwd = MTSClientInfo.generatePin("IVRS", this.getPinGenRequest(s_req));
				ClientLib.showMessage(this, ClientInfo.msg("Msg.PasswordGenerated") + Environment.NewLine + ClientInfo.msg("User") + " : " + s_ivrs_id + Environment.NewLine + ClientInfo.msg("Password") + " : " + s_pwd);
			}
		}

		/// <summary>
		/// Runs after the account is deleted. Only the server cache entry is removed here, while
		/// the save handler also resets the client cache.
		/// </summary>
		private void datasetControl_DataSetDeleteAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			ICacheService cs = (ICacheService)lib.service.ObjectRepository.getServerService(MTSServiceNames.CacheService);
			// Reads the account from the dataset passed with the event rather than from tableCacc,
			// unlike the save handler.
			DataRow row_cacc = e.dataset.Tables[this.tableCacc.TableName].Rows[0];
			string s_cacc_id = row_cacc["client_acc_id"].ToString();
			this.debugOut("clear cache cacc id = " + s_cacc_id);
			cs.removeClientAccCache(s_cacc_id);
		}

		/// <summary>
		/// Edits the internet login id in a prompt prefilled with the current value; Cancel leaves
		/// the row unchanged.
		/// </summary>
		private void btnChangeInternetLoginId_Click(object sender, System.EventArgs e)
		{
			DataRow row = this.currentEditingRow(tableCacc);
			UIViewMessageBoxInput box = new UIViewMessageBoxInput();
			box.inputText = row["internet_login_id"].ToString();
			box.messageText = ClientInfo.msg("ViewClientAcc.ChangeInternetId");
			if (box.ShowDialog(this) == DialogResult.OK)
			{
				// Internet login ids are stored upper-cased; IVRS ids are stored as typed.
				row["internet_login_id"] = box.inputText.ToUpper();
				// The new id only reaches the login id records when the account is saved, when
				// DataSetSaveBefore queues the delete and insert for it.
				this.endCurrentEdit(tableCacc);
			}
		}

		private void btnChangeIVRSLoginId_Click(object sender, System.EventArgs e)
		{
			// Same prompt flow as the internet id, but the typed text is stored without case
			// change.
			DataRow row = this.currentEditingRow(tableCacc);
			UIViewMessageBoxInput box = new UIViewMessageBoxInput();
			box.inputText = row["ivrs_login_id"].ToString();
			box.messageText = ClientInfo.msg("ViewClientAcc.ChangeIVRSId");
			if (box.ShowDialog(this) == DialogResult.OK)
			{
				row["ivrs_login_id"] = box.inputText;
				this.endCurrentEdit(tableCacc);
			}
		}

		/// <summary>
		/// Opens the given account in a modal form with every control set read-only.
		/// </summary>
		public void showClientAcc(System.Windows.Forms.IWin32Window a_win, string a_cacc_id)
		{
			// Wraps this view in a form, opens the account by client_acc_id, and then shows it
			// modally.
			UIForm f = UIForm.createForm(this);
			ParameterRow param = new ParameterRow();
			param.addParameter("client_acc_id", a_cacc_id);
			this.datasetControl.directOpenDataSet(param);
			// Read-only is applied after the open and before ShowDialog, so the form is already
			// locked when it appears.
			UILib.setControlsReadOnly(this, null, true);
			f.ShowDialog(a_win);
		}

	}
}
