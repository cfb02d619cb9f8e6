/*
 * Edits a user's managed client accounts, trading limits and order-input settings on top of the
 * inherited UIViewUser screen, adding five tables to its dataSet: tableAEGroup, tableAE and
 * tableCacc for the access lists, tableLimit for limits, and the single-row tableInfo
 * (user_mts_info) for settings. After datasetControl loads the data, limit names are filled in
 * from message keys. While editing, lookup pickers add rows and grid deletes remove them, and the
 * all-account checkbox empties and locks the three access lists. Before a save, a web-licence rule
 * is checked; after a save, server and local user caches are cleared.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX ;
using Janus.Windows.GridEX.EditControls ;

using lib.ui.appform ;
using lib.ui.control ;

using lib.data ;
using lib.info ;
using lib.service ;

using lib.ui.events ;
using lib.util ;
using System.Drawing;

using lib.ui ;
using lib.exception ;

using obmeno.cache;
using obmeno.info ;

namespace obmeno.ui
{
	public class ViewUser : UIViewUser
	{
		/// <summary>
		/// Rows in tableAEGroup, tableAE and tableCacc are the user's explicit access lists. All
		/// three are emptied when access_all_cacc is checked, and they are counted on save for
		/// web-licensed users.
		/// </summary>
		private System.Data.DataTable tableAEGroup;
		private System.Data.DataTable tableAE;
		private System.Data.DataTable tableCacc;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle3;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle4;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle1;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle2;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle6;
		/// <summary>
		/// The client account column edits through a drop-down lookup keyed CLIENT_ACC; choosing a
		/// value raises LookupValueUpdated, which fills the rest of the row.
		/// </summary>
		private lib.ui.control.UIGridColumnStyle gsClientAcc;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UICombo uiCombo1;
		/// <summary>
		/// tableInfo is named in singleRowTableNames, so every settings control on pageSetting and
		/// pageCacc binds to one row of it.
		/// </summary>
		private System.Data.DataTable tableInfo;
		private lib.ui.control.UITabControl uiTabControl2;
		private System.Windows.Forms.TabPage tabPage6;
		private lib.ui.control.UIGroupBox uiGroupBox2;
		private lib.ui.control.UIButton btnDelAEGroup;
		private lib.ui.control.UIButton btnAddAEGroup;
		private lib.ui.control.UIGrid gridAEGroup;
		private System.Windows.Forms.TabPage tabPage7;
		private lib.ui.control.UIGroupBox uiGroupBox1;
		private lib.ui.control.UIButton btnDeleteAE;
		private lib.ui.control.UIButton btnAddAE;
		private System.Windows.Forms.TabPage tabPage8;
		private lib.ui.control.UIGroupBox uiGroupBox3;
		private lib.ui.control.UIGrid gridCacc;
		private lib.ui.control.UIGrid gridAE;
		/// <summary>
		/// Bound to access_all_cacc as a Y/N string; the save check compares that column with "Y".
		/// </summary>
		private lib.ui.control.UICheckBox cbAccessCacc;
		private System.Windows.Forms.TabPage pageCacc;
		protected System.Windows.Forms.TabPage pageSetting;
		private lib.ui.control.UIGroupBox uiGroupBox4;
		private UIComboYesNoDefault uiComboYesNoDefault1;
		private UIComboYesNoDefault comboShowConfirm;
		private UILabel uiLabel7;
		private UILabel uiLabel6;
		private UILabel uiLabel8;
		private UIComboYesNoDefault uiComboYesNoDefault2;
		private UIComboYesNoDefault uiComboYesNoDefault3;
		private UILabel uiLabel9;
		private UICombo uiCombo2;
		private UILabel uiLabel15;
		private UILabel uiLabel10;
		private UIComboYesNoDefault uiComboYesNoDefault4;
		private UIComboYesNoDefault uiComboYesNoDefault5;
		private UILabel uiLabel11;
		protected UIPanel panelMTS;
		private UICombo txtExchange;
		private UILabel uiLabel12;
		private System.Windows.Forms.TabPage pageLimit;
		private lib.ui.control.UIGrid gridLimit;
		private lib.ui.control.UIButton btnDeleteLimit;
		private lib.ui.control.UIButton btnAddLimit;
		/// <summary>
		/// The three limit columns are decimal and may be null; a null approve or reject limit is
		/// shown as unlimited, and a null alert limit is shown as default.
		/// </summary>
		private System.Data.DataTable tableLimit;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private lib.ui.control.UIGridColumnStyle gsLimitName;
		private lib.ui.control.UIGridColumnStyle gsLimitApprove;
		private lib.ui.control.UIGridColumnStyle gsLimitReject;
		private UIComboYesNoDefault uiComboYesNoDefault6;
		private UILabel uiLabel13;
		private System.Data.DataColumn dataColumn10;
		private lib.ui.control.UIGridColumnStyle gsLimitAlert;
		private UILabel uiLabel18;
		private UICombo uiCombo3;
		private UIComboYesNoDefault uiComboYesNoDefault7;
		private UILabel uiLabel14;
		private UILabel uiLabel28;
		private UILabel uiLabel27;
		private UICombo uiCombo4;
		private UICombo uiCombo5;
		private UIComboYesNoDefault uiComboYesNoDefault8;
		private UILabel uiLabel16;
		private UIComboYesNoDefault uiComboYesNoDefault9;
		private UILabel uiLabel17;
		private UIComboYesNoDefault txtAllowCancelReplace;
		private UILabel lblAllowCancelReplace;

		private System.ComponentModel.IContainer components = null ;

		public ViewUser()
		{
			InitializeComponent();
		}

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

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout gridAEGroup_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridAE_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridCacc_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout uiCombo1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout uiCombo5_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout uiCombo4_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout uiCombo3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout uiCombo2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridLimit_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.components = new System.ComponentModel.Container();
            this.tableAEGroup = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.uiGridColumnStyle4 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle3 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.tableAE = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.uiGridColumnStyle1 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle2 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.pageCacc = new System.Windows.Forms.TabPage();
            this.uiComboYesNoDefault7 = new UIComboYesNoDefault();
            this.tableInfo = new System.Data.DataTable();
            this.uiTabControl2 = new lib.ui.control.UITabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
            this.btnDelAEGroup = new lib.ui.control.UIButton();
            this.btnAddAEGroup = new lib.ui.control.UIButton();
            this.gridAEGroup = new lib.ui.control.UIGrid();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.btnDeleteAE = new lib.ui.control.UIButton();
            this.btnAddAE = new lib.ui.control.UIButton();
            this.gridAE = new lib.ui.control.UIGrid();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.uiGroupBox3 = new lib.ui.control.UIGroupBox();
            this.gridCacc = new lib.ui.control.UIGrid();
            this.tableCacc = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.gsClientAcc = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle6 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.cbAccessCacc = new lib.ui.control.UICheckBox();
            this.uiLabel14 = new lib.ui.control.UILabel();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiCombo1 = new lib.ui.control.UICombo();
            this.pageSetting = new System.Windows.Forms.TabPage();
            this.uiGroupBox4 = new lib.ui.control.UIGroupBox();
            this.txtAllowCancelReplace = new UIComboYesNoDefault();
            this.lblAllowCancelReplace = new UILabel();
            this.uiComboYesNoDefault9 = new UIComboYesNoDefault();
            this.uiLabel17 = new UILabel();
            this.uiComboYesNoDefault8 = new UIComboYesNoDefault();
            this.uiLabel16 = new UILabel();
            this.uiCombo5 = new UICombo();
            this.uiCombo4 = new UICombo();
            this.uiLabel28 = new UILabel();
            this.uiLabel27 = new UILabel();
            this.uiCombo3 = new UICombo();
            this.uiLabel18 = new UILabel();
            this.uiComboYesNoDefault6 = new UIComboYesNoDefault();
            this.uiLabel13 = new UILabel();
            this.txtExchange = new UICombo();
            this.uiLabel12 = new UILabel();
            this.uiComboYesNoDefault5 = new UIComboYesNoDefault();
            this.uiLabel11 = new UILabel();
            this.uiComboYesNoDefault4 = new UIComboYesNoDefault();
            this.uiLabel10 = new UILabel();
            this.uiCombo2 = new UICombo();
            this.uiLabel15 = new UILabel();
            this.uiComboYesNoDefault3 = new UIComboYesNoDefault();
            this.uiLabel9 = new UILabel();
            this.uiComboYesNoDefault2 = new UIComboYesNoDefault();
            this.uiLabel8 = new UILabel();
            this.uiComboYesNoDefault1 = new UIComboYesNoDefault();
            this.comboShowConfirm = new UIComboYesNoDefault();
            this.uiLabel7 = new UILabel();
            this.uiLabel6 = new UILabel();
            this.panelMTS = new lib.ui.control.UIPanel();
            this.pageLimit = new System.Windows.Forms.TabPage();
            this.btnDeleteLimit = new lib.ui.control.UIButton();
            this.btnAddLimit = new lib.ui.control.UIButton();
            this.gridLimit = new lib.ui.control.UIGrid();
            this.tableLimit = new System.Data.DataTable();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.gsLimitName = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsLimitApprove = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsLimitReject = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsLimitAlert = new lib.ui.control.UIGridColumnStyle(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tableUsers)).BeginInit();
            this.tabInfo.SuspendLayout();
            this.panelUserSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAEGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAE)).BeginInit();
            this.pageCacc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableInfo)).BeginInit();
            this.uiTabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAEGroup)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAE)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCacc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableCacc)).BeginInit();
            this.pageSetting.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.panelMTS.SuspendLayout();
            this.pageLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pageCacc,
            this.pageLimit,
            this.pageSetting});
            this.tabInfo.ItemSize = new System.Drawing.Size(115, 18);
            this.tabInfo.Location = new System.Drawing.Point(8, 180);
            this.tabInfo.Size = new System.Drawing.Size(512, 436);
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableAEGroup,
            this.tableAE,
            this.tableCacc,
            this.tableInfo,
            this.tableLimit});
            // 
            // datasetControl
            // 
            this.datasetControl.singleRowTableNames = "user_mts_info";
            this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
            this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
            this.datasetControl.DataSetSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
            // 
            // tableAEGroup
            // 
            this.tableAEGroup.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.tableAEGroup.TableName = "user_ae_group";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ae_group_code";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "name";
            // 
            // uiGridColumnStyle4
            // 
            this.uiGridColumnStyle4.headerText = "=AEGroupCode";
            this.uiGridColumnStyle4.key = "ae_group_code";
            // 
            // uiGridColumnStyle3
            // 
            this.uiGridColumnStyle3.headerText = "=Name";
            this.uiGridColumnStyle3.key = "name";
            // 
            // tableAE
            // 
            this.tableAE.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4});
            this.tableAE.TableName = "user_ae";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "ae_code";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "name";
            // 
            // uiGridColumnStyle1
            // 
            this.uiGridColumnStyle1.headerText = "=AECode";
            this.uiGridColumnStyle1.key = "ae_code";
            // 
            // uiGridColumnStyle2
            // 
            this.uiGridColumnStyle2.headerText = "=Name";
            this.uiGridColumnStyle2.key = "name";
            // 
            // pageCacc
            // 
            this.pageCacc.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiComboYesNoDefault7,
            this.uiTabControl2,
            this.cbAccessCacc,
            this.uiLabel14});
            this.pageCacc.Location = new System.Drawing.Point(4, 22);
            this.pageCacc.Name = "pageCacc";
            this.pageCacc.Size = new System.Drawing.Size(504, 234);
            this.pageCacc.TabIndex = 4;
            this.pageCacc.Text = "=ManagedCacc";
            // 
            // uiComboYesNoDefault7
            // 
            this.uiComboYesNoDefault7.bindingDataMember = "show_client_contact";
            this.uiComboYesNoDefault7.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault7.Location = new System.Drawing.Point(396, 4);
            this.uiComboYesNoDefault7.Name = "uiComboYesNoDefault7";
            this.uiComboYesNoDefault7.Size = new System.Drawing.Size(104, 20);
            this.uiComboYesNoDefault7.TabIndex = 14;
            // 
            // tableInfo
            // 
            this.tableInfo.TableName = "user_mts_info";
            // 
            // uiTabControl2
            // 
            this.uiTabControl2.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.uiTabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTabControl2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabPage6,
            this.tabPage7,
            this.tabPage8});
            this.uiTabControl2.Location = new System.Drawing.Point(4, 32);
            this.uiTabControl2.Multiline = true;
            this.uiTabControl2.Name = "uiTabControl2";
            this.uiTabControl2.SelectedIndex = 0;
            this.uiTabControl2.Size = new System.Drawing.Size(496, 256);
            this.uiTabControl2.TabIndex = 4;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiGroupBox2});
            this.tabPage6.Location = new System.Drawing.Point(22, 4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(470, 248);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "1";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnDelAEGroup,
            this.btnAddAEGroup,
            this.gridAEGroup});
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(470, 248);
            this.uiGroupBox2.TabIndex = 2;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "=ManagedAEGroup";
            // 
            // btnDelAEGroup
            // 
            this.btnDelAEGroup.imageSize = new System.Drawing.Size(24, 24);
            this.btnDelAEGroup.Location = new System.Drawing.Point(88, 212);
            this.btnDelAEGroup.Name = "btnDelAEGroup";
            this.btnDelAEGroup.TabIndex = 2;
            this.btnDelAEGroup.Tag = "ACCESS_CACC";
            this.btnDelAEGroup.Text = "=Btn.Delete";
            this.btnDelAEGroup.Click += new System.EventHandler(this.btnDelAEGroup_Click);

            // 
            // btnAddAEGroup
            // 
            this.btnAddAEGroup.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddAEGroup.Location = new System.Drawing.Point(8, 212);
            this.btnAddAEGroup.Name = "btnAddAEGroup";
            this.btnAddAEGroup.TabIndex = 1;
            this.btnAddAEGroup.Tag = "ACCESS_CACC";
            this.btnAddAEGroup.Text = "=Btn.Add";
            this.btnAddAEGroup.Click += new System.EventHandler(this.btnAddAEGroup_Click);
            // 
            // gridAEGroup
            // 
            this.gridAEGroup.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridAEGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAEGroup.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridAEGroup.DataSource = this.tableAEGroup;
            gridAEGroup_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>user_ae_group</Caption><Columns Collection=\"" +
                "true\"><Column0 ID=\"ae_group_code\"><Caption>ae_group_code</Caption><DataMember>ae" +
                "_group_code</DataMember><Key>ae_group_code</Key><Position>0</Position></Column0>" +
                "<Column1 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><Key>name" +
                "</Key><Position>1</Position><Width>272</Width></Column1></Columns><GroupCondition" +
                " ID=\"\" /><Key>user_ae_group</Key></RootTable></GridEXLayoutData>";
            this.gridAEGroup.DesignTimeLayout = gridAEGroup_DesignTimeLayout;
            this.gridAEGroup.gridAttribute.allowAddNew = false;
            this.gridAEGroup.gridAttribute.allowEdit = false;
            this.gridAEGroup.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.RowSelect;
            this.gridAEGroup.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.uiGridColumnStyle4,
            this.uiGridColumnStyle3});
            this.gridAEGroup.Location = new System.Drawing.Point(8, 16);
            this.gridAEGroup.Name = "gridAEGroup";
            this.gridAEGroup.Size = new System.Drawing.Size(454, 192);
            this.gridAEGroup.TabIndex = 0;
            this.gridAEGroup.Tag = "ACCESS_CACC";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiGroupBox1});
            this.tabPage7.Location = new System.Drawing.Point(22, 4);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(470, 248);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "2";
            this.tabPage7.Visible = false;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnDeleteAE,
            this.btnAddAE,
            this.gridAE});
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(470, 248);
            this.uiGroupBox1.TabIndex = 3;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "=ManagedAE";
            // 
            // btnDeleteAE
            // 
            this.btnDeleteAE.imageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteAE.Location = new System.Drawing.Point(88, 212);
            this.btnDeleteAE.Name = "btnDeleteAE";
            this.btnDeleteAE.TabIndex = 2;
            this.btnDeleteAE.Tag = "ACCESS_CACC";
            this.btnDeleteAE.Text = "=Btn.Delete";
            this.btnDeleteAE.Click += new System.EventHandler(this.btnDeleteAE_Click);
            // 
            // btnAddAE
            // 
            this.btnAddAE.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddAE.Location = new System.Drawing.Point(8, 212);
            this.btnAddAE.Name = "btnAddAE";
            this.btnAddAE.TabIndex = 1;
            this.btnAddAE.Tag = "ACCESS_CACC";
            this.btnAddAE.Text = "=Btn.Add";
            this.btnAddAE.Click += new System.EventHandler(this.btnAddAE_Click);
            // 
            // gridAE
            // 
            this.gridAE.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridAE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAE.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridAE.DataSource = this.tableAE;
            gridAE_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>user_ae</Caption><Columns Collection=\"true" +
                "\"><Column0 ID=\"ae_code\"><Caption>ae_code</Caption><DataMember>ae_code</DataMem" +
                "ber><Key>ae_code</Key><Position>0</Position></Column0><Column1 ID=\"name\"><Captio" +
                "n>name</Caption><DataMember>name</DataMember><Key>name</Key><Position>1</Position" +
                "><Width>246</Width></Column1></Columns><GroupCondition ID=\"\" /><Key>user_ae</Key>" +
                "</RootTable></GridEXLayoutData>";
            this.gridAE.DesignTimeLayout = gridAE_DesignTimeLayout;
            this.gridAE.gridAttribute.allowAddNew = false;
            this.gridAE.gridAttribute.allowEdit = false;
            this.gridAE.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.RowSelect;
            this.gridAE.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.uiGridColumnStyle1,
            this.uiGridColumnStyle2});
            this.gridAE.Location = new System.Drawing.Point(8, 16);
            this.gridAE.Name = "gridAE";
            this.gridAE.Size = new System.Drawing.Size(454, 192);
            this.gridAE.TabIndex = 8;
            this.gridAE.Tag = "ACCESS_CACC";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiGroupBox3});
            this.tabPage8.Location = new System.Drawing.Point(22, 4);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(470, 248);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "3";
            this.tabPage8.Visible = false;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gridCacc});
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(470, 248);
            this.uiGroupBox3.TabIndex = 4;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "=ManagedCacc";
            // 
            // gridCacc
            // 
            this.gridCacc.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridCacc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCacc.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridCacc.DataSource = this.tableCacc;
            gridCacc_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>user_cacc</Caption><Columns Collection=\"t" +
                "rue\"><Column0 ID=\"client_acc_code\"><Caption>client_acc_code</Caption><DataMembe" +
                "r>client_acc_code</DataMember><Key>client_acc_code</Key><Position>0</Position><Wi" +
                "dth>138</Width></Column0><Column1 ID=\"name\"><Caption>name</Caption><DataMember>na" +
                "me</DataMember><Key>name</Key><Position>1</Position><Width>250</Width></Column1><" +
                "/Columns><GroupCondition ID=\"\" /><Key>user_cacc</Key></RootTable></GridEXLayoutDat" +
                "a>";
            this.gridCacc.DesignTimeLayout = gridCacc_DesignTimeLayout;
            this.gridCacc.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsClientAcc,
            this.uiGridColumnStyle6});
            this.gridCacc.Location = new System.Drawing.Point(8, 16);
            this.gridCacc.Name = "gridCacc";
            this.gridCacc.Size = new System.Drawing.Size(456, 220);
            this.gridCacc.TabIndex = 0;
            this.gridCacc.Tag = "ACCESS_CACC";
            // 
            // tableCacc
            // 
            this.tableCacc.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6});
            this.tableCacc.TableName = "user_cacc";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "client_acc_code";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "name";
            // 
            // gsClientAcc
            // 
            this.gsClientAcc.editStyle = lib.ui.control.UIGridColumnEditStyle.DropDownList;
            this.gsClientAcc.headerText = "=ClientAcc";
            this.gsClientAcc.key = "client_acc_code";
            this.gsClientAcc.lookupKey = "CLIENT_ACC";
            this.gsClientAcc.LookupValueUpdated += new lib.ui.events.LookupValueChangedEventHandler(this.gsClientAcc_LookupValueUpdated);
            // 
            // uiGridColumnStyle6
            // 
            this.uiGridColumnStyle6.editStyle = lib.ui.control.UIGridColumnEditStyle.ReadOnly;
            this.uiGridColumnStyle6.headerText = "=Name";
            this.uiGridColumnStyle6.key = "name";
            // 
            // cbAccessCacc
            // 
            this.cbAccessCacc.bindingDataMember = "access_all_cacc";
            this.cbAccessCacc.bindingDataSource = this.tableInfo;
            this.cbAccessCacc.dataType = lib.info.DataType.ynString;
            this.cbAccessCacc.Location = new System.Drawing.Point(8, 4);
            this.cbAccessCacc.Name = "cbAccessCacc";
            this.cbAccessCacc.Size = new System.Drawing.Size(168, 24);
            this.cbAccessCacc.TabIndex = 5;
            this.cbAccessCacc.Text = "=ViewUser.AccessAllCacc";
            this.cbAccessCacc.CheckedChanged += new System.EventHandler(this.cbAccessCacc_CheckedChanged);
            // 
            // uiLabel14
            // 
            this.uiLabel14.Location = new System.Drawing.Point(204, 4);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(188, 23);
            this.uiLabel14.TabIndex = 15;
            this.uiLabel14.Text = "=ViewSystemSetting.ShowClientContact";
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(4, 0);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(84, 23);
            this.uiLabel5.TabIndex = 6;
            this.uiLabel5.Text = "=ApprovalLevel";
            // 
            // uiCombo1
            // 
            this.uiCombo1.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo1.bindingDataMember = "approval_level";
            this.uiCombo1.bindingDataSource = this.tableInfo;
            this.uiCombo1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            uiCombo1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.uiCombo1.DesignTimeLayout = uiCombo1_DesignTimeLayout;
            this.uiCombo1.DisplayMember = "";
            this.uiCombo1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo1.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo1.Location = new System.Drawing.Point(92, 0);
            this.uiCombo1.lookupKey = "APPROVAL_LEVEL";
            this.uiCombo1.Name = "uiCombo1";
            this.uiCombo1.Size = new System.Drawing.Size(96, 20);
            this.uiCombo1.TabIndex = 7;
            this.uiCombo1.ValueMember = "";
            // 
            // pageSetting
            // 
            this.pageSetting.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiGroupBox4});
            this.pageSetting.Location = new System.Drawing.Point(4, 22);
            this.pageSetting.Name = "pageSetting";
            this.pageSetting.Size = new System.Drawing.Size(504, 234);
            this.pageSetting.TabIndex = 5;
            this.pageSetting.Text = "=Setting";
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtAllowCancelReplace,
            this.lblAllowCancelReplace,
            this.uiComboYesNoDefault9,
            this.uiLabel17,
            this.uiComboYesNoDefault8,
            this.uiLabel16,
            this.uiCombo5,
            this.uiCombo4,
            this.uiLabel28,
            this.uiLabel27,
            this.uiCombo3,
            this.uiLabel18,
            this.uiComboYesNoDefault6,
            this.uiLabel13,
            this.txtExchange,
            this.uiLabel12,
            this.uiComboYesNoDefault5,
            this.uiLabel11,
            this.uiComboYesNoDefault4,
            this.uiLabel10,
            this.uiCombo2,
            this.uiLabel15,
            this.uiComboYesNoDefault3,
            this.uiLabel9,
            this.uiComboYesNoDefault2,
            this.uiLabel8,
            this.uiComboYesNoDefault1,
            this.comboShowConfirm,
            this.uiLabel7,
            this.uiLabel6});
            this.uiGroupBox4.Location = new System.Drawing.Point(8, 8);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(488, 216);
            this.uiGroupBox4.TabIndex = 11;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "=ViewSystemSetting.OrderInput";
            // 
            // txtAllowCancelReplace
            // 
            this.txtAllowCancelReplace.bindingDataMember = "allow_cancel_replace";
            this.txtAllowCancelReplace.bindingDataSource = this.tableInfo;
            this.txtAllowCancelReplace.Location = new System.Drawing.Point(276, 236);
            this.txtAllowCancelReplace.Name = "txtAllowCancelReplace";
            this.txtAllowCancelReplace.TabIndex = 119;
            // 
            // lblAllowCancelReplace
            // 
            this.lblAllowCancelReplace.Location = new System.Drawing.Point(8, 236);
            this.lblAllowCancelReplace.Name = "lblAllowCancelReplace";
            this.lblAllowCancelReplace.Size = new System.Drawing.Size(264, 23);
            this.lblAllowCancelReplace.TabIndex = 118;
            this.lblAllowCancelReplace.Text = "=ViewSystemSetting.AllowCancelReplace";
            // 
            // uiComboYesNoDefault9
            // 
            this.uiComboYesNoDefault9.bindingDataMember = "retain_price";
            this.uiComboYesNoDefault9.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault9.Location = new System.Drawing.Point(276, 140);
            this.uiComboYesNoDefault9.Name = "uiComboYesNoDefault9";
            this.uiComboYesNoDefault9.Size = new System.Drawing.Size(120, 20);
            this.uiComboYesNoDefault9.TabIndex = 117;
            // 
            // uiLabel17
            // 
            this.uiLabel17.Location = new System.Drawing.Point(8, 140);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(264, 23);
            this.uiLabel17.TabIndex = 116;
            this.uiLabel17.Text = "=ViewSystemSetting.RetainPrice";
            // 
            // uiComboYesNoDefault8
            // 
            this.uiComboYesNoDefault8.bindingDataMember = "retain_product_code";
            this.uiComboYesNoDefault8.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault8.Location = new System.Drawing.Point(276, 116);
            this.uiComboYesNoDefault8.Name = "uiComboYesNoDefault8";
            this.uiComboYesNoDefault8.Size = new System.Drawing.Size(120, 20);
            this.uiComboYesNoDefault8.TabIndex = 115;
            // 
            // uiLabel16
            // 
            this.uiLabel16.Location = new System.Drawing.Point(8, 116);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(264, 23);
            this.uiLabel16.TabIndex = 114;
            this.uiLabel16.Text = "=ViewSystemSetting.RetainProductCode";
            // 
            // uiCombo5
            // 
            this.uiCombo5.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo5.bindingDataMember = "order_journal_func";
            this.uiCombo5.bindingDataSource = this.tableInfo;
            this.uiCombo5.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropdownList;
            this.uiCombo5.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            uiCombo5_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.uiCombo5.DesignTimeLayout = uiCombo5_DesignTimeLayout;
            this.uiCombo5.DisplayMember = "";
            this.uiCombo5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo5.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo5.Location = new System.Drawing.Point(276, 356);
            this.uiCombo5.lookupCondition = "OJ_FUNC";
            this.uiCombo5.lookupKey = "SYS_LOOKUP";
            this.uiCombo5.Name = "uiCombo5";
            this.uiCombo5.showNullForDefaultInList = true;
            this.uiCombo5.Size = new System.Drawing.Size(204, 20);
            this.uiCombo5.TabIndex = 113;
            this.uiCombo5.Tag = "";
            this.uiCombo5.ValueMember = "";
            // 
            // uiCombo4
            // 
            this.uiCombo4.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo4.bindingDataMember = "portfolio_auto_fill_target";
            this.uiCombo4.bindingDataSource = this.tableInfo;
            this.uiCombo4.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropdownList;
            this.uiCombo4.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            uiCombo4_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.uiCombo4.DesignTimeLayout = uiCombo4_DesignTimeLayout;
            this.uiCombo4.DisplayMember = "";
            this.uiCombo4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo4.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo4.Location = new System.Drawing.Point(276, 332);
            this.uiCombo4.lookupCondition = "PORT_FILL";
            this.uiCombo4.lookupKey = "SYS_LOOKUP";
            this.uiCombo4.Name = "uiCombo4";
            this.uiCombo4.showNullForDefaultInList = true;
            this.uiCombo4.Size = new System.Drawing.Size(204, 20);
            this.uiCombo4.TabIndex = 112;
            this.uiCombo4.Tag = "";
            this.uiCombo4.ValueMember = "";
            // 
            // uiLabel28
            // 
            this.uiLabel28.Location = new System.Drawing.Point(24, 360);
            this.uiLabel28.Name = "uiLabel28";
            this.uiLabel28.Size = new System.Drawing.Size(248, 16);
            this.uiLabel28.TabIndex = 111;
            this.uiLabel28.Text = "=ViewSystemSetting.OJFunc";
            // 
            // uiLabel27
            // 
            this.uiLabel27.Location = new System.Drawing.Point(8, 336);
            this.uiLabel27.Name = "uiLabel27";
            this.uiLabel27.Size = new System.Drawing.Size(264, 16);
            this.uiLabel27.TabIndex = 110;
            this.uiLabel27.Text = "=ViewSystemSetting.PortAutoFillTarget";
            // 
            // uiCombo3
            // 
            this.uiCombo3.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo3.bindingDataMember = "oi_auto_fill_target";
            this.uiCombo3.bindingDataSource = this.tableInfo;
            this.uiCombo3.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropdownList;
            this.uiCombo3.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            uiCombo3_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.uiCombo3.DesignTimeLayout = uiCombo3_DesignTimeLayout;
            this.uiCombo3.DisplayMember = "";
            this.uiCombo3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo3.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo3.Location = new System.Drawing.Point(276, 308);
            this.uiCombo3.lookupCondition = "OI_FILL";
            this.uiCombo3.lookupKey = "SYS_LOOKUP";
            this.uiCombo3.Name = "uiCombo3";
            this.uiCombo3.showNullForDefaultInList = true;
            this.uiCombo3.Size = new System.Drawing.Size(204, 20);
            this.uiCombo3.TabIndex = 109;
            this.uiCombo3.Tag = "";
            this.uiCombo3.ValueMember = "";
            // 
            // uiLabel18
            // 
            this.uiLabel18.Location = new System.Drawing.Point(8, 312);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(264, 16);
            this.uiLabel18.TabIndex = 108;
            this.uiLabel18.Text = "=ViewSystemSetting.OIAutoFillTarget";
            // 
            // uiComboYesNoDefault6
            // 
            this.uiComboYesNoDefault6.bindingDataMember = "retain_qty";
            this.uiComboYesNoDefault6.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault6.Location = new System.Drawing.Point(276, 164);
            this.uiComboYesNoDefault6.Name = "uiComboYesNoDefault6";
            this.uiComboYesNoDefault6.Size = new System.Drawing.Size(120, 20);
            this.uiComboYesNoDefault6.TabIndex = 107;
            // 
            // uiLabel13
            // 
            this.uiLabel13.Location = new System.Drawing.Point(8, 164);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(264, 23);
            this.uiLabel13.TabIndex = 106;
            this.uiLabel13.Text = "=ViewSystemSetting.RetainQty";
            // 
            // txtExchange
            // 
            this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
            this.txtExchange.bindingDataMember = "default_exchange_code";
            this.txtExchange.bindingDataSource = this.tableInfo;
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            txtExchange_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
            this.txtExchange.DisplayMember = "";
            this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.txtExchange.Location = new System.Drawing.Point(276, 260);
            this.txtExchange.lookupKey = "EXCHANGE";
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(96, 20);
            this.txtExchange.TabIndex = 105;
            this.txtExchange.Tag = "";
            this.txtExchange.ValueMember = "";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(8, 264);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(264, 16);
            this.uiLabel12.TabIndex = 104;
            this.uiLabel12.Text = "=ViewSystemSetting.DefaultExchange";
            // 
            // uiComboYesNoDefault5
            // 
            this.uiComboYesNoDefault5.bindingDataMember = "retain_bs";
            this.uiComboYesNoDefault5.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault5.Location = new System.Drawing.Point(276, 92);
            this.uiComboYesNoDefault5.Name = "uiComboYesNoDefault5";
            this.uiComboYesNoDefault5.Size = new System.Drawing.Size(120, 20);
            this.uiComboYesNoDefault5.TabIndex = 103;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(8, 92);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(264, 23);
            this.uiLabel11.TabIndex = 102;
            this.uiLabel11.Text = "=ViewSystemSetting.RetainBS";
            // 
            // uiComboYesNoDefault4
            // 
            this.uiComboYesNoDefault4.bindingDataMember = "retain_order_type";
            this.uiComboYesNoDefault4.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault4.Location = new System.Drawing.Point(276, 68);
            this.uiComboYesNoDefault4.Name = "uiComboYesNoDefault4";
            this.uiComboYesNoDefault4.Size = new System.Drawing.Size(120, 20);
            this.uiComboYesNoDefault4.TabIndex = 101;
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(8, 68);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(264, 23);
            this.uiLabel10.TabIndex = 100;
            this.uiLabel10.Text = "=ViewSystemSetting.RetainOrderType";
            // 
            // uiCombo2
            // 
            this.uiCombo2.BackColor = System.Drawing.SystemColors.Window;
            this.uiCombo2.bindingDataMember = "pf_auto_fill_target";
            this.uiCombo2.bindingDataSource = this.tableInfo;
            this.uiCombo2.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropdownList;
            this.uiCombo2.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
            uiCombo2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.uiCombo2.DesignTimeLayout = uiCombo2_DesignTimeLayout;
            this.uiCombo2.DisplayMember = "";
            this.uiCombo2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiCombo2.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.uiCombo2.Location = new System.Drawing.Point(276, 284);
            this.uiCombo2.lookupCondition = "PF_FILL";
            this.uiCombo2.lookupKey = "SYS_LOOKUP";
            this.uiCombo2.Name = "uiCombo2";
            this.uiCombo2.showNullForDefaultInList = true;
            this.uiCombo2.Size = new System.Drawing.Size(204, 20);
            this.uiCombo2.TabIndex = 99;
            this.uiCombo2.Tag = "";
            this.uiCombo2.ValueMember = "";
            // 
            // uiLabel15
            // 
            this.uiLabel15.Location = new System.Drawing.Point(8, 284);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(264, 23);
            this.uiLabel15.TabIndex = 98;
            this.uiLabel15.Text = "=ViewSystemSetting.AutoFillTarget";
            // 
            // uiComboYesNoDefault3
            // 
            this.uiComboYesNoDefault3.bindingDataMember = "auto_split_order";
            this.uiComboYesNoDefault3.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault3.Location = new System.Drawing.Point(276, 212);
            this.uiComboYesNoDefault3.Name = "uiComboYesNoDefault3";
            this.uiComboYesNoDefault3.TabIndex = 18;
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(8, 212);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(264, 23);
            this.uiLabel9.TabIndex = 17;
            this.uiLabel9.Text = "=ViewSystemSetting.AutoSplitOrder";
            // 
            // uiComboYesNoDefault2
            // 
            this.uiComboYesNoDefault2.bindingDataMember = "auto_show_price";
            this.uiComboYesNoDefault2.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault2.Location = new System.Drawing.Point(276, 188);
            this.uiComboYesNoDefault2.Name = "uiComboYesNoDefault2";
            this.uiComboYesNoDefault2.TabIndex = 16;
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(8, 188);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(264, 23);
            this.uiLabel8.TabIndex = 15;
            this.uiLabel8.Text = "=ViewSystemSetting.AutoShowPrice";
            // 
            // uiComboYesNoDefault1
            // 
            this.uiComboYesNoDefault1.bindingDataMember = "retain_cacc_code";
            this.uiComboYesNoDefault1.bindingDataSource = this.tableInfo;
            this.uiComboYesNoDefault1.Location = new System.Drawing.Point(276, 44);
            this.uiComboYesNoDefault1.Name = "uiComboYesNoDefault1";
            this.uiComboYesNoDefault1.Size = new System.Drawing.Size(120, 20);
            this.uiComboYesNoDefault1.TabIndex = 14;
            // 
            // comboShowConfirm
            // 
            this.comboShowConfirm.bindingDataMember = "confirm_new_order";
            this.comboShowConfirm.bindingDataSource = this.tableInfo;
            this.comboShowConfirm.Location = new System.Drawing.Point(276, 20);
            this.comboShowConfirm.Name = "comboShowConfirm";
            this.comboShowConfirm.TabIndex = 13;
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(8, 44);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(264, 23);
            this.uiLabel7.TabIndex = 12;
            this.uiLabel7.Text = "=ViewSystemSetting.RetainCaccCode";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(8, 20);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(264, 23);
            this.uiLabel6.TabIndex = 11;
            this.uiLabel6.Text = "=ViewSystemSetting.ShowConfirmBox";
            // 
            // panelMTS
            // 
            this.panelMTS.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiCombo1,
            this.uiLabel5});
            this.panelMTS.Location = new System.Drawing.Point(4, 152);
            this.panelMTS.Name = "panelMTS";
            this.panelMTS.Size = new System.Drawing.Size(516, 24);
            this.panelMTS.TabIndex = 15;
            // 
            // pageLimit
            // 
            this.pageLimit.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnDeleteLimit,
            this.btnAddLimit,
            this.gridLimit});
            this.pageLimit.Location = new System.Drawing.Point(4, 22);
            this.pageLimit.Name = "pageLimit";
            this.pageLimit.Size = new System.Drawing.Size(504, 234);
            this.pageLimit.TabIndex = 6;
            this.pageLimit.Text = "=TradingLimit";
            // 
            // btnDeleteLimit
            // 
            this.btnDeleteLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteLimit.imageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteLimit.Location = new System.Drawing.Point(84, 204);
            this.btnDeleteLimit.Name = "btnDeleteLimit";
            this.btnDeleteLimit.TabIndex = 19;
            this.btnDeleteLimit.Text = "=Btn.Delete";
            this.btnDeleteLimit.Click += new System.EventHandler(this.btnDeleteLimit_Click);

            // 
            // btnAddLimit
            // 
            this.btnAddLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddLimit.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddLimit.Location = new System.Drawing.Point(4, 204);
            this.btnAddLimit.Name = "btnAddLimit";
            this.btnAddLimit.TabIndex = 18;
            this.btnAddLimit.Text = "=Btn.Add";
            this.btnAddLimit.Click += new System.EventHandler(this.btnAddLimit_Click);
            // 
            // gridLimit
            // 
            this.gridLimit.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLimit.DataSource = this.tableLimit;
            gridLimit_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>user_limit</Caption><Columns Collection=\"" +
                "true\"><Column0 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><K" +
                "ey>name</Key><Position>0</Position></Column0><Column1 ID=\"alert_limit\"><Caption>" +
                "alert_limit</Caption><DataMember>alert_limit</DataMember><FormatString>c</FormatS" +
                "tring><Key>alert_limit</Key><Position>1</Position><TextAlignment>Far</TextAlignme" +
                "nt></Column1><Column2 ID=\"approve_limit\"><Caption>approve_limit</Caption><DataMe" +
                "mber>approve_limit</DataMember><FormatString>c</FormatString><Key>approve_limit</" +
                "Key><Position>2</Position><TextAlignment>Far</TextAlignment></Column2><Column3 ID" +
                "=\"reject_limit\"><Caption>reject_limit</Caption><DataMember>reject_limit</DataMem" +
                "ber><FormatString>c</FormatString><Key>reject_limit</Key><Position>3</Position><T" +
                "extAlignment>Far</TextAlignment></Column3></Columns><GroupCondition ID=\"\" /><Key" +
                ">user_limit</Key></RootTable></GridEXLayoutData>";
            this.gridLimit.DesignTimeLayout = gridLimit_DesignTimeLayout;
            this.gridLimit.gridAttribute.allowAddNew = false;
            this.gridLimit.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsLimitName,
            this.gsLimitApprove,
            this.gsLimitReject,
            this.gsLimitAlert});
            this.gridLimit.Location = new System.Drawing.Point(4, 4);
            this.gridLimit.Name = "gridLimit";
            this.gridLimit.Size = new System.Drawing.Size(496, 192);
            this.gridLimit.TabIndex = 0;
            // 
            // tableLimit
            // 
            this.tableLimit.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10});
            this.tableLimit.TableName = "user_limit";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "name";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "approve_limit";
            this.dataColumn8.DataType = typeof(decimal);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "reject_limit";
            this.dataColumn9.DataType = typeof(decimal);
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "alert_limit";
            this.dataColumn10.DataType = typeof(decimal);
            // 
            // gsLimitName
            // 
            this.gsLimitName.editStyle = lib.ui.control.UIGridColumnEditStyle.ReadOnly;
            this.gsLimitName.headerText = "=Name";
            this.gsLimitName.key = "name";
            // 
            // gsLimitApprove
            // 
            this.gsLimitApprove.dataType = lib.info.DataType.number;
            this.gsLimitApprove.decimalPlaces = -1;
            this.gsLimitApprove.headerText = "=NeedApproveIfGreaterThan";
            this.gsLimitApprove.key = "approve_limit";
            this.gsLimitApprove.nullText = "=(Unlimited)";
            // 
            // gsLimitReject
            // 
            this.gsLimitReject.dataType = lib.info.DataType.number;
            this.gsLimitReject.decimalPlaces = -1;
            this.gsLimitReject.headerText = "=RejectIfGreaterThan";
            this.gsLimitReject.key = "reject_limit";
            this.gsLimitReject.nullText = "=(Unlimited)";
            // 
            // gsLimitAlert
            // 
            this.gsLimitAlert.dataType = lib.info.DataType.number;
            this.gsLimitAlert.decimalPlaces = -1;
            this.gsLimitAlert.headerText = "=AlertIfGreaterThan";
            this.gsLimitAlert.key = "alert_limit";
            this.gsLimitAlert.nullText = "=(Default)";
            // 
            // ViewUser
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelMTS,
            this.panelUserSummary,
            this.tabInfo});
            this.Name = "ViewUser";
            this.Size = new System.Drawing.Size(528, 624);
            ((System.ComponentModel.ISupportInitialize)(this.tableUsers)).EndInit();
            this.tabInfo.ResumeLayout(false);
            this.panelUserSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAEGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAE)).EndInit();
            this.pageCacc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tableInfo)).EndInit();
            this.uiTabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAEGroup)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAE)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCacc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableCacc)).EndInit();
            this.pageSetting.ResumeLayout(false);
            this.uiGroupBox4.ResumeLayout(false);
            this.panelMTS.ResumeLayout(false);
            this.pageLimit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void btnAddAEGroup_Click(object sender, System.EventArgs e)
		{
			// Picks AE groups into tableAEGroup, using ae_group_code as the key and copying code
			// and name.
			UIViewLookup.selectDataRow( this, "AE_GROUP", null, tableAEGroup, "ae_group_code", "ae_group_code, name" );			
		}

        /// <summary>
        /// Picks AEs into tableAE, keyed on ae_code and copying code and name, the same way the AE
        /// group picker works.
        /// </summary>
        private void btnAddAE_Click(object sender, System.EventArgs e)
        {
            UIViewLookup.selectDataRow(this, "AE", null, tableAE, "ae_code", "ae_code, name");
        }

		private void btnDelAEGroup_Click(object sender, System.EventArgs e)
		{
			// Acts on the rows selected in gridAEGroup, which is bound to tableAEGroup.
			this.gridAEGroup.deleteSelectedRows();
		}

		private void btnDeleteAE_Click(object sender, System.EventArgs e)
		{
			this.gridAE.deleteSelectedRows();			
		}

		private void gsClientAcc_LookupValueUpdated(object sender, lib.ui.events.LookupValueChangedEventArgs e)
		{
			// The grid edit is posted first so the selected row holds the new account code before
			// client_acc_id and name are copied from the lookup row.
			this.gridCacc.postData();
			Library.copyDataRow( e.selectedRow, gridCacc.getSelectedRow(), "client_acc_id, name", null );						
		}

		/// <summary>
		/// Runs on every change of the checkbox. Rows are cleared only when it becomes checked, but
		/// the enable state is updated in both directions.
		/// </summary>
		private void cbAccessCacc_CheckedChanged(object sender, System.EventArgs e)
		{
			if( cbAccessCacc.Checked )
			{
				// Checking all-account access clears every AE, AE group and client account row, so
				// the explicit lists cannot coexist with the flag. Unchecking does not bring the
				// deleted rows back.
				Library.deleteAllDataRow( tableAE );
				Library.deleteAllDataRow( tableAEGroup );
				Library.deleteAllDataRow( tableCacc );
			}
			// Every control tagged ACCESS_CACC is disabled while all-account access is on, which
			// keeps the lists from being refilled until it is turned off.
			Library.setControlsEnabled( this, "ACCESS_CACC", !cbAccessCacc.Checked );
		}

		private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			// reset user cache
			ICacheService service = (ICacheService)ObjectRepository.getServerService( MTSServiceNames.CacheService );
            // The server cache is keyed by the user code of the first tableUsers row; this runs
            // only after a successful save so other sessions reload the stored values.
            service.removeUserCache(tableUsers.Rows[0]["user_code"].ToString());          
			// The local client info is reset as well, in case the edited user is the one signed
			// in.
			MTSClientInfo.resetUserInfo();
		}

		private void btnAddLimit_Click(object sender, System.EventArgs e)
		{
			SqlParameterRow param = new SqlParameterRow();
			// Only limits of type User are offered; the lookup fills limit_code, name and
			// mandatory_limit into tableLimit, keyed on limit_code.
			param.addSqlReplaceParameter( "type_condition", "limit_type = 'User'" );
            UIViewLookup.selectDataRow(this, "ENABLED_TRADING_LIMIT", null, param, tableLimit, "limit_code", "limit_code, name, mandatory_limit");
		}

		private void btnDeleteLimit_Click(object sender, System.EventArgs e)
		{
			gridLimit.deleteSelectedRows();
		}

		/// <summary>
		/// Runs once the dataset has loaded. The name column has to be filled here because
		/// gridLimit shows it read-only and the lookup that adds limits fills it only for new rows.
		/// </summary>
		private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			foreach( DataRow row in tableLimit.Rows )
			{
				// Limit names are not taken from storage but built from the message key
				// TradingLimit plus the limit code, for example TradingLimit.X for code X.
				row[ "name" ] = ClientInfo.msg( "TradingLimit." + row[ "limit_code" ] );
			}
			// Accepting changes after filling names keeps these display-only edits from marking
			// the rows as modified.
			tableLimit.AcceptChanges();
		}

		public override void initializeUI()
		{
			base.initializeUI ();
			// The cancel-replace setting can be edited only when the current feature set allows
			// cancel-replace orders.
			lblAllowCancelReplace.Enabled = MTSClientInfo.CurrentFeature.AllowCancelReplaceOrder;
			txtAllowCancelReplace.Enabled = MTSClientInfo.CurrentFeature.AllowCancelReplaceOrder;
		}

        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
            // rowUser supplies the licence type and rowSetting supplies the all-account flag, both
            // taken as currently edited rather than as last saved.
            DataRow rowUser = currentEditingRow(tableUsers);
            DataRow rowSetting = currentEditingRow(tableInfo);
            // A null license_type becomes an empty string, so such a user skips the web check
            // entirely.
            string licenseType = rowUser["license_type"].ToString();

            // check license_type and account access
            if (licenseType == "WEB")
            {
                // A web-licensed user may not have all-account access, any AE group or any AE, and
                // at most one client account row. The limit is 1 rather than 0 because one dummy
                // account row is allowed, so two client accounts are rejected and one passes.
                if (rowSetting["access_all_cacc"].ToString() == "Y"
                      || tableAEGroup.Select().Length > 0
                      || tableAE.Select().Length > 0
                      || tableCacc.Select().Length > 1)           // 1 for dummy account
                {
                    // Throwing from the save-before handler is what stops the save; the user and
                    // setting rows stay as edited so the user can correct them.
                    throw new AppException("Error.TooManyClientAccForWebUser", "1");
                }
            }
        }
	}
}
