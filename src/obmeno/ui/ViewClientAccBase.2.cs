/*
 * Edits one client account record and its child tables (limits, remarks, settings, product info,
 * call history, covered product groups), all held in the inherited dataSet, with controls bound to
 * those tables by column name. The inherited datasetControl drives the lifecycle. Its clear, open,
 * save-before, save-after and delete-after events land in handlers here that reset defaults,
 * localize names, validate, derive login IDs, queue login-id SQL into the save and drop cached
 * account data. The password buttons open a dialog, store a pin-generation request, then either
 * leave it for batch processing or generate it at once. The regeneration flags and
 * iTradingFieldChanged are shared by the open and save handlers, the column-change listener and
 * the password buttons.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using lib.data;
using lib.info;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.ui.util;
using lib.ui.collection;
using lib.util;

using obmeno.info;

using lib.service;
using lib.security;
using lib.exception;
using System.Text;
using lib.convert;


namespace obmeno.ui
{
	/// <summary>
	/// The constructor only builds the layout. Feature-dependent visibility and permissions are
	/// applied later, in initializeUI.
	/// </summary>
	public class ViewClientAccBase : UIControlFormView
	{
		/// <summary>
		/// When false, setPwdButtonsStatus disables a generate-password button once the security
		/// service reports a password already set for it, and allowToModifyITradingProperties
		/// returns without doing anything. initializeUI overwrites this default from the current
		/// feature setting.
		/// </summary>
		protected bool allowRegenPwd=true;
		/// <summary>
		/// When false, both password dialogs are told not to take email or phone input, so the
		/// values prefilled from the account row are the ones used.
		/// </summary>
		protected bool allowGenPwdFieldInput=true;
		private UILabel uiLabel1;
		private UILabel uiLabel2;
		private UILabel uiLabel3;
		private UICombo uiCombo1;
		private UITextBox uiTextBox2;
		/// <summary>
		/// Handlers take the first row of this table as the account, so they expect one to be
		/// present.
		/// </summary>
		protected DataTable tableCacc;
		private UILabel uiLabel4;
		private ControlComponent controlComponent1;
		/// <summary>
		/// In the lite version this control is hidden, and txtAELite takes over its location and
		/// size.
		/// </summary>
		protected UILookupTextBox txtAE;
		private UILabel uiLabel5;
		private UICombo uiCombo2;
		/// <summary>
		/// Rows are picked from the trading-limit lookup keyed on limit_code. For one site id,
		/// save-before looks here for a row with code PP.
		/// </summary>
		protected DataTable tableLimit;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private UIGridColumnStyle gsName;
		private UIGridColumnStyle gsApproveLimit;
		private UIGridColumnStyle gsRejectLimit;
		private UILabel uiLabel6;
		private UITextBox uiTextBox3;
		private UITextBox uiTextBox4;
		private UILabel uiLabel7;
		private UITextBox uiTextBox5;
		private UILabel uiLabel8;
		protected UITabControl pagesData;
		protected System.Windows.Forms.TabPage pageLimit;
		protected System.Windows.Forms.TabPage pageRemark;
		private UIButton btnDeleteLimit;
		private UIButton btnAddLimit;
		private UIGrid gridLimit;
		private UIGrid gridRemark;
		private UIButton btnDeleteRemark;
		private UIButton btnAddRemark;
		/// <summary>
		/// Rows are keyed by remark_code. Those codes drive the site checks in save-before and set
		/// gtsx_account on open.
		/// </summary>
		private DataTable tableRemark;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		private UIGridColumnStyle uiGridColumnStyle1;
		private UIGridColumnStyle uiGridColumnStyle2;
		protected System.Windows.Forms.TabPage pageInfo;
		protected UIButton btnPwdIVRS;
		protected UIButton btnPwdInternet;
		private UILabel uiLabel9;
		private UICombo uiCombo3;
		protected UICheckBox uiCheckBox3;
		protected UICheckBox uiCheckBox2;
		protected UICheckBox uiCheckBox1;
		private UITextBox txtIntTradingRTUser;
		private UILabel uiLabel10;
		private UITextBox txtIntTradingPwd;
		private UILabel uiLabel11;
		private UILabel uiLabel12;
		private UICombo cbIntTradingRTQuotes;
		private UILabel uiLabel13;
		private UINumericTextBox uiNumericTextBox1;
		private UITextBox uiTextBox8;
		private UILabel uiLabel14;
		private UITextBox uiTextBox9;
		private UITextBox txtIntTradingLoginID;
		private UILabel uiLabel15;
		private UILabel uiLabel16;
		protected UIButton btnChangeInternetLoginId;
		protected UIButton btnChangeIVRSLoginId;
		private UICombo cbInternetTrading;
		private UILabel uiLabel17;
		private UICombo uiCombo6;
		private UILabel uiLabel18;
		private UITextBox txtIntTradingRemark;
		private UINumericTextBox uiNumericTextBox2;
		private UILabel uiLabel19;
		private UILabel uiLabel20;
		private UILabel uiLabel21;
		private UILabel uiLabel22;
		private UICheckBox uiCheckBox4;
		private UILabel uiLabel23;
		private UINumericTextBox uiNumericTextBox3;
		private DataColumn dataColumn6;
		private UIGridColumnStyle gsAlertLimit;
		private UITextBox uiTextBox12;
		private UILabel uiLabel24;
		private UIGroupBox uiGroupBox1;
		private UIGroupBox uiGroupBox2;
		private UINumericTextBox uiNumericTextBox4;
		private UILabel uiLabel25;
		private UINumericTextBox uiNumericTextBox5;
		private UILabel uiLabel26;
		private UILabel uiLabel27;
		private UILabel uiLabel28;
		private UITextBox uiTextBox13;
		protected UITextBox txtKey;
		private UINumericTextBox uiNumericTextBox6;
		private UILabel uiLabel29;
		protected UICheckBox uiCheckBox5;
		protected System.Windows.Forms.TabPage pageProductInfo;
		private obmeno.ui.view.ViewClientAccProductInfoDetail viewClientAccProductInfoDetail1;
		private DataTable tableProductInfo;
		private UILabel uiLabel30;
		private obmeno.control.ComboMarginClass uiWinCombo1;
		private UICombo uiCombo7;
		private UILabel uiLabel31;
		private UICombo uiCombo8;
		private UILabel uiLabel32;
		/// <summary>
		/// Hidden in the designer. Its handler generates passwords for every pending pin-generation
		/// request that the query returns.
		/// </summary>
		private UIButton btnPatchGenPwd;
		/// <summary>
		/// Read-only control bound to the same ae_code column as txtAE, shown only in the lite
		/// version.
		/// </summary>
		private UITextBox txtAELite;
		private System.ComponentModel.IContainer components;
		private UIButton btnSignature;
		private UILabel uiLabel33;
		private UIWinCombo uiWinCombo2;
		private UILabel uiLabel34;
		private UITextBox uiTextBox1;
		private UILabel uiLabel35;
		protected System.Windows.Forms.TabPage pageCalls;
		private obmeno.ui.view.ViewClientAccCallsDetail viewCalls;
		/// <summary>
		/// Call history. For one site id, any row whose status is not Y sets a marker on the
		/// account during save-before.
		/// </summary>
		private DataTable tableCalls;
		protected UICheckBox uiCheckBox6;
		private UIButton btnStatement;
		protected System.Windows.Forms.TabPage pageProductGrp;
		private UIGrid gridProductGrp;
		/// <summary>
		/// Named cacc_covered. gridProductGrp reaches it through the dataSet by that name rather
		/// than binding to it directly.
		/// </summary>
		private DataTable tableProductGrp;
		private DataColumn dataColumn7;
		private DataColumn dataColumn8;
		private DataColumn dataColumn9;
		private UIButton btnDeleteProductGrp;
		private UIButton btnAddProductGrp;
		private UIGridColumnStyle gsPGExchange;
		private UIGridColumnStyle gsPGProductGrp;
		private UIGridColumnStyle gsPGCoveredQty;
		private UILabel uiLabel38;
		private UILabel uiLabel37;
		private UILabel uiLabel36;
		private UILabel uiLabel39;
		private UICombo uiCombo9;
		private UICombo uiCombo10;
		private UITextBox uiTextBox14;
		private UILabel uiLabel40;
		/// <summary>
		/// Set once allowToModifyITradingProperties has run. It gates both the column-change
		/// tracking and the save-first check in the password buttons, and nothing in this class
		/// clears it.
		/// </summary>
		private bool allowRegenPwdModifyITradingProperties;
		/// <summary>
		/// Set by tableCacc_ColumnChanged when an internet-trading column is edited, and cleared
		/// after open and after save. While this flag and the modify flag are both set, the
		/// password buttons throw instead of running.
		/// </summary>
		protected bool iTradingFieldChanged;
		protected UICheckBox cbSMSForAll;
		private UICombo uiCombo4;
		private UILabel uiLabel41;
		private UITextBox uiTextBox6;
		private UIWinCombo cboRestrictedAllowance;
		private UILabel lblRestrictedAllowance;
		protected System.Windows.Forms.TabPage pageSetting;
		/// <summary>
		/// Shown in gridSetting with add, edit and delete all turned off. Its tab page is removed
		/// unless the feature setting asks for it.
		/// </summary>
		private DataTable tableSetting;
		private DataColumn dataColumn10;
		private DataColumn dataColumn11;
		private UIGrid gridSetting;
		/// <summary>
		/// True when the opened account already carried a GTSX_ACC remark. In that case save-before
		/// does not count this account a second time against the maximum.
		/// </summary>
		protected bool gtsx_account;

		public ViewClientAccBase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewClientAccBase));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout5 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout6 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout7 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout8 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout9 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout10 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout11 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout12 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout13 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout14 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout15 = new Janus.Windows.GridEX.GridEXLayout();
			this.txtKey = new lib.ui.control.UITextBox();
			this.tableCacc = new System.Data.DataTable();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiCombo1 = new lib.ui.control.UICombo();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
			this.txtAE = new lib.ui.control.UILookupTextBox();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.uiCombo2 = new lib.ui.control.UICombo();
			this.tableLimit = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsApproveLimit = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsRejectLimit = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.uiTextBox3 = new lib.ui.control.UITextBox();
			this.uiTextBox4 = new lib.ui.control.UITextBox();
			this.uiLabel7 = new lib.ui.control.UILabel();
			this.uiTextBox5 = new lib.ui.control.UITextBox();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.pagesData = new lib.ui.control.UITabControl();
			this.pageInfo = new System.Windows.Forms.TabPage();
			this.uiCheckBox6 = new lib.ui.control.UICheckBox();
			this.uiCombo8 = new lib.ui.control.UICombo();
			this.uiLabel32 = new lib.ui.control.UILabel();
			this.uiCombo7 = new lib.ui.control.UICombo();
			this.uiLabel31 = new lib.ui.control.UILabel();
			this.uiCheckBox5 = new lib.ui.control.UICheckBox();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.uiLabel11 = new lib.ui.control.UILabel();
			this.btnPatchGenPwd = new lib.ui.control.UIButton();
			this.cbInternetTrading = new lib.ui.control.UICombo();
			this.uiLabel12 = new lib.ui.control.UILabel();
			this.txtIntTradingPwd = new lib.ui.control.UITextBox();
			this.uiLabel15 = new lib.ui.control.UILabel();
			this.txtIntTradingRTUser = new lib.ui.control.UITextBox();
			this.uiLabel17 = new lib.ui.control.UILabel();
			this.btnChangeInternetLoginId = new lib.ui.control.UIButton();
			this.uiLabel10 = new lib.ui.control.UILabel();
			this.cbIntTradingRTQuotes = new lib.ui.control.UICombo();
			this.txtIntTradingLoginID = new lib.ui.control.UITextBox();
			this.btnPwdInternet = new lib.ui.control.UIButton();
			this.uiLabel22 = new lib.ui.control.UILabel();
			this.txtIntTradingRemark = new lib.ui.control.UITextBox();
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
			this.cboRestrictedAllowance = new lib.ui.control.UIWinCombo();
			this.lblRestrictedAllowance = new lib.ui.control.UILabel();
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
			this.uiWinCombo1 = new obmeno.control.ComboMarginClass();
			this.pageRemark = new System.Windows.Forms.TabPage();
			this.uiLabel38 = new lib.ui.control.UILabel();
			this.uiLabel37 = new lib.ui.control.UILabel();
			this.uiLabel36 = new lib.ui.control.UILabel();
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
			this.pageSetting = new System.Windows.Forms.TabPage();
			this.gridSetting = new lib.ui.control.UIGrid();
			this.tableSetting = new System.Data.DataTable();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.uiTextBox8 = new lib.ui.control.UITextBox();
			this.uiLabel14 = new lib.ui.control.UILabel();
			this.uiTextBox12 = new lib.ui.control.UITextBox();
			this.uiLabel24 = new lib.ui.control.UILabel();
			this.uiLabel28 = new lib.ui.control.UILabel();
			this.uiTextBox13 = new lib.ui.control.UITextBox();
			this.txtAELite = new lib.ui.control.UITextBox();
			this.pageProductInfo = new System.Windows.Forms.TabPage();
			this.viewClientAccProductInfoDetail1 = new obmeno.ui.view.ViewClientAccProductInfoDetail();
			this.tableProductInfo = new System.Data.DataTable();
			this.btnSignature = new lib.ui.control.UIButton();
			this.uiLabel33 = new lib.ui.control.UILabel();
			this.uiWinCombo2 = new lib.ui.control.UIWinCombo();
			this.uiLabel34 = new lib.ui.control.UILabel();
			this.uiTextBox1 = new lib.ui.control.UITextBox();
			this.uiLabel35 = new lib.ui.control.UILabel();
			this.pageCalls = new System.Windows.Forms.TabPage();
			this.viewCalls = new obmeno.ui.view.ViewClientAccCallsDetail();
			this.tableCalls = new System.Data.DataTable();
			this.btnStatement = new lib.ui.control.UIButton();
			this.cbSMSForAll = new lib.ui.control.UICheckBox();

			this.pageProductGrp = new System.Windows.Forms.TabPage();
			this.btnDeleteProductGrp = new lib.ui.control.UIButton();
			this.btnAddProductGrp = new lib.ui.control.UIButton();
			this.gridProductGrp = new lib.ui.control.UIGrid();
			this.tableProductGrp = new System.Data.DataTable();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.gsPGExchange = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsPGProductGrp = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsPGCoveredQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiLabel39 = new lib.ui.control.UILabel();
			this.uiCombo9 = new lib.ui.control.UICombo();
			this.uiCombo10 = new lib.ui.control.UICombo();
			this.uiTextBox14 = new lib.ui.control.UITextBox();
			this.uiLabel40 = new lib.ui.control.UILabel();
			this.uiCombo4 = new lib.ui.control.UICombo();
			this.uiLabel41 = new lib.ui.control.UILabel();
			this.uiTextBox6 = new lib.ui.control.UITextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableCacc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLimit)).BeginInit();
			this.pagesData.SuspendLayout();
			this.pageInfo.SuspendLayout();
			this.uiGroupBox1.SuspendLayout();
			this.uiGroupBox2.SuspendLayout();
			this.pageLimit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridLimit)).BeginInit();
			this.pageRemark.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRemark)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableRemark)).BeginInit();
			this.pageSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSetting)).BeginInit();
			this.pageProductInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tableProductInfo)).BeginInit();
			this.pageCalls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tableCalls)).BeginInit();
			this.pageProductGrp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridProductGrp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableProductGrp)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableCacc,
																		 this.tableLimit,
																		 this.tableRemark,
																		 this.tableProductInfo,
																		 this.tableCalls,
																		 this.tableProductGrp,
																		 this.tableSetting});
			// 
			// datasetControl
			// 
			this.datasetControl.clearAfterSave = false;
			this.datasetControl.controlKey = "CLIENT_ACC";
			this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
																									this.controlComponent1});
			this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
			this.datasetControl.DataSetDeleteAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetDeleteAfter);
			this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
			this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
			this.datasetControl.DataSetSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
			// 
			// txtKey
			// 
			this.txtKey.bindingDataMember = "client_acc_code";
			this.txtKey.bindingDataSource = this.tableCacc;
			this.txtKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtKey.Location = new System.Drawing.Point(108, 9);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(120, 20);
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
			this.uiLabel1.Location = new System.Drawing.Point(8, 9);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(96, 25);
			this.uiLabel1.TabIndex = 2;
			this.uiLabel1.Text = "=ClientAcc";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 35);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(96, 25);
			this.uiLabel2.TabIndex = 3;
			this.uiLabel2.Text = "=Name";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(8, 61);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(96, 25);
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
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.uiCombo1.DesignTimeLayout = gridEXLayout1;
			this.uiCombo1.DisplayMember = "";
			this.uiCombo1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo1.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.uiCombo1.Location = new System.Drawing.Point(108, 61);
			this.uiCombo1.lookupCondition = "CACC_STATUS";
			this.uiCombo1.lookupKey = "SYS_LOOKUP";
			this.uiCombo1.Name = "uiCombo1";
			this.uiCombo1.Size = new System.Drawing.Size(180, 20);
			this.uiCombo1.TabIndex = 5;
			this.uiCombo1.ValueMember = "";
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "name";
			this.uiTextBox2.bindingDataSource = this.tableCacc;
			this.uiTextBox2.Location = new System.Drawing.Point(184, 35);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.Size = new System.Drawing.Size(480, 20);
			this.uiTextBox2.TabIndex = 6;
			this.uiTextBox2.Text = "uiTextBox2";
			this.uiTextBox2.Value = "uiTextBox2";
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(348, 61);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(64, 25);
			this.uiLabel4.TabIndex = 7;
			this.uiLabel4.Text = "=AE";
			// 
			// controlComponent1
			// 
			this.controlComponent1.control = this.txtKey;
			this.controlComponent1.isSearchControl = true;
			this.controlComponent1.searchColumn = "client_acc_id";
			// 
			// txtAE
			// 
			this.txtAE.bindingDataMember = "ae_code";
			this.txtAE.bindingDataSource = this.tableCacc;
			this.txtAE.Location = new System.Drawing.Point(416, 61);
			this.txtAE.lookupKey = "AE";
			this.txtAE.Name = "txtAE";
			this.txtAE.Size = new System.Drawing.Size(248, 20);
			this.txtAE.TabIndex = 9;
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(8, 87);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(96, 25);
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
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.uiCombo2.DesignTimeLayout = gridEXLayout2;
			this.uiCombo2.DisplayMember = "";
			this.uiCombo2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo2.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.uiCombo2.Location = new System.Drawing.Point(108, 87);
			this.uiCombo2.lookupKey = "ACC_TYPE";
			this.uiCombo2.Name = "uiCombo2";
			this.uiCombo2.setFirstRowDefault = true;
			this.uiCombo2.Size = new System.Drawing.Size(180, 20);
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
			this.gsName.editStyle = lib.ui.control.UIGridColumnEditStyle.EditBox;
			this.gsName.headerText = "=Name";
			this.gsName.key = "name";
			// 
			// gsApproveLimit
			// 
			this.gsApproveLimit.dataType = lib.info.DataType.NumberType;
			this.gsApproveLimit.formatString = "#,##0.##";
			this.gsApproveLimit.headerText = "=NeedApproveIfGreaterThan";
			this.gsApproveLimit.key = "approve_limit";
			this.gsApproveLimit.nullText = "=(Unlimited)";
			// 
			// gsRejectLimit
			// 
			this.gsRejectLimit.dataType = lib.info.DataType.NumberType;
			this.gsRejectLimit.formatString = "#,##0.##";
			this.gsRejectLimit.headerText = "=RejectIfGreaterThan";
			this.gsRejectLimit.key = "reject_limit";
			this.gsRejectLimit.nullText = "=(Unlimited)";
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(8, 113);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(96, 25);
			this.uiLabel6.TabIndex = 16;
			this.uiLabel6.Tag = "CONTACT";
			this.uiLabel6.Text = "=PhoneNo";
			// 
			// uiTextBox3
			// 
			this.uiTextBox3.bindingDataMember = "mobile";
			this.uiTextBox3.bindingDataSource = this.tableCacc;
			this.uiTextBox3.Location = new System.Drawing.Point(108, 113);
			this.uiTextBox3.Name = "uiTextBox3";
			this.uiTextBox3.Size = new System.Drawing.Size(240, 20);
			this.uiTextBox3.TabIndex = 17;
			this.uiTextBox3.Tag = "CONTACT";
			this.uiTextBox3.Text = "uiTextBox3";
			this.uiTextBox3.Value = "uiTextBox3";
			// 
			// uiTextBox4
			// 
			this.uiTextBox4.bindingDataMember = "fax";
			this.uiTextBox4.bindingDataSource = this.tableCacc;
			this.uiTextBox4.Location = new System.Drawing.Point(416, 113);
			this.uiTextBox4.Name = "uiTextBox4";
			this.uiTextBox4.Size = new System.Drawing.Size(248, 20);
			this.uiTextBox4.TabIndex = 19;
			this.uiTextBox4.Tag = "CONTACT";
			this.uiTextBox4.Text = "uiTextBox4";
			this.uiTextBox4.Value = "uiTextBox4";
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(348, 113);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Size = new System.Drawing.Size(64, 25);
			this.uiLabel7.TabIndex = 18;
			this.uiLabel7.Tag = "CONTACT";
			this.uiLabel7.Text = "=FaxNo";
			// 
			// uiTextBox5
			// 
			this.uiTextBox5.bindingDataMember = "email";
			this.uiTextBox5.bindingDataSource = this.tableCacc;
			this.uiTextBox5.Location = new System.Drawing.Point(416, 87);
			this.uiTextBox5.Name = "uiTextBox5";
			this.uiTextBox5.Size = new System.Drawing.Size(248, 20);
			this.uiTextBox5.TabIndex = 21;
			this.uiTextBox5.Tag = "CONTACT";
			this.uiTextBox5.Text = "uiTextBox5";
			this.uiTextBox5.Value = "uiTextBox5";
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(348, 87);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.Size = new System.Drawing.Size(64, 25);
			this.uiLabel8.TabIndex = 20;
			this.uiLabel8.Tag = "CONTACT";
			this.uiLabel8.Text = "=Email";
			// 
			// pagesData
			// 
			this.pagesData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.pagesData.Controls.Add(this.pageInfo);
			this.pagesData.Controls.Add(this.pageLimit);
			this.pagesData.Controls.Add(this.pageRemark);
			this.pagesData.Controls.Add(this.pageSetting);
			this.pagesData.Controls.Add(this.pageProductInfo);
			this.pagesData.Controls.Add(this.pageCalls);
			this.pagesData.Controls.Add(this.pageProductGrp);
			this.pagesData.Location = new System.Drawing.Point(4, 282);
			this.pagesData.Name = "pagesData";
			this.pagesData.SelectedIndex = 0;
			this.pagesData.Size = new System.Drawing.Size(660, 356);
			this.pagesData.TabIndex = 29;
			// 
			// pageInfo
			// 
			this.pageInfo.Controls.Add(this.cbSMSForAll);
			this.pageInfo.Controls.Add(this.uiCheckBox6);
			this.pageInfo.Controls.Add(this.uiCombo8);
			this.pageInfo.Controls.Add(this.uiLabel32);
			this.pageInfo.Controls.Add(this.uiCombo7);
			this.pageInfo.Controls.Add(this.uiLabel31);
			this.pageInfo.Controls.Add(this.uiCheckBox5);
			this.pageInfo.Controls.Add(this.uiGroupBox1);
			this.pageInfo.Controls.Add(this.uiCheckBox4);
			this.pageInfo.Controls.Add(this.uiLabel9);
			this.pageInfo.Controls.Add(this.uiCombo3);
			this.pageInfo.Controls.Add(this.uiCheckBox3);
			this.pageInfo.Controls.Add(this.uiCheckBox2);
			this.pageInfo.Controls.Add(this.uiCheckBox1);
			this.pageInfo.Controls.Add(this.uiGroupBox2);
			this.pageInfo.Location = new System.Drawing.Point(4, 22);
			this.pageInfo.Name = "pageInfo";
			this.pageInfo.Size = new System.Drawing.Size(652, 330);
			this.pageInfo.TabIndex = 2;
			this.pageInfo.Text = "=Info";
			this.pageInfo.UseVisualStyleBackColor = true;
			// 
			// uiCheckBox6
			// 
			this.uiCheckBox6.bindingDataMember = "disable_price_alert_msg";
			this.uiCheckBox6.bindingDataSource = this.tableCacc;
			this.uiCheckBox6.dataType = lib.info.DataType.YNType;
			this.uiCheckBox6.Location = new System.Drawing.Point(464, 9);
			this.uiCheckBox6.Name = "uiCheckBox6";
			this.uiCheckBox6.Size = new System.Drawing.Size(132, 17);
			this.uiCheckBox6.TabIndex = 64;
			this.uiCheckBox6.Text = "=DisablePriceAlertMsg";
			// 
			// uiCombo8
			// 
			this.uiCombo8.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo8.bindingDataMember = "enable_mobile_trading";
			this.uiCombo8.bindingDataSource = this.tableCacc;
			this.uiCombo8.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo8.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
			this.uiCombo8.DesignTimeLayout = gridEXLayout3;
			this.uiCombo8.DisplayMember = "";
			this.uiCombo8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo8.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.uiCombo8.Location = new System.Drawing.Point(280, 285);
			this.uiCombo8.lookupCondition = "YESNO";
			this.uiCombo8.lookupKey = "SYS_LOOKUP";
			this.uiCombo8.Name = "uiCombo8";
			this.uiCombo8.Size = new System.Drawing.Size(124, 20);
			this.uiCombo8.TabIndex = 61;
			this.uiCombo8.ValueMember = "";
			// 
			// uiLabel32
			// 
			this.uiLabel32.Location = new System.Drawing.Point(160, 285);
			this.uiLabel32.Name = "uiLabel32";
			this.uiLabel32.Size = new System.Drawing.Size(116, 25);
			this.uiLabel32.TabIndex = 62;
			this.uiLabel32.Text = "=MobileTrading";
			// 
			// uiCombo7
			// 
			this.uiCombo7.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo7.bindingDataMember = "enable_mango_trading";
			this.uiCombo7.bindingDataSource = this.tableCacc;
			this.uiCombo7.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo7.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
			this.uiCombo7.DesignTimeLayout = gridEXLayout4;
			this.uiCombo7.DisplayMember = "";
			this.uiCombo7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo7.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.uiCombo7.Location = new System.Drawing.Point(516, 285);
			this.uiCombo7.lookupCondition = "YESNO";
			this.uiCombo7.lookupKey = "SYS_LOOKUP";
			this.uiCombo7.Name = "uiCombo7";
			this.uiCombo7.Size = new System.Drawing.Size(124, 20);
			this.uiCombo7.TabIndex = 59;
			this.uiCombo7.ValueMember = "";
			// 
			// uiLabel31
			// 
			this.uiLabel31.Location = new System.Drawing.Point(396, 285);
			this.uiLabel31.Name = "uiLabel31";
			this.uiLabel31.Size = new System.Drawing.Size(116, 25);
			this.uiLabel31.TabIndex = 60;
			this.uiLabel31.Text = "=MangoTrading";
			// 
			// uiCheckBox5
			// 
			this.uiCheckBox5.bindingDataMember = "disable_sms_notify_msg";
			this.uiCheckBox5.bindingDataSource = this.tableCacc;
			this.uiCheckBox5.dataType = lib.info.DataType.YNType;
			this.uiCheckBox5.Location = new System.Drawing.Point(233, 9);
			this.uiCheckBox5.Name = "uiCheckBox5";
			this.uiCheckBox5.Size = new System.Drawing.Size(137, 17);
			this.uiCheckBox5.TabIndex = 58;
			this.uiCheckBox5.Text = "=DisableSMSNotifyMsg";
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.uiLabel11);
			this.uiGroupBox1.Controls.Add(this.btnPatchGenPwd);
			this.uiGroupBox1.Controls.Add(this.cbInternetTrading);
			this.uiGroupBox1.Controls.Add(this.uiLabel12);
			this.uiGroupBox1.Controls.Add(this.txtIntTradingPwd);
			this.uiGroupBox1.Controls.Add(this.uiLabel15);
			this.uiGroupBox1.Controls.Add(this.txtIntTradingRTUser);
			this.uiGroupBox1.Controls.Add(this.uiLabel17);
			this.uiGroupBox1.Controls.Add(this.btnChangeInternetLoginId);
			this.uiGroupBox1.Controls.Add(this.uiLabel10);
			this.uiGroupBox1.Controls.Add(this.cbIntTradingRTQuotes);
			this.uiGroupBox1.Controls.Add(this.txtIntTradingLoginID);
			this.uiGroupBox1.Controls.Add(this.btnPwdInternet);
			this.uiGroupBox1.Controls.Add(this.uiLabel22);
			this.uiGroupBox1.Controls.Add(this.txtIntTradingRemark);
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 69);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(640, 117);
			this.uiGroupBox1.TabIndex = 56;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "=InternetTrading";
			// 
			// uiLabel11
			// 
			this.uiLabel11.Location = new System.Drawing.Point(252, 82);
			this.uiLabel11.Name = "uiLabel11";
			this.uiLabel11.Size = new System.Drawing.Size(60, 25);
			this.uiLabel11.TabIndex = 40;
			this.uiLabel11.Text = "=Password";
			// 
			// btnPatchGenPwd
			// 
			this.btnPatchGenPwd.confirmBeforeProcess = true;
			this.btnPatchGenPwd.imageSize = new System.Drawing.Size(24, 24);
			this.btnPatchGenPwd.Location = new System.Drawing.Point(398, 52);
			this.btnPatchGenPwd.Name = "btnPatchGenPwd";
			this.btnPatchGenPwd.Size = new System.Drawing.Size(116, 27);
			this.btnPatchGenPwd.TabIndex = 63;
			this.btnPatchGenPwd.Text = "BatchGenPwd (Test)";
			this.btnPatchGenPwd.Visible = false;
			this.btnPatchGenPwd.Click += new System.EventHandler(this.btnPatchGenPwd_Click);
			// 
			// cbInternetTrading
			// 
			this.cbInternetTrading.BackColor = System.Drawing.SystemColors.Window;
			this.cbInternetTrading.bindingDataMember = "enable_internet_trading";
			this.cbInternetTrading.bindingDataSource = this.tableCacc;
			this.cbInternetTrading.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbInternetTrading.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout5.LayoutString = resources.GetString("gridEXLayout5.LayoutString");
			this.cbInternetTrading.DesignTimeLayout = gridEXLayout5;
			this.cbInternetTrading.DisplayMember = "";
			this.cbInternetTrading.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbInternetTrading.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cbInternetTrading.Location = new System.Drawing.Point(508, 22);
			this.cbInternetTrading.lookupCondition = "TRADING_STATUS";
			this.cbInternetTrading.lookupKey = "SYS_LOOKUP";
			this.cbInternetTrading.Name = "cbInternetTrading";
			this.cbInternetTrading.Size = new System.Drawing.Size(124, 20);
			this.cbInternetTrading.TabIndex = 37;
			this.cbInternetTrading.Tag = "iTrading";
			this.cbInternetTrading.ValueMember = "";
			// 
			// uiLabel12
			// 
			this.uiLabel12.Location = new System.Drawing.Point(8, 52);
			this.uiLabel12.Name = "uiLabel12";
			this.uiLabel12.Size = new System.Drawing.Size(156, 25);
			this.uiLabel12.TabIndex = 43;
			this.uiLabel12.Text = "=ViewClientAcc.RTQuotes";
			// 
			// txtIntTradingPwd
			// 
			this.txtIntTradingPwd.bindingDataMember = "rtquotes_pwd";
			this.txtIntTradingPwd.bindingDataSource = this.tableCacc;
			this.txtIntTradingPwd.Location = new System.Drawing.Point(316, 82);
			this.txtIntTradingPwd.Name = "txtIntTradingPwd";
			this.txtIntTradingPwd.PasswordChar = '*';
			this.txtIntTradingPwd.Size = new System.Drawing.Size(76, 20);
			this.txtIntTradingPwd.TabIndex = 41;
			this.txtIntTradingPwd.Tag = "iTrading";
			// 
			// uiLabel15
			// 
			this.uiLabel15.Location = new System.Drawing.Point(128, 22);
			this.uiLabel15.Name = "uiLabel15";
			this.uiLabel15.Size = new System.Drawing.Size(64, 25);
			this.uiLabel15.TabIndex = 46;
			this.uiLabel15.Text = "=LoginId";
			// 
			// txtIntTradingRTUser
			// 
			this.txtIntTradingRTUser.bindingDataMember = "rtquotes_user";
			this.txtIntTradingRTUser.bindingDataSource = this.tableCacc;
			this.txtIntTradingRTUser.Location = new System.Drawing.Point(168, 82);
			this.txtIntTradingRTUser.Name = "txtIntTradingRTUser";
			this.txtIntTradingRTUser.Size = new System.Drawing.Size(80, 20);
			this.txtIntTradingRTUser.TabIndex = 39;
			this.txtIntTradingRTUser.Tag = "iTrading";
			// 
			// uiLabel17
			// 
			this.uiLabel17.Location = new System.Drawing.Point(388, 22);
			this.uiLabel17.Name = "uiLabel17";
			this.uiLabel17.Size = new System.Drawing.Size(116, 25);
			this.uiLabel17.TabIndex = 50;
			this.uiLabel17.Text = "=InternetTrading";
			// 
			// btnChangeInternetLoginId
			// 
			this.btnChangeInternetLoginId.imageSize = new System.Drawing.Size(24, 24);
			this.btnChangeInternetLoginId.Location = new System.Drawing.Point(308, 22);
			this.btnChangeInternetLoginId.Name = "btnChangeInternetLoginId";
			this.btnChangeInternetLoginId.Size = new System.Drawing.Size(76, 27);
			this.btnChangeInternetLoginId.TabIndex = 48;
			this.btnChangeInternetLoginId.Tag = "iTrading";
			this.btnChangeInternetLoginId.Text = "=Btn.Change";
			this.btnChangeInternetLoginId.Click += new System.EventHandler(this.btnChangeInternetLoginId_Click);
			// 
			// uiLabel10
			// 
			this.uiLabel10.Location = new System.Drawing.Point(8, 82);
			this.uiLabel10.Name = "uiLabel10";
			this.uiLabel10.Size = new System.Drawing.Size(156, 25);
			this.uiLabel10.TabIndex = 38;
			this.uiLabel10.Text = "=ViewClientAcc.RTUser";
			// 
			// cbIntTradingRTQuotes
			// 
			this.cbIntTradingRTQuotes.BackColor = System.Drawing.SystemColors.Window;
			this.cbIntTradingRTQuotes.bindingDataMember = "rtquotes";
			this.cbIntTradingRTQuotes.bindingDataSource = this.tableCacc;
			this.cbIntTradingRTQuotes.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbIntTradingRTQuotes.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout6.LayoutString = resources.GetString("gridEXLayout6.LayoutString");
			this.cbIntTradingRTQuotes.DesignTimeLayout = gridEXLayout6;
			this.cbIntTradingRTQuotes.DisplayMember = "";
			this.cbIntTradingRTQuotes.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbIntTradingRTQuotes.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cbIntTradingRTQuotes.Location = new System.Drawing.Point(168, 52);
			this.cbIntTradingRTQuotes.lookupCondition = "RTQUOTES";
			this.cbIntTradingRTQuotes.lookupKey = "SYS_LOOKUP";
			this.cbIntTradingRTQuotes.Name = "cbIntTradingRTQuotes";
			this.cbIntTradingRTQuotes.Size = new System.Drawing.Size(224, 20);
			this.cbIntTradingRTQuotes.TabIndex = 38;
			this.cbIntTradingRTQuotes.Tag = "iTrading";
			this.cbIntTradingRTQuotes.ValueMember = "";
			// 
			// txtIntTradingLoginID
			// 
			this.txtIntTradingLoginID.bindingDataMember = "internet_login_id";
			this.txtIntTradingLoginID.bindingDataSource = this.tableCacc;
			this.txtIntTradingLoginID.Location = new System.Drawing.Point(196, 22);
			this.txtIntTradingLoginID.Name = "txtIntTradingLoginID";
			this.txtIntTradingLoginID.ReadOnly = true;
			this.txtIntTradingLoginID.Size = new System.Drawing.Size(108, 20);
			this.txtIntTradingLoginID.TabIndex = 45;
			this.txtIntTradingLoginID.Tag = "iTrading";
			// 
			// btnPwdInternet
			// 
			this.btnPwdInternet.Enabled = false;
			this.btnPwdInternet.imageSize = new System.Drawing.Size(24, 24);
			this.btnPwdInternet.Location = new System.Drawing.Point(8, 22);
			this.btnPwdInternet.Name = "btnPwdInternet";
			this.btnPwdInternet.Size = new System.Drawing.Size(116, 27);
			this.btnPwdInternet.TabIndex = 36;
			this.btnPwdInternet.Tag = "iTrading";
			this.btnPwdInternet.Text = "=Btn.GeneratePwd";
			this.btnPwdInternet.Click += new System.EventHandler(this.btnPwdInternet_Click);
			// 
			// uiLabel22
			// 
			this.uiLabel22.Location = new System.Drawing.Point(396, 82);
			this.uiLabel22.Name = "uiLabel22";
			this.uiLabel22.Size = new System.Drawing.Size(56, 25);
			this.uiLabel22.TabIndex = 54;
			this.uiLabel22.Text = "=Remark";
			// 
			// txtIntTradingRemark
			// 
			this.txtIntTradingRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtIntTradingRemark.bindingDataMember = "rtquotes_remark";
			this.txtIntTradingRemark.bindingDataSource = this.tableCacc;
			this.txtIntTradingRemark.Location = new System.Drawing.Point(456, 82);
			this.txtIntTradingRemark.Name = "txtIntTradingRemark";
			this.txtIntTradingRemark.Size = new System.Drawing.Size(176, 20);
			this.txtIntTradingRemark.TabIndex = 42;
			this.txtIntTradingRemark.Tag = "iTrading";
			// 
			// uiCheckBox4
			// 
			this.uiCheckBox4.bindingDataMember = "is_demo_acc";
			this.uiCheckBox4.bindingDataSource = this.tableCacc;
			this.uiCheckBox4.dataType = lib.info.DataType.YNType;
			this.uiCheckBox4.Location = new System.Drawing.Point(12, 285);
			this.uiCheckBox4.Name = "uiCheckBox4";
			this.uiCheckBox4.Size = new System.Drawing.Size(150, 17);
			this.uiCheckBox4.TabIndex = 55;
			this.uiCheckBox4.Text = "=ViewClientAcc.DemoAcc";
			// 
			// uiLabel9
			// 
			this.uiLabel9.Location = new System.Drawing.Point(379, 39);
			this.uiLabel9.Name = "uiLabel9";
			this.uiLabel9.Size = new System.Drawing.Size(133, 25);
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
			gridEXLayout7.LayoutString = resources.GetString("gridEXLayout7.LayoutString");
			this.uiCombo3.DesignTimeLayout = gridEXLayout7;
			this.uiCombo3.DisplayMember = "";
			this.uiCombo3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo3.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.uiCombo3.Location = new System.Drawing.Point(516, 39);
			this.uiCombo3.lookupCondition = "LANGUAGE";
			this.uiCombo3.lookupKey = "SYS_LOOKUP";
			this.uiCombo3.Name = "uiCombo3";
			this.uiCombo3.Size = new System.Drawing.Size(124, 20);
			this.uiCombo3.TabIndex = 32;
			this.uiCombo3.ValueMember = "";
			// 
			// uiCheckBox3
			// 
			this.uiCheckBox3.bindingDataMember = "disable_notify_msg";
			this.uiCheckBox3.bindingDataSource = this.tableCacc;
			this.uiCheckBox3.dataType = lib.info.DataType.YNType;
			this.uiCheckBox3.Location = new System.Drawing.Point(8, 9);
			this.uiCheckBox3.Name = "uiCheckBox3";
			this.uiCheckBox3.Size = new System.Drawing.Size(114, 17);
			this.uiCheckBox3.TabIndex = 31;
			this.uiCheckBox3.Text = "=DisableNotifyMsg";
			// 
			// uiCheckBox2
			// 
			this.uiCheckBox2.bindingDataMember = "disallow_sell";
			this.uiCheckBox2.bindingDataSource = this.tableCacc;
			this.uiCheckBox2.dataType = lib.info.DataType.YNType;
			this.uiCheckBox2.Location = new System.Drawing.Point(112, 39);
			this.uiCheckBox2.Name = "uiCheckBox2";
			this.uiCheckBox2.Size = new System.Drawing.Size(88, 17);
			this.uiCheckBox2.TabIndex = 30;
			this.uiCheckBox2.Text = "=DisallowSell";
			// 
			// uiCheckBox1
			// 
			this.uiCheckBox1.bindingDataMember = "disallow_buy";
			this.uiCheckBox1.bindingDataSource = this.tableCacc;
			this.uiCheckBox1.dataType = lib.info.DataType.YNType;
			this.uiCheckBox1.Location = new System.Drawing.Point(8, 39);
			this.uiCheckBox1.Name = "uiCheckBox1";
			this.uiCheckBox1.Size = new System.Drawing.Size(89, 17);
			this.uiCheckBox1.TabIndex = 29;
			this.uiCheckBox1.Text = "=DisallowBuy";
			this.uiCheckBox1.Value = "N";
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.Controls.Add(this.uiLabel27);
			this.uiGroupBox2.Controls.Add(this.uiNumericTextBox5);
			this.uiGroupBox2.Controls.Add(this.uiLabel26);
			this.uiGroupBox2.Controls.Add(this.uiNumericTextBox4);
			this.uiGroupBox2.Controls.Add(this.uiLabel25);
			this.uiGroupBox2.Controls.Add(this.uiLabel16);
			this.uiGroupBox2.Controls.Add(this.btnPwdIVRS);
			this.uiGroupBox2.Controls.Add(this.uiTextBox9);
			this.uiGroupBox2.Controls.Add(this.btnChangeIVRSLoginId);
			this.uiGroupBox2.Controls.Add(this.uiCombo6);
			this.uiGroupBox2.Controls.Add(this.uiLabel18);
			this.uiGroupBox2.Location = new System.Drawing.Point(8, 191);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(640, 87);
			this.uiGroupBox2.TabIndex = 57;
			this.uiGroupBox2.TabStop = false;
			this.uiGroupBox2.Text = "=IVRTrading";
			// 
			// uiLabel27
			// 
			this.uiLabel27.Location = new System.Drawing.Point(456, 52);
			this.uiLabel27.Name = "uiLabel27";
			this.uiLabel27.Size = new System.Drawing.Size(176, 25);
			this.uiLabel27.TabIndex = 63;
			this.uiLabel27.Text = "=BlankForDefault";
			this.uiLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiNumericTextBox5
			// 
			this.uiNumericTextBox5.bindingDataMember = "ivrs_quote_per_call";
			this.uiNumericTextBox5.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox5.DecimalDigits = 0;
			this.uiNumericTextBox5.Location = new System.Drawing.Point(384, 52);
			this.uiNumericTextBox5.Name = "uiNumericTextBox5";
			this.uiNumericTextBox5.Size = new System.Drawing.Size(64, 20);
			this.uiNumericTextBox5.TabIndex = 62;
			this.uiNumericTextBox5.Text = "0";
			this.uiNumericTextBox5.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.uiNumericTextBox5.WordWrap = false;
			// 
			// uiLabel26
			// 
			this.uiLabel26.Location = new System.Drawing.Point(236, 52);
			this.uiLabel26.Name = "uiLabel26";
			this.uiLabel26.Size = new System.Drawing.Size(144, 25);
			this.uiLabel26.TabIndex = 61;
			this.uiLabel26.Text = "=ViewClientAcc.QuotePerCall";
			// 
			// uiNumericTextBox4
			// 
			this.uiNumericTextBox4.bindingDataMember = "ivrs_call_per_period";
			this.uiNumericTextBox4.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox4.DecimalDigits = 0;
			this.uiNumericTextBox4.Location = new System.Drawing.Point(168, 52);
			this.uiNumericTextBox4.Name = "uiNumericTextBox4";
			this.uiNumericTextBox4.Size = new System.Drawing.Size(64, 20);
			this.uiNumericTextBox4.TabIndex = 60;
			this.uiNumericTextBox4.Text = "0";
			this.uiNumericTextBox4.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.uiNumericTextBox4.WordWrap = false;
			// 
			// uiLabel25
			// 
			this.uiLabel25.bindingDataMember = "ivrs_call_per_period";
			this.uiLabel25.Location = new System.Drawing.Point(8, 52);
			this.uiLabel25.Name = "uiLabel25";
			this.uiLabel25.Size = new System.Drawing.Size(156, 25);
			this.uiLabel25.TabIndex = 59;
			this.uiLabel25.Text = "=ViewClientAcc.CallPerPeriod";
			// 
			// uiLabel16
			// 
			this.uiLabel16.Location = new System.Drawing.Point(128, 22);
			this.uiLabel16.Name = "uiLabel16";
			this.uiLabel16.Size = new System.Drawing.Size(64, 25);
			this.uiLabel16.TabIndex = 47;
			this.uiLabel16.Text = "=LoginId";
			// 
			// btnPwdIVRS
			// 
			this.btnPwdIVRS.Enabled = false;
			this.btnPwdIVRS.imageSize = new System.Drawing.Size(24, 24);
			this.btnPwdIVRS.Location = new System.Drawing.Point(8, 22);
			this.btnPwdIVRS.Name = "btnPwdIVRS";
			this.btnPwdIVRS.Size = new System.Drawing.Size(116, 27);
			this.btnPwdIVRS.TabIndex = 37;
			this.btnPwdIVRS.Text = "=Btn.GeneratePwd";
			this.btnPwdIVRS.Click += new System.EventHandler(this.btnPwdIVRS_Click);
			// 
			// uiTextBox9
			// 
			this.uiTextBox9.bindingDataMember = "ivrs_login_id";
			this.uiTextBox9.bindingDataSource = this.tableCacc;
			this.uiTextBox9.Location = new System.Drawing.Point(196, 26);
			this.uiTextBox9.Name = "uiTextBox9";
			this.uiTextBox9.ReadOnly = true;
			this.uiTextBox9.Size = new System.Drawing.Size(108, 20);
			this.uiTextBox9.TabIndex = 44;
			// 
			// btnChangeIVRSLoginId
			// 
			this.btnChangeIVRSLoginId.imageSize = new System.Drawing.Size(24, 24);
			this.btnChangeIVRSLoginId.Location = new System.Drawing.Point(308, 22);
			this.btnChangeIVRSLoginId.Name = "btnChangeIVRSLoginId";
			this.btnChangeIVRSLoginId.Size = new System.Drawing.Size(76, 27);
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
			gridEXLayout8.LayoutString = resources.GetString("gridEXLayout8.LayoutString");
			this.uiCombo6.DesignTimeLayout = gridEXLayout8;
			this.uiCombo6.DisplayMember = "";
			this.uiCombo6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo6.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.uiCombo6.Location = new System.Drawing.Point(508, 22);
			this.uiCombo6.lookupCondition = "TRADING_STATUS";
			this.uiCombo6.lookupKey = "SYS_LOOKUP";
			this.uiCombo6.Name = "uiCombo6";
			this.uiCombo6.Size = new System.Drawing.Size(124, 20);
			this.uiCombo6.TabIndex = 53;
			this.uiCombo6.ValueMember = "";
			// 
			// uiLabel18
			// 
			this.uiLabel18.Location = new System.Drawing.Point(388, 22);
			this.uiLabel18.Name = "uiLabel18";
			this.uiLabel18.Size = new System.Drawing.Size(116, 25);
			this.uiLabel18.TabIndex = 52;
			this.uiLabel18.Text = "=IVRTrading";
			// 
			// pageLimit
			// 
			this.pageLimit.Controls.Add(this.cboRestrictedAllowance);
			this.pageLimit.Controls.Add(this.lblRestrictedAllowance);
			this.pageLimit.Controls.Add(this.uiWinCombo2);
			this.pageLimit.Controls.Add(this.uiLabel33);
			this.pageLimit.Controls.Add(this.uiLabel30);
			this.pageLimit.Controls.Add(this.uiLabel21);
			this.pageLimit.Controls.Add(this.uiLabel20);
			this.pageLimit.Controls.Add(this.uiNumericTextBox2);
			this.pageLimit.Controls.Add(this.uiLabel19);			
			this.pageLimit.Controls.Add(this.uiNumericTextBox1);
			this.pageLimit.Controls.Add(this.uiLabel13);			
			this.pageLimit.Controls.Add(this.btnDeleteLimit);
			this.pageLimit.Controls.Add(this.btnAddLimit);
			this.pageLimit.Controls.Add(this.gridLimit);
			this.pageLimit.Controls.Add(this.uiWinCombo1);
			this.pageLimit.Location = new System.Drawing.Point(4, 22);
			this.pageLimit.Name = "pageLimit";
			this.pageLimit.Size = new System.Drawing.Size(652, 330);
			this.pageLimit.TabIndex = 0;
			this.pageLimit.Text = "=TradingLimit";
			this.pageLimit.UseVisualStyleBackColor = true;
			// 
			// cboRestrictedAllowance
			// 
			this.cboRestrictedAllowance.bindingDataMember = "restricted_allowance";
			this.cboRestrictedAllowance.bindingDataSource = this.tableCacc;
			this.cboRestrictedAllowance.FormattingEnabled = true;
			this.cboRestrictedAllowance.Location = new System.Drawing.Point(516, 64);
			this.cboRestrictedAllowance.lookupCondition = "CACC_ALLOWANCE";
			this.cboRestrictedAllowance.lookupKey = "SYS_LOOKUP";
			this.cboRestrictedAllowance.Name = "cboRestrictedAllowance";
			this.cboRestrictedAllowance.showNullForDefaultInList = true;
			this.cboRestrictedAllowance.Size = new System.Drawing.Size(128, 21);
			this.cboRestrictedAllowance.TabIndex = 36;
			// 
			// lblRestrictedAllowance
			// 
			this.lblRestrictedAllowance.Location = new System.Drawing.Point(365, 60);
			this.lblRestrictedAllowance.Name = "lblRestrictedAllowance";
			this.lblRestrictedAllowance.Size = new System.Drawing.Size(145, 25);
			this.lblRestrictedAllowance.TabIndex = 35;
			this.lblRestrictedAllowance.Text = "=RestrictedAllowance";
			// 
			// uiLabel30
			// 
			this.uiLabel30.Location = new System.Drawing.Point(456, 7);
			this.uiLabel30.Name = "uiLabel30";
			this.uiLabel30.Size = new System.Drawing.Size(100, 25);
			this.uiLabel30.TabIndex = 30;
			this.uiLabel30.Text = "=MarginClass";
			// 
			// uiLabel21
			// 
			this.uiLabel21.Location = new System.Drawing.Point(296, 35);
			this.uiLabel21.Name = "uiLabel21";
			this.uiLabel21.Size = new System.Drawing.Size(152, 25);
			this.uiLabel21.TabIndex = 29;
			this.uiLabel21.Text = "=BlankForDefault";
			this.uiLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiLabel20
			// 
			this.uiLabel20.Location = new System.Drawing.Point(296, 9);
			this.uiLabel20.Name = "uiLabel20";
			this.uiLabel20.Size = new System.Drawing.Size(152, 25);
			this.uiLabel20.TabIndex = 28;
			this.uiLabel20.Text = "=BlankForDefault";
			this.uiLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uiNumericTextBox2
			// 
			this.uiNumericTextBox2.bindingDataMember = "cash_ratio";
			this.uiNumericTextBox2.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox2.Location = new System.Drawing.Point(208, 35);
			this.uiNumericTextBox2.Name = "uiNumericTextBox2";
			this.uiNumericTextBox2.Size = new System.Drawing.Size(80, 20);
			this.uiNumericTextBox2.TabIndex = 27;
			this.uiNumericTextBox2.Text = "0.00";
			this.uiNumericTextBox2.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 131072});
			this.uiNumericTextBox2.WordWrap = false;
			// 
			// uiLabel19
			// 
			this.uiLabel19.Location = new System.Drawing.Point(12, 35);
			this.uiLabel19.Name = "uiLabel19";
			this.uiLabel19.Size = new System.Drawing.Size(192, 25);
			this.uiLabel19.TabIndex = 26;
			this.uiLabel19.Text = "=CashCreditRatio";
			// 
			// uiNumericTextBox1
			// 
			this.uiNumericTextBox1.bindingDataMember = "margin_ratio";
			this.uiNumericTextBox1.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox1.Location = new System.Drawing.Point(208, 9);
			this.uiNumericTextBox1.Name = "uiNumericTextBox1";
			this.uiNumericTextBox1.Size = new System.Drawing.Size(80, 20);
			this.uiNumericTextBox1.TabIndex = 25;
			this.uiNumericTextBox1.Text = "0.00";
			this.uiNumericTextBox1.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 131072});
			this.uiNumericTextBox1.WordWrap = false;
			// 
			// uiLabel13
			// 
			this.uiLabel13.Location = new System.Drawing.Point(12, 9);
			this.uiLabel13.Name = "uiLabel13";
			this.uiLabel13.Size = new System.Drawing.Size(192, 25);
			this.uiLabel13.TabIndex = 24;
			this.uiLabel13.Text = "=MarginCreditRatio";
			// 
			// btnDeleteLimit
			// 
			this.btnDeleteLimit.imageSize = new System.Drawing.Size(24, 24);
			this.btnDeleteLimit.Location = new System.Drawing.Point(88, 65);
			this.btnDeleteLimit.Name = "btnDeleteLimit";
			this.btnDeleteLimit.Size = new System.Drawing.Size(75, 35);
			this.btnDeleteLimit.TabIndex = 17;
			this.btnDeleteLimit.Text = "=Btn.Delete";
			this.btnDeleteLimit.Click += new System.EventHandler(this.btnDeleteLimit_Click);
			// 
			// btnAddLimit
			// 
			this.btnAddLimit.imageSize = new System.Drawing.Size(24, 24);
			this.btnAddLimit.Location = new System.Drawing.Point(8, 65);
			this.btnAddLimit.Name = "btnAddLimit";
			this.btnAddLimit.Size = new System.Drawing.Size(75, 35);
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
			gridEXLayout9.LayoutString = resources.GetString("gridEXLayout9.LayoutString");
			this.gridLimit.DesignTimeLayout = gridEXLayout9;
			this.gridLimit.gridAttribute.allowAddNew = false;
			this.gridLimit.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										  this.gsName,
																										  this.gsApproveLimit,
																										  this.gsRejectLimit,
																										  this.gsAlertLimit});
			this.gridLimit.Location = new System.Drawing.Point(8, 106);
			this.gridLimit.Name = "gridLimit";
			this.gridLimit.Size = new System.Drawing.Size(636, 205);
			this.gridLimit.TabIndex = 15;
			// 
			// gsAlertLimit
			// 
			this.gsAlertLimit.dataType = lib.info.DataType.NumberType;
			this.gsAlertLimit.formatString = "#,##0.##";
			this.gsAlertLimit.headerText = "=AlertIfGreaterThan";
			this.gsAlertLimit.key = "alert_limit";
			this.gsAlertLimit.nullText = "=(Unlimited)";
			// 
			// uiWinCombo1
			// 
			this.uiWinCombo1.bindingDataMember = "margin_class_code";
			this.uiWinCombo1.bindingDataSource = this.tableCacc;
			this.uiWinCombo1.Location = new System.Drawing.Point(560, 9);
			this.uiWinCombo1.Name = "uiWinCombo1";
			this.uiWinCombo1.Size = new System.Drawing.Size(84, 21);
			this.uiWinCombo1.TabIndex = 31;
			// 
			// pageRemark
			// 
			this.pageRemark.Controls.Add(this.uiLabel38);
			this.pageRemark.Controls.Add(this.uiLabel37);
			this.pageRemark.Controls.Add(this.uiLabel36);
			this.pageRemark.Controls.Add(this.uiNumericTextBox6);
			this.pageRemark.Controls.Add(this.uiLabel29);
			this.pageRemark.Controls.Add(this.uiNumericTextBox3);
			this.pageRemark.Controls.Add(this.uiLabel23);
			this.pageRemark.Controls.Add(this.btnDeleteRemark);
			this.pageRemark.Controls.Add(this.btnAddRemark);
			this.pageRemark.Controls.Add(this.gridRemark);
			this.pageRemark.Location = new System.Drawing.Point(4, 22);
			this.pageRemark.Name = "pageRemark";
			this.pageRemark.Size = new System.Drawing.Size(652, 330);
			this.pageRemark.TabIndex = 1;
			this.pageRemark.Text = "=Remark";
			this.pageRemark.UseVisualStyleBackColor = true;
			// 
			// uiLabel38
			// 
			this.uiLabel38.bindingDataMember = "misc_setting1";
			this.uiLabel38.bindingDataSource = this.tableCacc;
			this.uiLabel38.Location = new System.Drawing.Point(440, 3);
			this.uiLabel38.Name = "uiLabel38";
			this.uiLabel38.Size = new System.Drawing.Size(58, 25);
			this.uiLabel38.TabIndex = 63;
			this.uiLabel38.Text = "";
			// 
			// uiLabel37
			// 
			this.uiLabel37.bindingDataMember = "misc_setting2";
			this.uiLabel37.bindingDataSource = this.tableCacc;
			this.uiLabel37.Location = new System.Drawing.Point(504, 3);
			this.uiLabel37.Name = "uiLabel37";
			this.uiLabel37.Size = new System.Drawing.Size(58, 25);
			this.uiLabel37.TabIndex = 62;
			this.uiLabel37.Text = "";
			// 
			// uiLabel36
			// 
			this.uiLabel36.bindingDataMember = "misc_setting3";
			this.uiLabel36.bindingDataSource = this.tableCacc;
			this.uiLabel36.Location = new System.Drawing.Point(568, 4);
			this.uiLabel36.Name = "uiLabel36";
			this.uiLabel36.Size = new System.Drawing.Size(58, 25);
			this.uiLabel36.TabIndex = 61;
			this.uiLabel36.Text = "";
			// 
			// uiNumericTextBox6
			// 
			this.uiNumericTextBox6.bindingDataMember = "min_commission";
			this.uiNumericTextBox6.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox6.DecimalDigits = 2;
			this.uiNumericTextBox6.Location = new System.Drawing.Point(346, 4);
			this.uiNumericTextBox6.Name = "uiNumericTextBox6";
			this.uiNumericTextBox6.Size = new System.Drawing.Size(88, 20);
			this.uiNumericTextBox6.TabIndex = 60;
			this.uiNumericTextBox6.Text = "0.00";
			this.uiNumericTextBox6.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 131072});
			this.uiNumericTextBox6.WordWrap = false;
			// 
			// uiLabel29
			// 
			this.uiLabel29.Location = new System.Drawing.Point(226, 4);
			this.uiLabel29.Name = "uiLabel29";
			this.uiLabel29.Size = new System.Drawing.Size(117, 25);
			this.uiLabel29.TabIndex = 59;
			this.uiLabel29.Text = "=ViewSystemSetting.MinComm";
			// 
			// uiNumericTextBox3
			// 
			this.uiNumericTextBox3.bindingDataMember = "comm_rate";
			this.uiNumericTextBox3.bindingDataSource = this.tableCacc;
			this.uiNumericTextBox3.DecimalDigits = 10;
			this.uiNumericTextBox3.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.uiNumericTextBox3.Location = new System.Drawing.Point(156, 4);
			this.uiNumericTextBox3.Name = "uiNumericTextBox3";
			this.uiNumericTextBox3.Size = new System.Drawing.Size(64, 20);
			this.uiNumericTextBox3.TabIndex = 58;
			this.uiNumericTextBox3.Text = "0";
			this.uiNumericTextBox3.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.uiNumericTextBox3.WordWrap = false;
			// 
			// uiLabel23
			// 
			this.uiLabel23.Location = new System.Drawing.Point(8, 4);
			this.uiLabel23.Name = "uiLabel23";
			this.uiLabel23.Size = new System.Drawing.Size(144, 25);
			this.uiLabel23.TabIndex = 57;
			this.uiLabel23.Text = "=ViewClientAcc.CommRate";
			// 
			// btnDeleteRemark
			// 
			this.btnDeleteRemark.imageSize = new System.Drawing.Size(24, 24);
			this.btnDeleteRemark.Location = new System.Drawing.Point(87, 30);
			this.btnDeleteRemark.Name = "btnDeleteRemark";
			this.btnDeleteRemark.Size = new System.Drawing.Size(75, 35);
			this.btnDeleteRemark.TabIndex = 19;
			this.btnDeleteRemark.Text = "=Btn.Delete";
			this.btnDeleteRemark.Click += new System.EventHandler(this.btnDeleteRemark_Click);
			// 
			// btnAddRemark
			// 
			this.btnAddRemark.imageSize = new System.Drawing.Size(24, 24);
			this.btnAddRemark.Location = new System.Drawing.Point(7, 30);
			this.btnAddRemark.Name = "btnAddRemark";
			this.btnAddRemark.Size = new System.Drawing.Size(75, 35);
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
			gridEXLayout10.LayoutString = resources.GetString("gridEXLayout10.LayoutString");
			this.gridRemark.DesignTimeLayout = gridEXLayout10;
			this.gridRemark.gridAttribute.allowAddNew = false;
			this.gridRemark.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										   this.uiGridColumnStyle1,
																										   this.uiGridColumnStyle2});
			this.gridRemark.Location = new System.Drawing.Point(8, 72);
			this.gridRemark.Name = "gridRemark";
			this.gridRemark.Size = new System.Drawing.Size(630, 238);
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
			this.uiGridColumnStyle1.editStyle = lib.ui.control.UIGridColumnEditStyle.EditBox;
			this.uiGridColumnStyle1.headerText = "=Name";
			this.uiGridColumnStyle1.key = "setting_name";
			// 
			// uiGridColumnStyle2
			// 
			this.uiGridColumnStyle2.headerText = "=Value";
			this.uiGridColumnStyle2.key = "setting_value";
			// 
			// pageSetting
			// 
			this.pageSetting.Controls.Add(this.gridSetting);
			this.pageSetting.Location = new System.Drawing.Point(4, 22);
			this.pageSetting.Name = "pageSetting";
			this.pageSetting.Size = new System.Drawing.Size(652, 330);
			this.pageSetting.TabIndex = 6;
			this.pageSetting.Text = "=Setting";
			this.pageSetting.UseVisualStyleBackColor = true;
			// 
			// gridSetting
			// 
			this.gridSetting.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridSetting.DataSource = this.tableSetting;
			gridEXLayout11.LayoutString = resources.GetString("gridEXLayout11.LayoutString");
			this.gridSetting.DesignTimeLayout = gridEXLayout11;
			this.gridSetting.gridAttribute.allowAddNew = false;
			this.gridSetting.gridAttribute.allowDelete = false;
			this.gridSetting.gridAttribute.allowEdit = false;
			this.gridSetting.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																											this.uiGridColumnStyle1,
																											this.uiGridColumnStyle2});
			this.gridSetting.Location = new System.Drawing.Point(12, 13);
			this.gridSetting.Name = "gridSetting";
			this.gridSetting.Size = new System.Drawing.Size(630, 301);
			this.gridSetting.TabIndex = 20;
			// 
			// tableSetting
			// 
			this.tableSetting.Columns.AddRange(new System.Data.DataColumn[] {
																				this.dataColumn10,
																				this.dataColumn11});
			this.tableSetting.TableName = "cacc_setting";
			// 
			// dataColumn10
			// 
			this.dataColumn10.Caption = "=Name";
			this.dataColumn10.ColumnName = "setting_name";
			// 
			// dataColumn11
			// 
			this.dataColumn11.Caption = "=Value";
			this.dataColumn11.ColumnName = "setting_value";
			// 
			// uiTextBox8
			// 
			this.uiTextBox8.AcceptsReturn = true;
			this.uiTextBox8.bindingDataMember = "remark";
			this.uiTextBox8.bindingDataSource = this.tableCacc;
			this.uiTextBox8.Location = new System.Drawing.Point(108, 166);
			this.uiTextBox8.Multiline = true;
			this.uiTextBox8.Name = "uiTextBox8";
			this.uiTextBox8.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.uiTextBox8.Size = new System.Drawing.Size(240, 59);
			this.uiTextBox8.TabIndex = 31;
			this.uiTextBox8.Text = "uiTextBox8";
			this.uiTextBox8.Value = "uiTextBox8";
			// 
			// uiLabel14
			// 
			this.uiLabel14.Location = new System.Drawing.Point(8, 166);
			this.uiLabel14.Name = "uiLabel14";
			this.uiLabel14.Size = new System.Drawing.Size(96, 25);
			this.uiLabel14.TabIndex = 30;
			this.uiLabel14.Text = "=Remark";
			// 
			// uiTextBox12
			// 
			this.uiTextBox12.bindingDataMember = "alert_remark";
			this.uiTextBox12.bindingDataSource = this.tableCacc;
			this.uiTextBox12.Location = new System.Drawing.Point(108, 230);
			this.uiTextBox12.Name = "uiTextBox12";
			this.uiTextBox12.Size = new System.Drawing.Size(556, 20);
			this.uiTextBox12.TabIndex = 33;
			// 
			// uiLabel24
			// 
			this.uiLabel24.Location = new System.Drawing.Point(8, 230);
			this.uiLabel24.Name = "uiLabel24";
			this.uiLabel24.Size = new System.Drawing.Size(96, 25);
			this.uiLabel24.TabIndex = 32;
			this.uiLabel24.Text = "=AlertRemark";
			// 
			// uiLabel28
			// 
			this.uiLabel28.Location = new System.Drawing.Point(348, 166);
			this.uiLabel28.Name = "uiLabel28";
			this.uiLabel28.Size = new System.Drawing.Size(64, 25);
			this.uiLabel28.TabIndex = 34;
			this.uiLabel28.Tag = "CONTACT";
			this.uiLabel28.Text = "=Address";
			// 
			// uiTextBox13
			// 
			this.uiTextBox13.AcceptsReturn = true;
			this.uiTextBox13.bindingDataMember = "addr";
			this.uiTextBox13.bindingDataSource = this.tableCacc;
			this.uiTextBox13.Location = new System.Drawing.Point(416, 166);
			this.uiTextBox13.Multiline = true;
			this.uiTextBox13.Name = "uiTextBox13";
			this.uiTextBox13.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.uiTextBox13.Size = new System.Drawing.Size(248, 59);
			this.uiTextBox13.TabIndex = 35;
			this.uiTextBox13.Tag = "CONTACT";
			this.uiTextBox13.Text = "uiTextBox13";
			this.uiTextBox13.Value = "uiTextBox13";
			// 
			// txtAELite
			// 
			this.txtAELite.bindingDataMember = "ae_code";
			this.txtAELite.bindingDataSource = this.tableCacc;
			this.txtAELite.Location = new System.Drawing.Point(321, 63);
			this.txtAELite.Name = "txtAELite";
			this.txtAELite.ReadOnly = true;
			this.txtAELite.Size = new System.Drawing.Size(27, 20);
			this.txtAELite.TabIndex = 36;
			this.txtAELite.Visible = false;
			// 
			// pageProductInfo
			// 
			this.pageProductInfo.Controls.Add(this.viewClientAccProductInfoDetail1);
			this.pageProductInfo.Location = new System.Drawing.Point(4, 22);
			this.pageProductInfo.Name = "pageProductInfo";
			this.pageProductInfo.Size = new System.Drawing.Size(652, 330);
			this.pageProductInfo.TabIndex = 3;
			this.pageProductInfo.Text = "=DownloadKey.product_info";
			this.pageProductInfo.UseVisualStyleBackColor = true;
			// 
			// viewClientAccProductInfoDetail1
			// 
			this.viewClientAccProductInfoDetail1.dataSource = this.tableProductInfo;
			this.viewClientAccProductInfoDetail1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewClientAccProductInfoDetail1.keyFields = "product_id";
			this.viewClientAccProductInfoDetail1.keyFieldsErrorMsg = "[Product]";
			this.viewClientAccProductInfoDetail1.Location = new System.Drawing.Point(0, 0);
			this.viewClientAccProductInfoDetail1.Name = "viewClientAccProductInfoDetail1";
			this.viewClientAccProductInfoDetail1.Size = new System.Drawing.Size(652, 330);
			this.viewClientAccProductInfoDetail1.TabIndex = 0;
			this.viewClientAccProductInfoDetail1.Tag = "";
			// 
			// tableProductInfo
			// 
			this.tableProductInfo.TableName = "cacc_product_info";
			// 
			// btnSignature
			// 
			this.btnSignature.imageSize = new System.Drawing.Size(24, 24);
			this.btnSignature.Location = new System.Drawing.Point(234, 3);
			this.btnSignature.Name = "btnSignature";
			this.btnSignature.Size = new System.Drawing.Size(94, 29);
			this.btnSignature.TabIndex = 37;
			this.btnSignature.TabStop = false;
			this.btnSignature.Text = "[ViewClient.Signature]";
			this.btnSignature.UseVisualStyleBackColor = true;
			this.btnSignature.Click += new System.EventHandler(this.btnSignature_Click);
			// 
			// uiLabel33
			// 
			this.uiLabel33.Location = new System.Drawing.Point(427, 33);
			this.uiLabel33.Name = "uiLabel33";
			this.uiLabel33.Size = new System.Drawing.Size(129, 25);
			this.uiLabel33.TabIndex = 32;
			this.uiLabel33.Text = "=MarginScaling";
			// 
			// uiWinCombo2
			// 
			this.uiWinCombo2.bindingDataMember = "margin_scale_code";
			this.uiWinCombo2.bindingDataSource = this.tableCacc;
			this.uiWinCombo2.FormattingEnabled = true;
			this.uiWinCombo2.Location = new System.Drawing.Point(560, 37);
			this.uiWinCombo2.lookupKey = "MARGIN_SCALING";
			this.uiWinCombo2.Name = "uiWinCombo2";
			this.uiWinCombo2.showNullForDefaultInList = true;
			this.uiWinCombo2.Size = new System.Drawing.Size(84, 21);
			this.uiWinCombo2.TabIndex = 34;
			// 
			// uiLabel34
			// 
			this.uiLabel34.Location = new System.Drawing.Point(294, 257);
			this.uiLabel34.Name = "uiLabel34";
			this.uiLabel34.Size = new System.Drawing.Size(78, 29);
			this.uiLabel34.TabIndex = 38;
			this.uiLabel34.Text = "=ClientGroup";
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.bindingDataMember = "id_code";
			this.uiTextBox1.bindingDataSource = this.tableCacc;
			this.uiTextBox1.Location = new System.Drawing.Point(506, 9);
			this.uiTextBox1.Name = "uiTextBox1";
			this.uiTextBox1.Size = new System.Drawing.Size(158, 20);
			this.uiTextBox1.TabIndex = 41;
			this.uiTextBox1.Tag = "CONTACT";
			this.uiTextBox1.Text = "uiTextBox1";
			this.uiTextBox1.Value = "uiTextBox1";
			// 
			// uiLabel35
			// 
			this.uiLabel35.Location = new System.Drawing.Point(436, 9);
			this.uiLabel35.Name = "uiLabel35";
			this.uiLabel35.Size = new System.Drawing.Size(64, 25);
			this.uiLabel35.TabIndex = 42;
			this.uiLabel35.Tag = "CONTACT";
			this.uiLabel35.Text = "=ID";
			// 
			// pageCalls
			// 
			this.pageCalls.Controls.Add(this.viewCalls);
			this.pageCalls.Location = new System.Drawing.Point(4, 22);
			this.pageCalls.Name = "pageCalls";
			this.pageCalls.Size = new System.Drawing.Size(652, 330);
			this.pageCalls.TabIndex = 4;
			this.pageCalls.Text = "=ViewClientAcc.CallsHistory";
			this.pageCalls.UseVisualStyleBackColor = true;
			// 
			// viewCalls
			// 
			this.viewCalls.dataSource = this.tableCalls;
			this.viewCalls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewCalls.keyFields = "create_time";
			this.viewCalls.keyFieldsErrorMsg = "[InputTime]";
			this.viewCalls.Location = new System.Drawing.Point(0, 0);
			this.viewCalls.Name = "viewCalls";
			this.viewCalls.Size = new System.Drawing.Size(652, 330);
			this.viewCalls.TabIndex = 0;
			this.viewCalls.Tag = "";
			// 
			// tableCalls
			// 
			this.tableCalls.TableName = "cacc_calls_history";
			// 
			// btnStatement
			// 
			this.btnStatement.imageSize = new System.Drawing.Size(24, 24);
			this.btnStatement.Location = new System.Drawing.Point(334, 3);
			this.btnStatement.Name = "btnStatement";
			this.btnStatement.Size = new System.Drawing.Size(96, 29);
			this.btnStatement.TabIndex = 43;
			this.btnStatement.TabStop = false;
			this.btnStatement.Text = "[ViewClient.Statement]";
			this.btnStatement.UseVisualStyleBackColor = true;
			this.btnStatement.Click += new System.EventHandler(this.btnStatement_Click);
			// 
			// cbSMSForAll
			// 
			this.cbSMSForAll.bindingDataMember = "sms_for_all_channels";
			this.cbSMSForAll.bindingDataSource = this.tableCacc;
			this.cbSMSForAll.dataType = lib.info.DataType.YNType;
			this.cbSMSForAll.Location = new System.Drawing.Point(233, 39);
			this.cbSMSForAll.Name = "cbSMSForAll";
			this.cbSMSForAll.Size = new System.Drawing.Size(196, 17);
			this.cbSMSForAll.TabIndex = 65;
			this.cbSMSForAll.Text = "=ViewClientAcc.SMSForAllChannels";
			// 
			// pageProductGrp
			// 
			this.pageProductGrp.Controls.Add(this.btnDeleteProductGrp);
			this.pageProductGrp.Controls.Add(this.btnAddProductGrp);
			this.pageProductGrp.Controls.Add(this.gridProductGrp);
			this.pageProductGrp.Location = new System.Drawing.Point(4, 22);
			this.pageProductGrp.Name = "pageProductGrp";
			this.pageProductGrp.Size = new System.Drawing.Size(652, 330);
			this.pageProductGrp.TabIndex = 5;
			this.pageProductGrp.Text = "[ProductGrp]";
			this.pageProductGrp.UseVisualStyleBackColor = true;
			// 
			// btnDeleteProductGrp
			// 
			this.btnDeleteProductGrp.imageSize = new System.Drawing.Size(24, 24);
			this.btnDeleteProductGrp.Location = new System.Drawing.Point(95, 5);
			this.btnDeleteProductGrp.Name = "btnDeleteProductGrp";
			this.btnDeleteProductGrp.Size = new System.Drawing.Size(75, 35);
			this.btnDeleteProductGrp.TabIndex = 21;
			this.btnDeleteProductGrp.Text = "=Btn.Delete";
			this.btnDeleteProductGrp.Click += new System.EventHandler(this.btnDeleteProductGrp_Click);
			// 
			// btnAddProductGrp
			// 
			this.btnAddProductGrp.imageSize = new System.Drawing.Size(24, 24);
			this.btnAddProductGrp.Location = new System.Drawing.Point(15, 5);
			this.btnAddProductGrp.Name = "btnAddProductGrp";
			this.btnAddProductGrp.Size = new System.Drawing.Size(75, 35);
			this.btnAddProductGrp.TabIndex = 20;
			this.btnAddProductGrp.Text = "=Btn.Add";
			this.btnAddProductGrp.Click += new System.EventHandler(this.btnAddProductGrp_Click);
			// 
			// gridProductGrp
			// 
			this.gridProductGrp.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridProductGrp.DataMember = "cacc_covered";
			this.gridProductGrp.DataSource = this.dataSet;
			gridEXLayout12.LayoutString = resources.GetString("gridEXLayout12.LayoutString");
			this.gridProductGrp.DesignTimeLayout = gridEXLayout12;
			this.gridProductGrp.gridAttribute.allowAddNew = false;
			this.gridProductGrp.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																											  this.gsPGExchange,
																											  this.gsPGProductGrp,
																											  this.gsPGCoveredQty});
			this.gridProductGrp.Location = new System.Drawing.Point(15, 47);
			this.gridProductGrp.Name = "gridProductGrp";
			this.gridProductGrp.Size = new System.Drawing.Size(622, 291);
			this.gridProductGrp.TabIndex = 0;
			// 
			// tableProductGrp
			// 
			this.tableProductGrp.Columns.AddRange(new System.Data.DataColumn[] {
																				   this.dataColumn7,
																				   this.dataColumn8,
																				   this.dataColumn9});
			this.tableProductGrp.TableName = "cacc_covered";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "exchange_code";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "product_group";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "qty";
			this.dataColumn9.DataType = typeof(decimal);
			// 
			// gsPGExchange
			// 
			this.gsPGExchange.editStyle = lib.ui.control.UIGridColumnEditStyle.EditBox;
			this.gsPGExchange.headerText = "=Exchange";
			this.gsPGExchange.key = "exchange_code";
			// 
			// gsPGProductGrp
			// 
			this.gsPGProductGrp.editStyle = lib.ui.control.UIGridColumnEditStyle.Lookup;
			this.gsPGProductGrp.headerText = "[ProductGrp]";
			this.gsPGProductGrp.key = "product_group";
			// 
			// gsPGCoveredQty
			// 
			this.gsPGCoveredQty.dataType = lib.info.DataType.NumberType;
			this.gsPGCoveredQty.decimalPlaces = 0;
			this.gsPGCoveredQty.headerText = "[CoveredQty]";
			this.gsPGCoveredQty.key = "qty";
			// 
			// uiLabel39
			// 
			this.uiLabel39.Location = new System.Drawing.Point(13, 259);
			this.uiLabel39.Name = "uiLabel39";
			this.uiLabel39.Size = new System.Drawing.Size(89, 20);
			this.uiLabel39.TabIndex = 116;
			this.uiLabel39.Text = "=TradingGrp";
			// 
			// uiCombo9
			// 
			this.uiCombo9.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo9.bindingDataMember = "trading_group_code";
			this.uiCombo9.bindingDataSource = this.tableCacc;
			this.uiCombo9.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo9.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout13.LayoutString = resources.GetString("gridEXLayout13.LayoutString");
			this.uiCombo9.DesignTimeLayout = gridEXLayout13;
			this.uiCombo9.DisplayMember = "";
			this.uiCombo9.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo9.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.uiCombo9.Location = new System.Drawing.Point(108, 257);
			this.uiCombo9.lookupKey = "TRADING_GRP";
			this.uiCombo9.Name = "uiCombo9";
			this.uiCombo9.showNullForDefaultInList = true;
			this.uiCombo9.Size = new System.Drawing.Size(180, 20);
			this.uiCombo9.TabIndex = 117;
			this.uiCombo9.Tag = "";
			this.uiCombo9.ValueMember = "";
			// 
			// uiCombo10
			// 
			this.uiCombo10.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo10.bindingDataMember = "client_group_code";
			this.uiCombo10.bindingDataSource = this.tableCacc;
			this.uiCombo10.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo10.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout14.LayoutString = resources.GetString("gridEXLayout14.LayoutString");
			this.uiCombo10.DesignTimeLayout = gridEXLayout14;
			this.uiCombo10.DisplayMember = "";
			this.uiCombo10.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo10.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.uiCombo10.Location = new System.Drawing.Point(376, 257);
			this.uiCombo10.lookupKey = "CLIENT_GROUP";
			this.uiCombo10.Name = "uiCombo10";
			this.uiCombo10.showNullForDefaultInList = true;
			this.uiCombo10.Size = new System.Drawing.Size(92, 20);
			this.uiCombo10.TabIndex = 118;
			this.uiCombo10.Tag = "CLIENT_GROUP";
			this.uiCombo10.ValueMember = "";
			// 
			// uiTextBox14
			// 
			this.uiTextBox14.bindingDataMember = "other_phone";
			this.uiTextBox14.bindingDataSource = this.tableCacc;
			this.uiTextBox14.Location = new System.Drawing.Point(108, 139);
			this.uiTextBox14.Name = "uiTextBox14";
			this.uiTextBox14.Size = new System.Drawing.Size(240, 20);
			this.uiTextBox14.TabIndex = 120;
			this.uiTextBox14.Tag = "CONTACT";
			this.uiTextBox14.Text = "uiTextBox14";
			this.uiTextBox14.Value = "uiTextBox14";
			// 
			// uiLabel40
			// 
			this.uiLabel40.Location = new System.Drawing.Point(8, 139);
			this.uiLabel40.Name = "uiLabel40";
			this.uiLabel40.Size = new System.Drawing.Size(96, 25);
			this.uiLabel40.TabIndex = 119;
			this.uiLabel40.Tag = "CONTACT";
			this.uiLabel40.Text = "[Other] [PhoneNo]";
			// 
			// uiCombo4
			// 
			this.uiCombo4.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo4.bindingDataMember = "gender";
			this.uiCombo4.bindingDataSource = this.tableCacc;
			this.uiCombo4.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout15.LayoutString = resources.GetString("gridEXLayout15.LayoutString");
			this.uiCombo4.DesignTimeLayout = gridEXLayout15;
			this.uiCombo4.DisplayMember = "";
			this.uiCombo4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo4.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.uiCombo4.Location = new System.Drawing.Point(108, 35);
			this.uiCombo4.lookupCondition = "GENDER";
			this.uiCombo4.lookupKey = "SYS_LOOKUP";
			this.uiCombo4.Name = "uiCombo4";
			this.uiCombo4.Size = new System.Drawing.Size(72, 20);
			this.uiCombo4.TabIndex = 121;
			this.uiCombo4.ValueMember = "";
			// 
			// uiLabel41
			// 
			this.uiLabel41.Location = new System.Drawing.Point(348, 137);
			this.uiLabel41.Name = "uiLabel41";
			this.uiLabel41.Size = new System.Drawing.Size(64, 25);
			this.uiLabel41.TabIndex = 122;
			this.uiLabel41.Tag = "CONTACT";
			this.uiLabel41.Text = "=HandledBy";
			// 
			// uiTextBox6
			// 
			this.uiTextBox6.bindingDataMember = "handling_staff";
			this.uiTextBox6.bindingDataSource = this.tableCacc;
			this.uiTextBox6.Location = new System.Drawing.Point(416, 139);
			this.uiTextBox6.Name = "uiTextBox6";
			this.uiTextBox6.Size = new System.Drawing.Size(248, 20);
			this.uiTextBox6.TabIndex = 123;
			this.uiTextBox6.Tag = "CONTACT";
			this.uiTextBox6.Text = "uiTextBox6";
			this.uiTextBox6.Value = "uiTextBox6";
			// 
			// ViewClientAccBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.uiTextBox6);
			this.Controls.Add(this.uiLabel41);
			this.Controls.Add(this.uiCombo4);
			this.Controls.Add(this.uiTextBox14);
			this.Controls.Add(this.uiLabel40);
			this.Controls.Add(this.uiCombo10);
			this.Controls.Add(this.uiCombo9);
			this.Controls.Add(this.uiLabel39);
			this.Controls.Add(this.btnStatement);
			this.Controls.Add(this.uiLabel35);

			this.Controls.Add(this.uiTextBox1);
			this.Controls.Add(this.btnSignature);
			this.Controls.Add(this.txtAELite);
			this.Controls.Add(this.uiLabel28);
			this.Controls.Add(this.uiTextBox13);
			this.Controls.Add(this.uiTextBox12);
			this.Controls.Add(this.uiLabel24);
			this.Controls.Add(this.pagesData);
			this.Controls.Add(this.uiTextBox5);
			this.Controls.Add(this.uiLabel8);
			this.Controls.Add(this.uiTextBox4);
			this.Controls.Add(this.uiLabel7);
			this.Controls.Add(this.uiTextBox3);
			this.Controls.Add(this.uiLabel6);
			this.Controls.Add(this.uiCombo2);
			this.Controls.Add(this.uiLabel5);
			this.Controls.Add(this.txtAE);
			this.Controls.Add(this.uiLabel4);
			this.Controls.Add(this.uiTextBox2);
			this.Controls.Add(this.uiCombo1);
			this.Controls.Add(this.uiLabel3);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiLabel1);
			this.Controls.Add(this.txtKey);
			this.Controls.Add(this.uiLabel14);
			this.Controls.Add(this.uiTextBox8);
			this.Controls.Add(this.uiLabel34);
			this.Name = "ViewClientAccBase";
			this.Size = new System.Drawing.Size(672, 647);
			this.Load += new System.EventHandler(this.ViewClientAcc_Load);
			this.Controls.SetChildIndex(this.uiLabel34, 0);
			this.Controls.SetChildIndex(this.uiTextBox8, 0);
			this.Controls.SetChildIndex(this.uiLabel14, 0);
			this.Controls.SetChildIndex(this.txtKey, 0);
			this.Controls.SetChildIndex(this.uiLabel1, 0);
			this.Controls.SetChildIndex(this.uiLabel2, 0);
			this.Controls.SetChildIndex(this.uiLabel3, 0);
			this.Controls.SetChildIndex(this.uiCombo1, 0);
			this.Controls.SetChildIndex(this.uiTextBox2, 0);
			this.Controls.SetChildIndex(this.uiLabel4, 0);
			this.Controls.SetChildIndex(this.txtAE, 0);
			this.Controls.SetChildIndex(this.uiLabel5, 0);
			this.Controls.SetChildIndex(this.uiCombo2, 0);
			this.Controls.SetChildIndex(this.uiLabel6, 0);
			this.Controls.SetChildIndex(this.uiTextBox3, 0);
			this.Controls.SetChildIndex(this.uiLabel7, 0);
			this.Controls.SetChildIndex(this.uiTextBox4, 0);
			this.Controls.SetChildIndex(this.uiLabel8, 0);
			this.Controls.SetChildIndex(this.uiTextBox5, 0);
			this.Controls.SetChildIndex(this.pagesData, 0);
			this.Controls.SetChildIndex(this.uiLabel24, 0);
			this.Controls.SetChildIndex(this.uiTextBox12, 0);
			this.Controls.SetChildIndex(this.uiTextBox13, 0);
			this.Controls.SetChildIndex(this.uiLabel28, 0);
			this.Controls.SetChildIndex(this.txtAELite, 0);
			this.Controls.SetChildIndex(this.btnSignature, 0);
			this.Controls.SetChildIndex(this.uiTextBox1, 0);
			this.Controls.SetChildIndex(this.uiLabel35, 0);
			this.Controls.SetChildIndex(this.btnStatement, 0);
			this.Controls.SetChildIndex(this.uiLabel39, 0);
			this.Controls.SetChildIndex(this.uiCombo9, 0);
			this.Controls.SetChildIndex(this.uiCombo10, 0);
			this.Controls.SetChildIndex(this.uiLabel40, 0);
			this.Controls.SetChildIndex(this.uiTextBox14, 0);
			this.Controls.SetChildIndex(this.uiCombo4, 0);
			this.Controls.SetChildIndex(this.uiLabel41, 0);
			this.Controls.SetChildIndex(this.uiTextBox6, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableCacc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLimit)).EndInit();
			this.pagesData.ResumeLayout(false);
			this.pageInfo.ResumeLayout(false);
			this.pageInfo.PerformLayout();
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox1.PerformLayout();
			this.uiGroupBox2.ResumeLayout(false);
			this.uiGroupBox2.PerformLayout();
			this.pageLimit.ResumeLayout(false);
			this.pageLimit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridLimit)).EndInit();
			this.pageRemark.ResumeLayout(false);
			this.pageRemark.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRemark)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableRemark)).EndInit();
			this.pageSetting.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSetting)).EndInit();
			this.pageProductInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tableProductInfo)).EndInit();
			this.pageCalls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tableCalls)).EndInit();
			this.pageProductGrp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridProductGrp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableProductGrp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override void initializeUI()
		{
			// Lite version: the read-only twin replaces the AE lookup in the same spot, and the
			// call-history tab is removed.
			if (MTSClientInfo.isLiteVersion)
			{
				txtAE.Visible = false;
				txtAELite.Visible = true;
				txtAELite.Location = txtAE.Location;
				txtAELite.Size = txtAE.Size;
				pagesData.Controls.Remove(pageCalls);
			}
			// Call rows can be deleted only when the main form returns an access action for this
			// function name.
			viewCalls.allowDelete = ( UIMainForm.activeMainForm.getFunctionAccessAction("MTS.SetupClientAccDeleteCalls") != null);


			base.initializeUI();
			// Runs after base.initializeUI and replaces the field's initial value, so an earlier
			// assignment to allowRegenPwd does not survive this call.
			allowRegenPwd = MTSClientInfo.CurrentFeature.AllowRegenPwdOnClientSetup;
			if (!MTSClientInfo.CurrentFeature.AllowGenPwdOnClientSetup)
			{
				btnPwdInternet.Visible = false;
				btnPwdIVRS.Visible = false;
			}
			// Each button appears only when its file path is configured. They are enabled
			// separately, after an open or a save.
			btnSignature.Visible = !Library.isEmpty(MTSClientInfo.CurrentFeature.ClientSignatureFilePath);
			btnStatement.Visible = !Library.isEmpty(MTSClientInfo.CurrentFeature.ClientStatementFilePath);
			cbSMSForAll.Visible=MTSClientInfo.CurrentFeature.NonEChannelSMSNotification;
			lblRestrictedAllowance.Visible = MTSClientInfo.CurrentFeature.EnableRestrictedAllowance;
			cboRestrictedAllowance.Visible = MTSClientInfo.CurrentFeature.EnableRestrictedAllowance;
			// The page is removed from the tab control rather than hidden, so it never shows in
			// the tab strip.
			if (!MTSClientInfo.CurrentFeature.ShowClientAccSetting)
			{
				pagesData.Controls.Remove(pageSetting);
			}
			datasetControl.displayExitBeforeSaveWarning=MTSClientInfo.CurrentFeature.DisplayExitBeforeSaveWarning;
		}

		private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// No saved record is loaded after a clear, so both generate-password buttons start
			// disabled until open or save recomputes them.
			btnPwdInternet.Enabled = false;
			btnPwdIVRS.Enabled = false;
			DataRow cacc = currentEditingRow(tableCacc);
			// New product-info and call rows default to N in these columns.
			tableProductInfo.Columns["disallow_buy"].DefaultValue="N";
			tableProductInfo.Columns["disallow_sell"].DefaultValue="N";
			tableCalls.Columns["status"].DefaultValue="N";
			// These numeric and date fields of the fresh row start as null rather than holding a
			// value.
			Library.setDataRowFieldNull(cacc, "margin_ratio, cash_ratio, comm_rate, ivrs_call_per_period, ivrs_quote_per_call, date_of_birth, last_trade_date");
			// For one site id, notify messages start disabled on new accounts.
			if (AppInfo.CurrentSecuritySession.site_id =="WELREVIA")
			{
				cacc["disable_notify_msg"] = "Y";				
			}
			endCurrentEdit(tableCacc);
			// Re-enabled by the open and save-after handlers once an account code is stored.
			btnSignature.Enabled = false;
			btnStatement.Enabled = false;
		}

		protected virtual void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			DataRow cacc = tableCacc.Select()[0];
			// Checks for one site id only: the paired remark values, a required PP limit, and a
			// marker for open calls.
			if (AppInfo.CurrentSecuritySession.site_id=="WELREVIA")
			{
				// -1 stands for "remark row not found"; a matching row overwrites it with its
				// converted remark value.
				decimal ppLimit = -1;
				decimal agreedTotalCredit = -1;
				foreach (DataRow remarkDR in tableRemark.Select())
				{
					if (remarkDR["remark_code"].ToString()=="WELREVIA_MAX_PP")
					{
						ppLimit = Library.toDecimal(remarkDR["remark"]);
					}
					if (remarkDR["remark_code"].ToString()=="WELREVIA_AGREED_MV")
					{
						agreedTotalCredit = Library.toDecimal(remarkDR["remark"]);
					}
				}
				// Both WELREVIA remark values must be present and positive, or both absent (left
				// at -1); one without the other, or a zero or negative value, aborts the save.
				// Example: MAX_PP 500000 with no AGREED_MV row gives 500000 and -1, which throws.
				if (!(ppLimit > 0 && agreedTotalCredit > 0) && !(ppLimit < 0 && agreedTotalCredit < 0))
				{
					throw new Exception(ClientInfo.msg("Error.Value1>Value2", "=Lookup.CACC_REMARK.WELREVIA_AGREED_MV", "0")+Environment.NewLine+ClientInfo.msg("Error.Value1>Value2", "=Lookup.CACC_REMARK.WELREVIA_MAX_PP", "0"));
				}
				// A positive MAX_PP remark requires a PP row in the limit table.
				if (ppLimit>0)
				{
					bool foundPPRecord=false;
					foreach (DataRow limitDR in tableLimit.Select())
					{
						if (limitDR["limit_code"].ToString()=="PP")
						{
							foundPPRecord = true;
						}
					}
					if (!foundPPRecord)
					{
						throw new AppException("Error.NullValue", "=TradingLimit.PP");
					}
				}
				// Cleared first, then set to OS_CALL if any call row has a status other than Y. An
				// account with no calls, or only Y calls, ends up null.
				cacc["misc_setting2"]=DBNull.Value;
				foreach (DataRow dr in tableCalls.Select())
				{
					if (dr["status"].ToString() != "Y")
					{
						cacc["misc_setting2"]="OS_CALL";
					}
				}
			}
			// For a GTSX_ACC remark, the server count of accounts holding that remark is compared
			// with the configured maximum.
			foreach (DataRow remarkDR in tableRemark.Select())
			{
				if (remarkDR["remark_code"].ToString()=="GTSX_ACC")
				{
					ParameterRow para = new ParameterRow();
					para.addParameter("remark_code","GTSX_ACC");
					DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAcc.GetCaccRemarkCount",para);
					if (dt!=null && dt.Rows.Count>0)
					{
						int count = Library.toInt(dt.Rows[0]["cnt"]);
						// An account that was not GTSX when opened adds itself. Example: count 5
						// and maximum 5 gives 6, and the save throws; if it was already GTSX it
						// stays at 5 and passes.
						if (!gtsx_account)
						{
							count++;
						}
						if (count > MTSClientInfo.CurrentFeature.MaxGTSXClientAcc)
						{
							throw new AppException("Error.ExceedMaxGTSXAcc",Library.toString(MTSClientInfo.CurrentFeature.MaxGTSXClientAcc));
						}
					}
				}
			}
			// Rows added since the last accept take their id from the entered account code;
			// existing rows keep theirs.
			foreach (DataRow newCacc in tableCacc.Select(null, null, DataViewRowState.Added))
			{
				newCacc["client_acc_id"]=newCacc["client_acc_code"];
			}
			// Y and R both count as enabled, here and in setPwdButtonsStatus.
			if (cacc["enable_ivr_trading"].ToString()=="Y" || cacc["enable_ivr_trading"].ToString()=="R")
			{
				// An IVRS login ID that is already set is never replaced.
				if (Library.isEmpty(cacc["ivrs_login_id"]))
				{
					// Starts from the upper-cased account code, which formatIVRSLoginId may turn
					// into a site-specific form.
					String newIVRSLoginId = cacc["client_acc_code"].ToString().ToUpper();
					newIVRSLoginId = MTSInfo.formatIVRSLoginId(AppInfo.CurrentSecuritySession.site_id, newIVRSLoginId);
					// A null from formatIVRSLoginId means the site has no fixed format. The
					// fallback is, in order: the WELREVIA mapping from the account id, a 5-digit
					// sequence number, or the digits of the account code. Example: sequence 42
					// gives "00042", and code "AB12C3" gives "123".
					if (newIVRSLoginId == null)
					{
						if (AppInfo.CurrentSecuritySession.site_id =="WELREVIA")
						{
							string clientAccId = cacc["client_acc_id"].ToString();
							if (!Library.isEmpty(clientAccId))
							{
								newIVRSLoginId = WELREVIAInfo.toIVRSLoginID(clientAccId);
							}
						}
						else if (MTSClientInfo.CurrentFeature.AutoIVRSLoginId)
						{
							// PadLeft only adds zeros, so keys of five or more digits keep their
							// full length.
							lib.service.ISeqGenerator service = (lib.service.ISeqGenerator)ObjectRepository.getServerService(ServiceNames.SEQ_GENERATOR);
							newIVRSLoginId = service.getNextKey("IVRS_CACC").ToString().PadLeft(5, '0');
						}
						else
						{
							// Keeps only the characters '0' to '9'. A code with no digits gives an
							// empty login ID.
							StringBuilder buf=new StringBuilder();
							foreach (char c in cacc["client_acc_code"].ToString().ToCharArray())
							{
								if (c >= '0' && c <= '9')
								{
									buf.Append(c);
								}
							}
							newIVRSLoginId = buf.ToString();
						}
					}
					// If the WELREVIA branch finds an empty account id, this stores null and the
					// login ID stays empty.
					cacc["ivrs_login_id"] = newIVRSLoginId;
				}
			}
			// The internet login ID defaults to the account code when internet trading is Y or R
			// and no ID is set.
			if (cacc["enable_internet_trading"].ToString()=="Y" || cacc["enable_internet_trading"].ToString()=="R")
			{
				if (Library.isEmpty(cacc["internet_login_id"]))
				{
					cacc["internet_login_id"]=cacc["client_acc_code"];
				}
			}
	
			cacc["client_acc_id"]=cacc["client_acc_id"];
			// insert login_id
			{
			// DeleteLoginId is always queued into the save's before_transaction, and InsertLoginId
			// only for a non-empty ID. The stored login for the policy is therefore rewritten, or
			// just deleted when the ID is blank.
			ParameterRow para = new ParameterRow();
			para.addParameter("client_acc_id", cacc["client_acc_id"].ToString());
			para.addParameter("policy_code", "INTERNET");
			para.addParameter("login_id", cacc["internet_login_id"].ToString());
			e.before_transaction.addSqlStatement("ViewClientAcc.DeleteLoginId", para);
			if (!Library.isEmpty(cacc["internet_login_id"]))
			{
				e.before_transaction.addSqlStatement("ViewClientAcc.InsertLoginId", para);
			}
			}
			// insert login_id
			{
			// The same delete-then-insert sequence for the IVRS policy, with one parameter row
			// shared by both statements.
			ParameterRow para = new ParameterRow();
			para.addParameter("client_acc_id", cacc["client_acc_id"].ToString());
			para.addParameter("policy_code", "IVRS");
			para.addParameter("login_id", cacc["ivrs_login_id"].ToString());
			e.before_transaction.addSqlStatement("ViewClientAcc.DeleteLoginId", para);
			if (!Library.isEmpty(cacc["ivrs_login_id"]))
			{
				e.before_transaction.addSqlStatement("ViewClientAcc.InsertLoginId", para);
			}	
			}
			// Uses Contains rather than equality, so any site id that includes BRIBEVIK matches.
			// The password is set only while none is set for the account yet, and it runs outside
			// the save transaction.
			if (AppInfo.CurrentSecuritySession.site_id.Contains("BRIBEVIK")
				&& !isPasswordGenerated("INTERNET", cacc["client_acc_id"].ToString()))
			{
				//Generate a wrong password for INTERNET at the begining
				string clientAccId=cacc["client_acc_id"].ToString();
				string policyCode="INTERNET";
				// After setting the password, the account's password info is set to no forced
				// change and no expiry.
				ISecurityService service = (lib.service.ISecurityService)ObjectRepository.getServerService(lib.info.ServiceNames.SECURITY);
				service.setPassword(policyCode, clientAccId, clientAccId+"<WRONG_PASSWORD_SUFFIX>");
				PasswordInfo pi = new PasswordInfo();
				pi.forceChangePassword = false;
				pi.passwordNeverExpired=true;
				service.setPasswordInfo(policyCode, clientAccId, pi);
			}
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}
		
		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// Clears the server-side account cache and then the client cache for the saved id.
			obmeno.cache.ICacheService cacheService = (obmeno.cache.ICacheService)
				ObjectRepository.getServerService(MTSServiceNames.CacheService);
			DataRow cacc = tableCacc.Rows[0];
			string caccId = cacc["client_acc_id"].ToString();
			debugOut("clear cache cacc id = "+caccId);
			cacheService.removeClientAccCache(caccId);
			MTSClientInfo.resetClientCache(caccId);
			// Recomputes the password buttons from the saved row, which now holds any login IDs
			// filled in by save-before.
			setPwdButtonsStatus(cacc);
			btnSignature.Enabled = true;
			btnStatement.Enabled = true;
			// The edits are stored now, so the save-first guard in the password buttons no longer
			// applies.
			iTradingFieldChanged = false;
		}

		private void btnDeleteLimit_Click(object sender, EventArgs e)
		{
			gridLimit.deleteSelectedRows();
		}

		private void btnAddLimit_Click(object sender, EventArgs e)
		{
			// Opens the enabled-trading-limit lookup with an SQL replacement that keeps only
			// ClientAcc limits, using tableLimit as the target and limit_code as the key.
			SqlParameterRow para = new SqlParameterRow();
			para.addSqlReplaceParameter("type_condition", "limit_type = 'ClientAcc'");
			UIViewLookup.selectDataRow(this, "ENABLED_TRADING_LIMIT", null, para, tableLimit, "limit_code", "limit_code, name, mandatory_limit");
		}

		
		private void btnAddRemark_Click(object sender, EventArgs e)
		{
			// Remark rows are keyed on remark_code, the column that save-before and open-after
			// inspect.
			UIViewLookup.selectDataRow(this, "CACC_REMARK", null, tableRemark, "remark_code", "remark_code, name");
		}

		private void btnDeleteRemark_Click(object sender, EventArgs e)
		{
			gridRemark.deleteSelectedRows();
		}

		protected virtual void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			// Replaces stored limit names with names in the current language, then accepts the
			// changes so this relabeling does not count as an edit.
			foreach (DataRow dr in tableLimit.Rows)
			{
				dr["name"] = MTSInfo.getTradingLimitName(ClientInfo.CurrentLanguage, dr["limit_code"].ToString(), dr["name"].ToString());
			}
			tableLimit.AcceptChanges();
			// Reset before the scan, so a flag left by the previously opened account does not
			// carry over.
			gtsx_account = false;
			foreach (DataRow dr in tableRemark.Rows)
			{
				dr["name"] = ClientInfo.msg("Lookup.CACC_REMARK."+dr["remark_code"]);
				if (dr["remark_code"].ToString()=="GTSX_ACC")
				{
					gtsx_account = true;
				}
			}
			tableRemark.AcceptChanges();
			{
				// Recomputes the buttons from the loaded row and clears the change flag, since
				// nothing has been edited yet.
				DataRow cacc = tableCacc.Rows[0];
				setPwdButtonsStatus(cacc);
				btnSignature.Enabled = true;
				btnStatement.Enabled = true;
				iTradingFieldChanged = false;
			}
		}
		protected void allowToModifyITradingProperties()
		{
			// Has no effect unless regeneration is allowed. Otherwise it unlocks the controls
			// tagged iTrading, shows and enables Save, and starts tracking edits to
			// internet-trading columns.
			if (!allowRegenPwd)
			{
				return;
			}
			allowRegenPwdModifyITradingProperties = true;
			UILib.setControlsReadOnly(this, "iTrading", false);
			tbSave.enabled=true;
			tbSave.visible = true;
			tableCacc.ColumnChanged+=new DataColumnChangeEventHandler(tableCacc_ColumnChanged);
		}
		private void tableCacc_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// Only the internet-trading columns below set the flag. Other edits leave it as it is,
			// and this handler never clears it.
			if (!allowRegenPwdModifyITradingProperties)
			{
				return;
			}
			switch (e.Column.ColumnName)
			{
				case "internet_login_id":
				case "enable_internet_trading":
				case "rtquotes":
				case "rtquotes_user":
				case "rtquotes_pwd":
				case "rtquotes_remark":
					iTradingFieldChanged=true;
					break;
				default:
					break;
			}
		}

		protected void setPwdButtonsStatus(DataRow a_cacc)
		{
			string caccId = a_cacc["client_acc_id"].ToString();
			// Enabled only for status Y or R. Any other value, including empty, disables the
			// button.
			btnPwdInternet.Enabled =  (a_cacc["enable_internet_trading"].ToString()=="Y"
				|| a_cacc["enable_internet_trading"].ToString()=="R");
			btnPwdIVRS.Enabled = (a_cacc["enable_ivr_trading"].ToString()=="Y"
				|| a_cacc["enable_ivr_trading"].ToString()=="R");
			// Lite web login disables internet password generation and login change, and hides the
			// login ID, whatever the status is.
			if (ClientInfo.CurrentFeature.UseLiteLoginForWebUser)
			{
				btnPwdInternet.Enabled = false;
				btnChangeInternetLoginId.Enabled = false;
				txtIntTradingLoginID.Visible = false;
			}
			// Without regeneration rights, a button that is still enabled is disabled once the
			// security service reports a password already set for its policy.
			if (!allowRegenPwd)
			{
				if (btnPwdInternet.Enabled && isPasswordGenerated("INTERNET", caccId))
				{
					btnPwdInternet.Enabled=false;
				}
				if (btnPwdIVRS.Enabled && isPasswordGenerated("IVRS", caccId))
				{
					btnPwdIVRS.Enabled=false;
				}
			}
		}

		private bool isPasswordGenerated(String a_policy, String a_user)
		{
			// Returns the passwordSet flag from the security service's password info for this
			// policy and user.
			ISecurityService service = (ISecurityService) ObjectRepository.getServerService(ServiceNames.SECURITY);
			PasswordInfo pi = service.getPasswordInfo(a_policy, a_user);
			return pi.passwordSet;
		}

		private void ViewClientAcc_Load(object sender, System.EventArgs e)
		{
		}

		private void btnPwdInternet_Click(object sender, System.EventArgs e)
		{
			// Refuses to run while internet-trading columns have unsaved edits in the unlocked
			// mode.
			if (this.allowRegenPwdModifyITradingProperties && this.iTradingFieldChanged)
			{
				throw new AppException("Error.SaveToProceed");
			}
			ISecurityService service = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
			DataTable pwdPolicyDT = service.getPasswordPolicy("INTERNET");
			DataRow cacc = tableCacc.Rows[0];
			string clientAccId = cacc["client_acc_id"].ToString();
			string clientAccCode = cacc["client_acc_code"].ToString();
			string loginId = cacc["internet_login_id"].ToString();
			// A login ID is required. save-before fills it when trading is enabled, so a new
			// account must be saved before a password can be generated.
			if (Library.isEmpty(loginId))
			{
				throw new AppException("Error.NullValue", "=LoginId");
			}
			ViewClientAccInternetPwdGen dialog = new ViewClientAccInternetPwdGen();
			dialog.isSentEmail=true;
			dialog.setEmailInput(true);
			// SMS starts checked only when SMSAccOpenMode is Y. Any non-empty mode shows the phone
			// field and allows phone input.
			dialog.isSentSMS=MTSClientInfo.CurrentFeature.SMSAccOpenMode=="Y";
			dialog.setPhoneInput(!Library.isEmpty(MTSClientInfo.CurrentFeature.SMSAccOpenMode));
			dialog.setPhoneVisible(!Library.isEmpty(MTSClientInfo.CurrentFeature.SMSAccOpenMode));
			if (AppInfo.CurrentSecuritySession.site_id =="WELREVIA")
			{
				dialog.enableSendCaccId();
			}
			if (!MTSClientInfo.CurrentFeature.InternetPassEmailInput)
			{
				dialog.setEmailInput(false);
			}
			if (!allowGenPwdFieldInput)
			{
				dialog.setEmailInput(false);
				dialog.setPhoneInput(false);
			}
			// A configured pin-mailer format changes the flow. Without plus-notification, a mailer
			// replaces email and SMS entirely; with it, the mailer is printed and email and SMS
			// start unchecked.
			bool hasPinMailer = !Library.isEmpty(MTSClientInfo.CurrentFeature.AccOpenPinMailerFormat);
			if (!MTSClientInfo.CurrentFeature.AccOpenPinMailerPlusNotification)
			{
				dialog.setPinMailerVisible(false);
				if (hasPinMailer)
				{
					dialog.setEmailInput(false);
					dialog.setEmailVisible(false);
					dialog.setPhoneInput(false);
					dialog.setPhoneVisible(false);
					dialog.isPrintPinMailer = true;
				}
			}
			else
			{
				dialog.isPrintPinMailer = true;
				dialog.isSentEmail = false;
				dialog.isSentSMS = false;
			}
			dialog.email = cacc["email"].ToString();
			dialog.phone = cacc["mobile"].ToString();
			// The dialog's change-on-next-login default comes from the first row of the INTERNET
			// password policy.
			dialog.changePwd = pwdPolicyDT.Rows[0]["change_pwd_on_next_login"].ToString()=="Y";
			string status = service.getLoginStatus(ClientInfo.CurrentLanguage, "INTERNET", clientAccId);
			if (!Library.isEmpty(status))
			{
				dialog.status=ClientInfo.msg("ViewClientAcc.CurrentInternetLoginStatus", status);
			}
			if (dialog.ShowDialog(this)==DialogResult.OK)
			{
				// Unchecked channels pass null, so the request stores no destination for them.
				String email = dialog.isSentEmail?dialog.email:null;
				String phone = dialog.isSentSMS?dialog.phone:null;
				// With a pin mailer none of these checks apply. Otherwise at least one channel
				// must be chosen, and each chosen channel needs an address.
				if (!dialog.isSentEmail && !dialog.isSentSMS && !hasPinMailer)
				{
					throw new AppException("ViewClientAccBase.ErrorSendPwd");
				}
				if (dialog.isSentEmail && Library.isEmpty(email) && !hasPinMailer)
				{
					throw new AppException("Error.NullValue", "=Email");
				}
				if (dialog.isSentSMS && Library.isEmpty(phone) && !hasPinMailer)
				{
					throw new AppException("Error.NullValue", "=PhoneNo");
				}
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				// The request row is written first. Batch mode leaves it for later processing;
				// otherwise it is read back by id and generated at once.
				String id = addPinGenRequest("INTERNET", clientAccId, email, phone, dialog.changePwd);
				if (MTSClientInfo.CurrentFeature.UseBatchPinGen)
				{
					ClientLib.showMessage(this,ClientInfo.msg("ViewClientAcc.PinGenRequest")
						+(hasPinMailer?string.Empty:Environment.NewLine+ClientInfo.msg("To")+" "+email));
				}
				else
				{
					// Only the internet path passes the dialog's send-account-id choice to
					// generatePin.
					MTSClientInfo.generatePin("INTERNET", getPinGenRequest(id, dialog.isPrintPinMailer), dialog.sendCaccIdChecked());
					String successMsg = ClientInfo.msg("Msg.PasswordGenerated");
					if (!hasPinMailer)
					{
						if (dialog.isSentEmail)
						{
							successMsg += Environment.NewLine+ClientInfo.msg("Msg.EmailCompleted")
								+ Environment.NewLine+ClientInfo.msg("To")+" "+email+Environment.NewLine;
						}
						if (dialog.isSentSMS)
						{
							successMsg += Environment.NewLine+ClientInfo.msg("Msg.SMSCompleted")
								+ Environment.NewLine+ClientInfo.msg("To")+" "+phone+Environment.NewLine;
						}
					}
					ClientLib.showMessage(this, successMsg);
					// Refreshing may now disable this button when regeneration is not allowed.
					setPwdButtonsStatus(cacc);
				}
			}
		}
		
		private String addPinGenRequest(String a_policy, String a_cacc_id, String a_destination, String a_destination1, Boolean a_change_pwd)
		{
			// Writes one request under a new GUID id. removeCaccPinGen and then addPinGen run in
			// one transaction with the same parameters; destination holds the email and
			// destination1 the phone, and either may be null.
			ParameterRow para = new ParameterRow();
			string id = Library.newGuid();
			para.addParameter("id", id);
			para.addParameter("policy_code", a_policy);
			para.addParameter("client_acc_id", a_cacc_id);
			para.addParameter("destination", a_destination);
			para.addParameter("destination1", a_destination1);
			para.addParameter("change_pwd_on_next_login", a_change_pwd?"Y":"N");
			para.addParameter("create_user", ClientInfo.CurrentLogonUser);
			para.addParameter("create_time", ClientLib.getServerSysDateTime());
			Transaction trans = new Transaction();
			trans.addSqlStatement("ViewClientAcc.removeCaccPinGen", para);
			trans.addSqlStatement("ViewClientAcc.addPinGen", para);
			ClientInfo.CurrentDBEngine.executeTransaction(trans);
			return id;
		}

		private DataRow getPinGenRequest(String a_id, Boolean a_pinMailer)
		{
			// Reads the request back by id and throws unless exactly one row matches. It then
			// appends a Y/N pin_mailer column to carry the dialog's choice into generatePin.
			ParameterRow para = new ParameterRow();
			para.addParameter("id", a_id);
			DataTable pingenDT = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAcc.getPinGen", para);
			if (pingenDT.Rows.Count !=1) throw new Exception("No or more than 1 Pin Gen Request Found");
			pingenDT.Columns.Add("pin_mailer");
			pingenDT.Rows[0]["pin_mailer"] = a_pinMailer?"Y":"N";
			return pingenDT.Rows[0];
		}
		
		private void btnPwdIVRS_Click(object sender, System.EventArgs e)
		{
			// Same flow as the internet handler, but for the IVRS policy and ivrs_login_id. There
			// is no send-account-id option, and generatePin gets two arguments.
			if (this.allowRegenPwdModifyITradingProperties && this.iTradingFieldChanged)
			{
				throw new AppException("Error.SaveToProceed");
			}
			ISecurityService service = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
			DataTable pwdPolicyDT = service.getPasswordPolicy("IVRS");
			DataRow cacc = tableCacc.Rows[0];
			string clientAccId = cacc["client_acc_id"].ToString();
			string clientAccCode = cacc["client_acc_code"].ToString();
			string loginId = cacc["ivrs_login_id"].ToString();
			if (Library.isEmpty(loginId))
			{
				throw new AppException("Error.NullValue", "=LoginId");
			}
			ViewClientAccInternetPwdGen dialog = new ViewClientAccInternetPwdGen();
			dialog.isSentEmail=true;
			dialog.setEmailInput(true);
			dialog.isSentSMS=MTSClientInfo.CurrentFeature.SMSAccOpenMode=="Y";
			dialog.setPhoneInput(!Library.isEmpty(MTSClientInfo.CurrentFeature.SMSAccOpenMode));
			dialog.setPhoneVisible(!Library.isEmpty(MTSClientInfo.CurrentFeature.SMSAccOpenMode));
			if (!MTSClientInfo.CurrentFeature.InternetPassEmailInput)
			{
				dialog.setEmailInput(false);
			}
			if (!allowGenPwdFieldInput)
			{
				dialog.setEmailInput(false);
				dialog.setPhoneInput(false);
			}
			bool hasPinMailer = !Library.isEmpty(MTSClientInfo.CurrentFeature.AccOpenPinMailerFormat);
			if (!MTSClientInfo.CurrentFeature.AccOpenPinMailerPlusNotification)
			{
				dialog.setPinMailerVisible(false);
				if (hasPinMailer)
				{
					dialog.setEmailInput(false);
					dialog.setEmailVisible(false);
					dialog.setPhoneInput(false);
					dialog.setPhoneVisible(false);
					dialog.isPrintPinMailer = true;
				}
			}
			else
			{
				dialog.isPrintPinMailer = true;
				dialog.isSentEmail = false;
				dialog.isSentSMS = false;
			}
			dialog.email = cacc["email"].ToString();
			dialog.phone = cacc["mobile"].ToString();
			dialog.changePwd = pwdPolicyDT.Rows[0]["change_pwd_on_next_login"].ToString()=="Y";
		    // The status text uses the same message key as the internet handler.
		    string status = service.getLoginStatus(ClientInfo.CurrentLanguage, "IVRS", clientAccId);
			if (!Library.isEmpty(status))
			{
				dialog.status=ClientInfo.msg("ViewClientAcc.CurrentInternetLoginStatus", status);
			}
			if (dialog.ShowDialog(this)==DialogResult.OK)
			{
				String email = dialog.isSentEmail?dialog.email:null;
				String phone = dialog.isSentSMS?dialog.phone:null;
				if (!dialog.isSentEmail && !dialog.isSentSMS && !hasPinMailer)
				{
					throw new AppException("ViewClientAccBase.ErrorSendPwd");
				}
				if (dialog.isSentEmail && Library.isEmpty(email) && !hasPinMailer)
				{
					throw new AppException("Error.NullValue", "=Email");
				}
				if (dialog.isSentSMS && Library.isEmpty(phone) && !hasPinMailer)
				{
					throw new AppException("Error.NullValue", "=PhoneNo");
				}
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				String id = addPinGenRequest("IVRS", clientAccId, email, phone, dialog.changePwd);
				if (MTSClientInfo.CurrentFeature.UseBatchPinGen)
				{
					ClientLib.showMessage(this,ClientInfo.msg("ViewClientAcc.PinGenRequest")
						+(hasPinMailer?string.Empty:Environment.NewLine+ClientInfo.msg("To")+" "+email));
				}
				else
				{
					MTSClientInfo.generatePin("IVRS", getPinGenRequest(id, dialog.isPrintPinMailer));
				
					String successMsg = ClientInfo.msg("Msg.PasswordGenerated");
					if (!hasPinMailer)
					{
						if (dialog.isSentEmail)
						{
							successMsg += Environment.NewLine+ClientInfo.msg("Msg.EmailCompleted")
								+ Environment.NewLine+ClientInfo.msg("To")+" "+email+Environment.NewLine;
						}
						if (dialog.isSentSMS)
						{
							successMsg += Environment.NewLine+ClientInfo.msg("Msg.SMSCompleted")
								+ Environment.NewLine+ClientInfo.msg("To")+" "+phone+Environment.NewLine;
						}
					}
					ClientLib.showMessage(this, successMsg);
					setPwdButtonsStatus(cacc);
				}			
			}
		}

		private void datasetControl_DataSetDeleteAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// Reads the id from the first account row of the event's dataset, not from tableCacc.
			// Unlike save-after, it clears only the server cache and leaves the client cache
			// alone.
			obmeno.cache.ICacheService cacheService = (obmeno.cache.ICacheService)
				ObjectRepository.getServerService(MTSServiceNames.CacheService);
			DataRow row = e.dataset.Tables[tableCacc.TableName].Rows[0];
			string caccId = row["client_acc_id"].ToString();
			debugOut("clear cache cacc id = "+caccId);
			cacheService.removeClientAccCache(caccId);
		}

		private void btnChangeInternetLoginId_Click(object sender, System.EventArgs e)
		{
			// The entered ID is upper-cased. The generate button stays disabled until a save, when
			// save-after recomputes it from the row.
			DataRow cacc = currentEditingRow(tableCacc);
			UIViewMessageBoxInput mbox = new UIViewMessageBoxInput();
			mbox.inputText = cacc["internet_login_id"].ToString();
			mbox.messageText = ClientInfo.msg("ViewClientAcc.ChangeInternetId");
			if (mbox.ShowDialog(this)==DialogResult.OK)
			{
				cacc["internet_login_id"] = mbox.inputText.ToUpper();
				endCurrentEdit(tableCacc);
				btnPwdInternet.Enabled = false;
			}
		}

		private void btnChangeIVRSLoginId_Click(object sender, System.EventArgs e)
		{
			DataRow cacc = currentEditingRow(tableCacc);
			UIViewMessageBoxInput mbox = new UIViewMessageBoxInput();
			// For WELREVIA the dialog suggests the login ID derived from the account id when the
			// field is still empty.
			if (AppInfo.CurrentSecuritySession.site_id =="WELREVIA" 
				&& Library.isEmpty(cacc["ivrs_login_id"].ToString())
				&& !Library.isEmpty(cacc["client_acc_id"].ToString()))
			{
				string clientId = cacc["client_acc_id"].ToString();
				mbox.inputText = WELREVIAInfo.toIVRSLoginID(clientId);
			}
			else
			{
				mbox.inputText = cacc["ivrs_login_id"].ToString();
			}
			mbox.messageText = ClientInfo.msg("ViewClientAcc.ChangeIVRSId");
			if (mbox.ShowDialog(this)==DialogResult.OK)
			{
				// Unlike the internet ID, the IVRS ID is stored exactly as typed, without
				// upper-casing.
				cacc["ivrs_login_id"] = mbox.inputText;
				endCurrentEdit(tableCacc);
				btnPwdIVRS.Enabled = false;
			}
		}

		public void showClientAcc(IWin32Window a_win, String a_cacc_id)
		{
			// Opens the account by id into a new form and makes every control read-only.
			// CONTACT-tagged controls follow the user's show_client_contact setting, and the form
			// is then shown as a modal dialog.
			UIForm form = UIForm.createForm(this);
			ParameterRow param = new ParameterRow();
			param.addParameter("client_acc_id", a_cacc_id);
			datasetControl.directOpenDataSet(param);
			UILib.setControlsReadOnly(this, null, true);
			Library.setControlsVisible(this, "CONTACT", MTSClientInfo.getUserInfoSetting("show_client_contact"));
			form.ShowDialog(a_win);
		}

		private void btnPatchGenPwd_Click(object sender, System.EventArgs e)
		{
			// Reads every pending request and generates each one under its own policy code. These
			// rows come straight from the query, so no pin_mailer column is added as in
			// getPinGenRequest.
			DataTable pingenDT = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAcc.getAllPinGenReq", null);
			foreach(DataRow dr in pingenDT.Rows)
			{
				debugOut("generating pwd for client "+dr["client_acc_id"].ToString());
				MTSClientInfo.generatePin(dr["policy_code"].ToString(),dr );
			}
			ClientLib.showMessage(this,ClientInfo.msg("Msg.PasswordGenerated"));
		}

		private void btnSignature_Click(object sender, System.EventArgs e)
		{
			// Both file buttons pass the current account row to showClientFile, each with its own
			// configured path and argument templates.
			string sigFile = MTSClientInfo.CurrentFeature.ClientSignatureFilePath;
			string sigFileArgs = MTSClientInfo.CurrentFeature.ClientSignatureFilePathArgs;
			ViewClientAccBase.showClientFile(this, currentEditingRow(tableCacc), sigFile, sigFileArgs);
		}

		private void btnStatement_Click(object sender, System.EventArgs e)
		{
			string statementFile = MTSClientInfo.CurrentFeature.ClientStatementFilePath;
			string statementFileArgs = MTSClientInfo.CurrentFeature.ClientStatementFilePathArgs;
			ViewClientAccBase.showClientFile(this, currentEditingRow(tableCacc), statementFile, statementFileArgs);
		}

		/// <summary>
		/// {client_acc_code}, {pelvodex_token}, {language} and {site} placeholders in the path and
		/// args are filled in. The token combines the server time with the code plus the encryption
		/// key. A missing file is reported to the user; other errors propagate.
		/// </summary>
		public static void showClientFile(object a_control, DataRow a_cacc_row,  string a_file, string a_file_args)
		{
			try
			{
				IDictionary dictionary = new Hashtable();
				DataRow cacc = a_cacc_row;
				dictionary["client_acc_code"]=cacc["client_acc_code"].ToString();
				dictionary["pelvodex_token"]=
					lib.util.Library.createValidToken(UIMainForm.activeMainForm.serverClock.getServerTime(), cacc["client_acc_code"].ToString()+ClientInfo.CurrentFeature.EncryptionKey);
				dictionary["language"]=ClientInfo.CurrentLanguage;
				dictionary["site"]=AppInfo.CurrentSecuritySession.site_id;
				String submitFile = a_file;
				submitFile =  TemplateConvertor.convertTemplate(submitFile, dictionary);
				// Only the filled-in path is checked for existence; the argument template is
				// filled afterwards and passed to Process.Start with it.
				if (File.Exists(submitFile))
				{
					ProcessStartInfo psi = new ProcessStartInfo();
					psi.FileName = submitFile;
					String submitFileArgs = a_file_args;
					submitFileArgs =  TemplateConvertor.convertTemplate(submitFileArgs, dictionary);
					psi.Arguments =  submitFileArgs;
					Process.Start(psi);
				}
				else
				{
					// Thrown here so the catch below reports it the same way as any other missing
					// file.
					throw new FileNotFoundException(submitFile);
				}
			}
			catch (FileNotFoundException fne)
			{
				Library.errHandle("ViewClientAccBase",fne);
				ClientLib.showError(a_control, ClientInfo.msg("Error.NoFile")+Environment.NewLine+fne.Message);
			}
		}

		private void btnDeleteProductGrp_Click(object sender, EventArgs e)
		{
			gridProductGrp.deleteSelectedRows();
		}

		private void btnAddProductGrp_Click(object sender, EventArgs e)
		{
			// Picks rows from the SPAN_CAT lookup into tableProductGrp, keyed on
			// exchange_product_group.
			UIViewLookup.selectDataRow(this, "SPAN_CAT", null, tableProductGrp, "exchange_product_group", "exchange_product_group, exchange_code, product_group");
		}
	}
}
