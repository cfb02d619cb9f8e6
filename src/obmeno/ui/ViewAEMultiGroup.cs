/*
 * Builds an edit view whose key, name and status controls bind to the "ae" table, and whose grid
 * shows the rows of "ae_group_ae". Both tables are added to the inherited dataSet, and
 * datasetControl gets txtKey, through controlComponent1, as its key field. The two buttons add
 * rows to the grid's table from a lookup or remove the selected ones.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using lib.ui.control;
using lib.ui.appform;
using lib.client.util;
 
namespace obmeno.ui
{
	/// <summary>
	/// Edits one sales representative and their groups. The key control is txtKey, and the "AE"
	/// controlKey on datasetControl ties it to the ae tables.
	/// </summary>
	public class ViewAEMultiGroup : UIControlFormView
	{
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UICombo uiCombo1;
		private lib.ui.control.UITextBox uiTextBox2;
		/// <summary>
		/// Its CharacterCasing is set to Upper, so every ae_code typed here becomes upper case.
		/// </summary>
		private lib.ui.control.UITextBox txtKey;
		private System.Data.DataTable tableAE;
		private lib.ui.collection.ControlComponent controlComponent1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private lib.ui.control.UIGrid gridGroup;
		private lib.ui.control.UIButton btnAddGroup;
		private lib.ui.control.UIButton btnDeleteGroup;
		private System.Data.DataTable tableGroupAE;
		private lib.ui.control.UIGridColumnStyle gsCode;
		private lib.ui.control.UIGridColumnStyle gsName;
		private lib.ui.control.UIGroupBox uiGroupBox1;
		/// <summary>
		/// Holds controlComponent1, gsCode and gsName, which are built with it, so Dispose releases
		/// them with the view.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
 
		public ViewAEMultiGroup()
		{
			InitializeComponent();
		}
 
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components starts as null and is set only in InitializeComponent, hence the
				// check.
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
			Janus.Windows.GridEX.GridEXLayout uiCombo1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridGroup_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiCombo1 = new lib.ui.control.UICombo();
			this.tableAE = new System.Data.DataTable();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.txtKey = new lib.ui.control.UITextBox();
			this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
			this.gridGroup = new lib.ui.control.UIGrid();
			this.tableGroupAE = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.gsCode = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.btnAddGroup = new lib.ui.control.UIButton();
			this.btnDeleteGroup = new lib.ui.control.UIButton();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroupAE)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableAE,
																		 this.tableGroupAE});
			// 
			// datasetControl
			// 
			this.datasetControl.controlKey = "AE";
			this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
																									   this.controlComponent1});
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(8, 56);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(96, 23);
			this.uiLabel3.TabIndex = 13;
			this.uiLabel3.Text = "=Status";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 32);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(96, 23);
			this.uiLabel1.TabIndex = 12;
			this.uiLabel1.Text = "=Name";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 8);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(96, 23);
			this.uiLabel2.TabIndex = 11;
			this.uiLabel2.Text = "=AECode";
			// 
			// uiCombo1
			// 
			this.uiCombo1.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo1.bindingDataMember = "status";
			this.uiCombo1.bindingDataSource = this.tableAE;
			this.uiCombo1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><Group" +
				"ByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
				"GridEXLayoutData>";
			this.uiCombo1.DesignTimeLayout = uiCombo1_DesignTimeLayout;
			this.uiCombo1.DisplayMember = "";
			this.uiCombo1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo1.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.uiCombo1.Location = new System.Drawing.Point(112, 56);
			this.uiCombo1.lookupCondition = "AE_STATUS";
			this.uiCombo1.lookupKey = "SYS_LOOKUP";
			this.uiCombo1.Name = "uiCombo1";
			this.uiCombo1.Size = new System.Drawing.Size(176, 20);
			this.uiCombo1.TabIndex = 10;
			this.uiCombo1.ValueMember = "";
			// 
			// tableAE
			// 
			this.tableAE.TableName = "ae";
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "name";
			this.uiTextBox2.bindingDataSource = this.tableAE;
			this.uiTextBox2.Location = new System.Drawing.Point(112, 32);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.Size = new System.Drawing.Size(408, 20);
			this.uiTextBox2.TabIndex = 9;
			this.uiTextBox2.Text = "uiTextBox2";
			this.uiTextBox2.Value = "uiTextBox2";
			// 
			// txtKey
			// 
			this.txtKey.bindingDataMember = "ae_code";
			this.txtKey.bindingDataSource = this.tableAE;
			this.txtKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtKey.Location = new System.Drawing.Point(112, 8);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(88, 20);
			this.txtKey.TabIndex = 8;
			this.txtKey.Text = "";
			// 
			// controlComponent1
			// 
			this.controlComponent1.control = this.txtKey;
			// 
			// gridGroup
			// 
			this.gridGroup.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridGroup.DataSource = this.tableGroupAE;
			gridGroup_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>ae_group_ae</Caption><Columns Collection=""true""><Column0 ID=""ae_group_code""><Caption>ae_group_code</Caption><DataMember>ae_group_code</DataMember><Key>ae_group_code</Key><Position>0</Position><Width>110</Width></Column0><Column1 ID=""name""><Caption>name</Caption><DataMember>name</DataMember><Key>name</Key><Position>1</Position><Width>383</Width></Column1></Columns><GroupCondition ID="""" /><Key>ae_group_ae</Key></RootTable></GridEXLayoutData>";
			this.gridGroup.DesignTimeLayout = gridGroup_DesignTimeLayout;
			this.gridGroup.gridAttribute.allowAddNew = false;
			this.gridGroup.gridAttribute.allowEdit = false;
			this.gridGroup.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Row;
			this.gridGroup.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										  this.gsCode,
																										  this.gsName});
			this.gridGroup.Location = new System.Drawing.Point(8, 16);
			this.gridGroup.Name = "gridGroup";
			this.gridGroup.Size = new System.Drawing.Size(496, 136);
			this.gridGroup.TabIndex = 14;
			// 
			// tableGroupAE
			// 
			this.tableGroupAE.Columns.AddRange(new System.Data.DataColumn[] {
																				this.dataColumn1,
																				this.dataColumn2});
			this.tableGroupAE.TableName = "ae_group_ae";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "ae_group_code";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "name";
			// 
			// gsCode
			// 
			this.gsCode.headerText = "=AEGroupCode";
			this.gsCode.key = "ae_group_code";
			// 
			// gsName
			// 
			this.gsName.headerText = "=Name";
			this.gsName.key = "name";
			// 
			// btnAddGroup
			// 
			this.btnAddGroup.Location = new System.Drawing.Point(8, 160);
			this.btnAddGroup.Name = "btnAddGroup";
			this.btnAddGroup.Size = new System.Drawing.Size(96, 23);
			this.btnAddGroup.TabIndex = 16;
			this.btnAddGroup.Text = "=Btn.AddGroup";
			this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
			// 
			// btnDeleteGroup
			// 
			this.btnDeleteGroup.Location = new System.Drawing.Point(112, 160);
			this.btnDeleteGroup.Name = "btnDeleteGroup";
			this.btnDeleteGroup.Size = new System.Drawing.Size(96, 23);
			this.btnDeleteGroup.TabIndex = 17;
			this.btnDeleteGroup.Text = "=Btn.DeleteGroup";
			this.btnDeleteGroup.Click += new System.EventHandler(this.uiButton2_Click);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.btnDeleteGroup,
																					  this.btnAddGroup,
																					  this.gridGroup});
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 80);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(512, 192);
			this.uiGroupBox1.TabIndex = 18;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "=ViewAE.Msg1";
			// 
			// ViewAEMultiGroup
			// 
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.uiLabel3);
			this.Controls.Add(this.uiLabel1);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiCombo1);
			this.Controls.Add(this.uiTextBox2);
			this.Controls.Add(this.txtKey);
			this.Name = "ViewAE";
			this.Size = new System.Drawing.Size(528, 280);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroupAE)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// btnDeleteGroup is wired to this handler. It removes the selected rows only from
		/// tableGroupAE in memory.
		/// </summary>
		private void uiButton2_Click(object sender, System.EventArgs e){
			this.gridGroup.deleteSelectedRows();
		}


		private void btnAddGroup_Click(object sender, System.EventArgs e){
			// Picks rows from the AE_GROUP lookup into tableGroupAE. The copied columns
			// ae_group_code and name must match that table's columns and the grid's column keys.
			UIViewLookup.selectDataRow(this,"AE_GROUP",null,this.tableGroupAE,"ae_group_code","ae_group_code,name");
		}
	}
}
