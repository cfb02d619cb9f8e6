/*
 * Edits one approval level: code, name and an approve-all flag bound to tableLevel, plus its
 * trading limits in tableLimit. The dataset control loads both tables, keyed by the code box.
 * After loading, each limit row's display name is filled in. Limits are added through a lookup and
 * removed from the grid. Ticking approve-all clears every limit and disables the limit controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using lib.data;
using lib.info;
using lib.ui.collection;
using lib.util;

namespace obmeno.ui
{
	public class ViewApprovalLevel : UIControlFormView
	{
		private lib.ui.control.UITextBox uiTextBox2;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UITextBox uiTextBox1;
		private lib.ui.control.UIGroupBox uiGroupBox1;
		private lib.ui.control.UIButton btnDeleteLimit;
		private lib.ui.control.UIButton btnAddLimit;
		private lib.ui.control.UIGrid gridLimit;
		private System.Data.DataTable tableLevel;
		private System.Data.DataTable tableLimit;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private lib.ui.collection.ControlComponent controlComponent1;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle1;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle2;
		private lib.ui.control.UICheckBox cbApproveAll;
		private System.Data.DataColumn dataColumn3;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle3;
		private System.ComponentModel.IContainer components = null;

		public ViewApprovalLevel()
		{
			InitializeComponent();
		}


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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridLimit_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.tableLevel = new System.Data.DataTable();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiTextBox1 = new lib.ui.control.UITextBox();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.btnDeleteLimit = new lib.ui.control.UIButton();
			this.btnAddLimit = new lib.ui.control.UIButton();
			this.gridLimit = new lib.ui.control.UIGrid();
			this.tableLimit = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.uiGridColumnStyle1 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiGridColumnStyle2 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiGridColumnStyle3 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.cbApproveAll = new lib.ui.control.UICheckBox();
			this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLevel)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLimit)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableLevel,
																		 this.tableLimit});
			// 
			// datasetControl
			// 
			this.datasetControl.controlKey = "APPROVAL_LEVEL";
			this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
																									   this.controlComponent1});
			this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "name";
			this.uiTextBox2.bindingDataSource = this.tableLevel;
			this.uiTextBox2.Location = new System.Drawing.Point(120, 32);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.Size = new System.Drawing.Size(376, 22);
			this.uiTextBox2.TabIndex = 10;
			this.uiTextBox2.Text = "uiTextBox2";
			this.uiTextBox2.Value = "uiTextBox2";
			// 
			// tableLevel
			// 
			this.tableLevel.TableName = "approval_level";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(16, 32);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.TabIndex = 9;
			this.uiLabel2.Text = "=Name";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(16, 8);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.TabIndex = 8;
			this.uiLabel1.Text = "=Code";
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.bindingDataMember = "approval_level";
			this.uiTextBox1.bindingDataSource = this.tableLevel;
			this.uiTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.uiTextBox1.Location = new System.Drawing.Point(120, 8);
			this.uiTextBox1.Name = "uiTextBox1";
			this.uiTextBox1.Size = new System.Drawing.Size(136, 22);
			this.uiTextBox1.TabIndex = 7;
			this.uiTextBox1.Text = "UITEXTBOX1";
			this.uiTextBox1.Value = "uiTextBox1";
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.btnDeleteLimit,
																					  this.btnAddLimit,
																					  this.gridLimit,
																					  this.cbApproveAll});
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 56);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(488, 232);
			this.uiGroupBox1.TabIndex = 19;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "=ViewApprovalLevel.ApproveTradingLimit";
			// 
			// btnDeleteLimit
			// 
			this.btnDeleteLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteLimit.imageSize = new System.Drawing.Size(24, 24);
			this.btnDeleteLimit.Location = new System.Drawing.Point(96, 196);
			this.btnDeleteLimit.Name = "btnDeleteLimit";
			this.btnDeleteLimit.Size = new System.Drawing.Size(75, 28);
			this.btnDeleteLimit.TabIndex = 17;
			this.btnDeleteLimit.Tag = "APPROVEL_ALL";
			this.btnDeleteLimit.Text = "=Btn.Delete";
			this.btnDeleteLimit.Click += new System.EventHandler(this.btnDeleteLimit_Click);
			// 
			// btnAddLimit
			// 
			this.btnAddLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddLimit.imageSize = new System.Drawing.Size(24, 24);
			this.btnAddLimit.Location = new System.Drawing.Point(16, 196);
			this.btnAddLimit.Name = "btnAddLimit";
			this.btnAddLimit.Size = new System.Drawing.Size(75, 28);
			this.btnAddLimit.TabIndex = 16;
			this.btnAddLimit.Tag = "APPROVEL_ALL";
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
			gridLimit_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>approval_level_limit</Caption><Columns Coll" +
				"ection=\"true\"><Column0 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><Key>name</Key><Position>0</Position><Width>237</Width></Column0><Column1 ID=\"max_exposure\"><Caption>max_exposure</Caption><DataMember>max_exposure</DataMember><FormatString>c</FormatString><Key>max_exposure</Key><Position>1</Position><TextAlignment>Far</TextAlignment></Column1><Column2 ID=\"max_daily_exposure\"><Caption>max_daily_exposure</Caption><DataMember>max_daily_exposure</DataMember><FormatString>c</FormatString><Key>max_daily_exposure</Key><Position>2</Position><TextAlignment>Far</TextAlignment></Column2></Columns><GroupCondition ID=\"\" /><Key>approval_level_limit</Key></RootTable></GridEXLayoutData>";
			this.gridLimit.DesignTimeLayout = gridLimit_DesignTimeLayout;
			this.gridLimit.gridAttribute.allowAddNew = false;
			this.gridLimit.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										  this.uiGridColumnStyle1,
																										  this.uiGridColumnStyle2,
																										  this.uiGridColumnStyle3});
			this.gridLimit.Location = new System.Drawing.Point(16, 32);
			this.gridLimit.Name = "gridLimit";
			this.gridLimit.Size = new System.Drawing.Size(460, 160);
			this.gridLimit.TabIndex = 13;
			this.gridLimit.Tag = "APPROVEL_ALL";
			// 
			// tableLimit
			// 
			this.tableLimit.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn1,
																			  this.dataColumn2,
																			  this.dataColumn3});
			this.tableLimit.TableName = "approval_level_limit";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "name";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "max_exposure";
			this.dataColumn2.DataType = typeof(decimal);
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "max_daily_exposure";
			this.dataColumn3.DataType = typeof(decimal);
			// 
			// uiGridColumnStyle1
			// 
			this.uiGridColumnStyle1.headerText = "=Name";
			this.uiGridColumnStyle1.key = "name";
			// 
			// uiGridColumnStyle2
			// 
			this.uiGridColumnStyle2.dataType = lib.info.DataType.Numeric;
			this.uiGridColumnStyle2.headerText = "=MaxExposure";
			this.uiGridColumnStyle2.key = "max_exposure";
			this.uiGridColumnStyle2.nullText = "=(Unlimited)";
			// 
			// uiGridColumnStyle3
			// 
			this.uiGridColumnStyle3.dataType = lib.info.DataType.Numeric;
			this.uiGridColumnStyle3.headerText = "=MaxDailyExposure";
			this.uiGridColumnStyle3.key = "max_daily_exposure";
			this.uiGridColumnStyle3.nullText = "=(Unlimited)";
			// 
			// cbApproveAll
			// 
			this.cbApproveAll.bindingDataMember = "approve_all";
			this.cbApproveAll.bindingDataSource = this.tableLevel;
			this.cbApproveAll.dataType = lib.info.DataType.strv;
			this.cbApproveAll.Location = new System.Drawing.Point(16, 12);
			this.cbApproveAll.Name = "cbApproveAll";
			this.cbApproveAll.Size = new System.Drawing.Size(456, 24);
			this.cbApproveAll.TabIndex = 18;
			this.cbApproveAll.Text = "=ViewApprovalLevel.ApproveAll";
			this.cbApproveAll.CheckedChanged += new System.EventHandler(this.cbApproveAll_CheckedChanged);
			// 
			// controlComponent1
			// 
			this.controlComponent1.control = this.uiTextBox1;
			// 
			// ViewApprovalLevel
			// 
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.uiTextBox2);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiLabel1);
			this.Controls.Add(this.uiTextBox1);
			this.Name = "ViewApprovalLevel";
			this.Size = new System.Drawing.Size(512, 296);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLevel)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLimit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion





		private void btnAddLimit_Click(object sender, System.EventArgs e){
			SqlParameterRow param=new SqlParameterRow();
			// Replaces the type condition with an always-true expression, so limit types are not
			// narrowed.
			param.addSqlReplaceParameter("type_condition"," 1=1 ");
			UIViewLookup.selectDataRow(this,"ENABLED_TRADING_LIMIT",null,param,tableLimit,"limit_code","limit_code, name");
		}

		private void btnDeleteLimit_Click(object sender, System.EventArgs e){
			gridLimit.deleteSelectedRows();
		}

		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e){
			foreach (System.Data.DataRow row in tableLimit.Rows){
				// The name comes from the message catalogue entry "TradingLimit." plus the limit
				// code.
				row["name"]=ClientInfo.msg("TradingLimit."+row["limit_code"]);
			}
			// Marks the filled-in names as unchanged, so loading alone leaves no pending edits.
			tableLimit.AcceptChanges();
		}

		private void cbApproveAll_CheckedChanged(object sender, System.EventArgs e){
			if (cbApproveAll.Checked){
				// Select() returns an array, so rows can be deleted while looping over it.
				foreach (DataRow r in tableLimit.Select()){
					r.Delete();
				}
			}
			// Unticking re-enables the controls but does not bring back the deleted rows.
			Library.setControlsEnabled(this, "APPROVEL_ALL", !cbApproveAll.Checked);

		
		}
	
	}
}
