using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui;
using lib.ui.collection;
using lib.ui.report;
using lib.info;
using mts.util.info;
using lib.util;
using lib.data;
using System.Drawing;
using lib.info.command;
using obmeno.info;
using lib.service;
using mts.dap;
using lib.drawing;

namespace obmeno.ui
{
	public partial class ViewAccType : lib.ui.appform.UIControlFormView
	{
        #region
        private System.Data.DataTable tableLimit;
        private lib.ui.control.UIGrid gridLimit;
        private lib.ui.control.UIButton btnDeleteLimit;
        private lib.ui.control.UIButton btnAddLimit;
        private lib.ui.control.UIGroupBox uiGroupBox1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private lib.ui.control.UIGridColumnStyle gsName;
        private lib.ui.control.UIGridColumnStyle gsApproveLimit;
        private lib.ui.control.UIGridColumnStyle gsRejectLimit;
        private System.Data.DataTable tableAccType;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UINumericTextBox uiNumericTextBox1;
        private lib.ui.control.UITextBox uiTextBox1;
        private System.Data.DataColumn dataColumn4;
        private lib.ui.control.UINumericTextBox uiNumericTextBox2;
        private lib.ui.control.UILabel uiLabel2;
        private System.Data.DataColumn dataColumn5;
        private lib.ui.control.UIGridColumnStyle gsAlertLimit;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region
		public ViewAccType()
		{
			InitializeComponent();
            init();
		}
        void init()
        {
            this.tbSave.enabled = false;
            this.tbDelete.visible = false;
            this.tbNew.visible = false;
        }
		#endregion
        #region Component Designer generated code
		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout ViewAccType_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.tableLimit = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.gridLimit = new lib.ui.control.UIGrid();
            this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsApproveLimit = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsRejectLimit = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAlertLimit = new lib.ui.control.UIGridColumnStyle(this.components);
            this.btnDeleteLimit = new lib.ui.control.UIButton();
            this.btnAddLimit = new lib.ui.control.UIButton();
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.tableAccType = new System.Data.DataTable();
            this.dataColumn4 = new System.Data.DataColumn();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
            this.uiLabel2 = new lib.ui.control.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableAccType)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableAccType,
            this.tableLimit});
            // 
            // datasetControl
            // 
            this.datasetControl.controlKey = "ACC_TYPE";
            this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
            this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
            this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
            // 
            // tableLimit
            // 
            this.tableLimit.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn5});
            this.tableLimit.TableName = "acc_type_limit";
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
            // gridLimit
            // 
            this.gridLimit.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLimit.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridLimit.DataSource = this.tableLimit;
            ViewAccType_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>acc_type_limit</Caption><Columns Collection" +
                "=\"true\"><Column0 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><K" +
                "ey>name</Key><Position>0</Position><Width>176</Width></Column0><Column1 ID=\"aler" +
                "t_limit\"><Caption>alert_limit</Caption><DataMember>alert_limit</DataMember><Form" +
                "atString>c</FormatString><Key>alert_limit</Key><Position>1</Position><TextAlignm" +
                "ent>Far</TextAlignment><Width>120</Width></Column1><Column2 ID=\"approve_limit\"><" +
                "Caption>approve_limit</Caption><DataMember>approve_limit</DataMember><FormatStri" +
                "ng>c</FormatString><Key>approve_limit</Key><Position>2</Position><TextAlignment>" +
                "Far</TextAlignment><Width>120</Width></Column2><Column3 ID=\"reject_limit\"><Capti" +
                "on>reject_limit</Caption><DataMember>reject_limit</DataMember><FormatString>c</F" +
                "ormatString><Key>reject_limit</Key><Position>3</Position><TextAlignment>Far</Tex" +
                "tAlignment><Width>120</Width></Column3></Columns><GroupCondition ID=\"\" /><Key>ac" +
                "c_type_limit</Key></RootTable></GridEXLayoutData>";
            this.gridLimit.DesignTimeLayout = ViewAccType_Layout_0;
            this.gridLimit.gridAttribute.allowAddNew = false;
            this.gridLimit.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsName,
            this.gsApproveLimit,
            this.gsRejectLimit,
            this.gsAlertLimit});
            this.gridLimit.Location = new System.Drawing.Point(8, 16);
            this.gridLimit.Name = "gridLimit";
            this.gridLimit.Size = new System.Drawing.Size(560, 136);
            this.gridLimit.TabIndex = 13;
            // 
            // gsName
            // 
            this.gsName.editStyle = lib.ui.control.UIGridColumnEditStyle.Lookup_Search;
            this.gsName.headerText = "=Name";
            this.gsName.key = "name";
            // 
            // gsApproveLimit
            // 
            this.gsApproveLimit.dataType = lib.info.DataType.Int;
            this.gsApproveLimit.decimalPlaces = -1;
            this.gsApproveLimit.headerText = "=NeedApproveIfGreaterThan";
            this.gsApproveLimit.key = "approve_limit";
            this.gsApproveLimit.nullText = "=(Unlimited)";
            // 
            // gsRejectLimit
            // 
            this.gsRejectLimit.dataType = lib.info.DataType.Int;
            this.gsRejectLimit.decimalPlaces = -1;
            this.gsRejectLimit.headerText = "=RejectIfGreaterThan";
            this.gsRejectLimit.key = "reject_limit";
            this.gsRejectLimit.nullText = "=(Unlimited)";
            // 
            // gsAlertLimit
            // 
            this.gsAlertLimit.dataType = lib.info.DataType.Int;
            this.gsAlertLimit.decimalPlaces = -1;
            this.gsAlertLimit.headerText = "=AlertIfGreaterThan";
            this.gsAlertLimit.key = "alert_limit";
            this.gsAlertLimit.nullText = "=(Unlimited)";
            // 
            // btnDeleteLimit
            // 
            this.btnDeleteLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteLimit.imageSize = new System.Drawing.Size(24, 24);
            this.btnDeleteLimit.Location = new System.Drawing.Point(88, 156);
            this.btnDeleteLimit.Name = "btnDeleteLimit";
            this.btnDeleteLimit.Size = new System.Drawing.Size(75, 28);
            this.btnDeleteLimit.TabIndex = 17;
            this.btnDeleteLimit.Text = "=Btn.Delete";
            this.btnDeleteLimit.Click += new System.EventHandler(this.btnDeleteLimit_Click);
            // 
            // btnAddLimit
            // 
            this.btnAddLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddLimit.imageSize = new System.Drawing.Size(24, 24);
            this.btnAddLimit.Location = new System.Drawing.Point(8, 156);
            this.btnAddLimit.Name = "btnAddLimit";
            this.btnAddLimit.Size = new System.Drawing.Size(75, 28);
            this.btnAddLimit.TabIndex = 16;
            this.btnAddLimit.Text = "=Btn.Add";
            this.btnAddLimit.Click += new System.EventHandler(this.btnAddLimit_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnDeleteLimit,
            this.btnAddLimit,
            this.gridLimit});
            this.uiGroupBox1.Location = new System.Drawing.Point(8, 96);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(576, 192);
            this.uiGroupBox1.TabIndex = 18;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "=TradingLimit";
            // 
            // tableAccType
            // 
            this.tableAccType.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4});
            this.tableAccType.TableName = "acc_type";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "name";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(16, 16);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(196, 23);
            this.uiLabel1.TabIndex = 20;
            this.uiLabel1.Text = "=AccType";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(16, 44);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(196, 23);
            this.uiLabel3.TabIndex = 22;
            this.uiLabel3.Text = "=MarginCreditRatio";
            // 
            // uiNumericTextBox1
            // 
            this.uiNumericTextBox1.bindingDataMember = "margin_ratio";
            this.uiNumericTextBox1.bindingDataSource = this.tableAccType;
            this.uiNumericTextBox1.Location = new System.Drawing.Point(216, 44);
            this.uiNumericTextBox1.Name = "uiNumericTextBox1";
            this.uiNumericTextBox1.Size = new System.Drawing.Size(56, 20);
            this.uiNumericTextBox1.TabIndex = 23;
            this.uiNumericTextBox1.Text = "0.00";
            this.uiNumericTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox1.WordWrap = false;
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox1.bindingDataMember = "name";
            this.uiTextBox1.bindingDataSource = this.tableAccType;
            this.uiTextBox1.Location = new System.Drawing.Point(216, 20);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ReadOnly = true;
            this.uiTextBox1.Size = new System.Drawing.Size(360, 20);
            this.uiTextBox1.TabIndex = 24;
            this.uiTextBox1.Text = "uiTextBox1";
            this.uiTextBox1.Value = "uiTextBox1";
            // 
            // uiNumericTextBox2
            // 
            this.uiNumericTextBox2.bindingDataMember = "cash_ratio";
            this.uiNumericTextBox2.bindingDataSource = this.tableAccType;
            this.uiNumericTextBox2.Location = new System.Drawing.Point(216, 68);
            this.uiNumericTextBox2.Name = "uiNumericTextBox2";
            this.uiNumericTextBox2.Size = new System.Drawing.Size(56, 20);
            this.uiNumericTextBox2.TabIndex = 26;
            this.uiNumericTextBox2.Text = "0.00";
            this.uiNumericTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox2.WordWrap = false;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(16, 68);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(196, 23);
            this.uiLabel2.TabIndex = 25;
            this.uiLabel2.Text = "=CashCreditRatio";
            // 
            // ViewAccType
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiNumericTextBox2,
            this.uiLabel2,
            this.uiTextBox1,
            this.uiNumericTextBox1,
            this.uiLabel3,
            this.uiLabel1,
            this.uiGroupBox1});
            this.Name = "ViewAccType";
            this.Size = new System.Drawing.Size(592, 296);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tableAccType)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        #endregion
        #region Event

        private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            System.Data.DataRow row = this.currentEditingRow(this.tableAccType);
            row["name"] = ClientInfo.msg("Lookup.CACC_TYPE." + row["acc_type"]);
            foreach (System.Data.DataRow rowLimit in this.tableLimit.Rows)
            {
                rowLimit["name"] = ClientInfo.msg("TradingLimit." + rowLimit["limit_code"]);
            }
            this.tableLimit.AcceptChanges();
            this.tbSave.enabled = true;
        }
        private void btnAddLimit_Click(object sender, EventArgs e)
        {
            SqlParameterRow sqlPara = new SqlParameterRow();
            sqlPara.addSqlReplaceParameter("type_condition", "limit_type = 'ClientAcc'");
            lib.ui.appform.UIViewLookup.selectDataRow(this, "ENABLED_TRADING_LIMIT", null, sqlPara,
                this.tableLimit, "limit_code", "limit_code, name, mandatory_limit");
        }
        private void btnDeleteLimit_Click(object sender, EventArgs e)
        {
            this.gridLimit.deleteSelectedRows();
        }
        private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            obmeno.cache.ICacheService cache = (obmeno.cache.ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
            string acc_type = this.currentEditingRow(this.tableAccType)["acc_type"].ToString();
            cache.removeAccTypeCache(acc_type);
            MTSClientInfo.resetAccTypeCache();
        }
        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            this.tbSave.enabled = false;
        }


        #endregion
	}
}
