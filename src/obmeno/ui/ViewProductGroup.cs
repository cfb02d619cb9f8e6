/*
 * Edits one product group record, registered under the "PRO_GROUP" control key. The upper-cased
 * code box and the name box bind to the product_group table, while a read-only grid lists member
 * products from the product_group_product table. Both tables are added to the inherited dataSet,
 * and txtKey is the key-field control of the inherited datasetControl. The Add button opens a
 * PRODUCT lookup targeting the member table, and the Delete button removes the selected grid rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui;
using lib.ui.appform;

namespace obmeno.ui
{
	public class ViewProductGroup : lib.ui.appform.UIControlFormView
	{
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UILabel uiLabel2;

		private lib.ui.control.UITextBox uiTextBox2;
		/// <summary>
		/// Group key: input is forced to upper case, bound to product_group_code, and registered as
		/// the key field through controlComponent1.
		/// </summary>
		private lib.ui.control.UITextBox txtKey;
		private lib.ui.collection.ControlComponent controlComponent1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private lib.ui.control.UIGrid gridGroup;
		private lib.ui.control.UIButton btnAdd;
		private lib.ui.control.UIButton btnDelete;
		private lib.ui.control.UIGridColumnStyle gsName;
		private lib.ui.control.UIGroupBox uiGroupBox1;
		private System.Data.DataTable tableGroup;
		/// <summary>
		/// Designer defines only the product_code and name columns; the lookup in btnAddGroup_Click
		/// passes "product_id" and the column list "product_id,product_code,name" for this table.
		/// </summary>
		private System.Data.DataTable tableGroupMember;
		private lib.ui.control.UIGridColumnStyle gsCode;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewProductGroup()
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
			Janus.Windows.GridEX.GridEXLayout gridGroup_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.tableGroup = new System.Data.DataTable();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.txtKey = new lib.ui.control.UITextBox();
			this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
			this.gridGroup = new lib.ui.control.UIGrid();
			this.tableGroupMember = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.gsCode = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.btnAdd = new lib.ui.control.UIButton();
			this.btnDelete = new lib.ui.control.UIButton();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroupMember)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																																	this.tableGroup,
																																	this.tableGroupMember});
			// 
			// datasetControl
			// 
			this.datasetControl.controlKey = "PRO_GROUP";
			this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
																																														this.controlComponent1});
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 32);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.TabIndex = 12;
			this.uiLabel1.Text = "=Name";
			this.uiLabel1.Size = new System.Drawing.Size(120, 23);
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 8);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.TabIndex = 11;
			this.uiLabel2.Text = "=ProGroupCode";
			this.uiLabel2.Size = new System.Drawing.Size(120, 23);
			// 
			// tableGroup
			// 
			this.tableGroup.TableName = "product_group";
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "name";
			this.uiTextBox2.bindingDataSource = this.tableGroup;
			this.uiTextBox2.Location = new System.Drawing.Point(128, 32);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.Size = new System.Drawing.Size(392, 20);
			this.uiTextBox2.TabIndex = 9;
			this.uiTextBox2.Text = "uiTextBox2";
			this.uiTextBox2.Value = "uiTextBox2";
			// 
			// txtKey
			// 
			this.txtKey.bindingDataMember = "product_group_code";
			this.txtKey.bindingDataSource = this.tableGroup;
			this.txtKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtKey.Location = new System.Drawing.Point(128, 8);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(96, 20);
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
			this.gridGroup.DataSource = this.tableGroupMember;
			gridGroup_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>product_group_product</Caption><Columns C" +
				"ollection=\"true\"><Column0 ID=\"product_code\"><Caption>product_code</Caption><DataM" +
				"ember>product_code</DataMember><Key>product_code</Key><Position>0</Position><Wid" +
				"th>124</Width></Column0><Column1 ID=\"name\"><Caption>name</Caption><DataMember>na" +
				"me</DataMember><Key>name</Key><Position>1</Position><Width>346</Width></Column1>" +
				"</Columns><GroupCondition ID=\"\" /><Key>product_group_product</Key></RootTable></Gr" +
				"idEXLayoutData>";
			this.gridGroup.DesignTimeLayout = gridGroup_DesignTimeLayout;
			this.gridGroup.gridAttribute.allowAddNew = false;
			this.gridGroup.gridAttribute.allowEdit = false;
			this.gridGroup.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Cell;
			this.gridGroup.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																																																 this.gsCode,
																																																 this.gsName});
			this.gridGroup.Location = new System.Drawing.Point(8, 16);
			this.gridGroup.Name = "gridGroup";
			this.gridGroup.Size = new System.Drawing.Size(496, 160);
			this.gridGroup.TabIndex = 14;
			// 
			// tableGroupMember
			// 
			this.tableGroupMember.Columns.AddRange(new System.Data.DataColumn[] {
																																						this.dataColumn1,
																																						this.dataColumn2});
			this.tableGroupMember.TableName = "product_group_product";
			// 
			// dataColumn1
			// 
			this.dataColumn1.Caption = "product_code";
			this.dataColumn1.ColumnName = "product_code";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "name";
			// 
			// gsCode
			// 
			this.gsCode.headerText = "=ProductCode";
			this.gsCode.key = "product_code";
			// 
			// gsName
			// 
			this.gsName.headerText = "=Name";
			this.gsName.key = "name";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(8, 184);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 16;
			this.btnAdd.Text = "=Btn.Add";
			this.btnAdd.Size = new System.Drawing.Size(96, 23);
			this.btnAdd.Click += new System.EventHandler(this.btnAddGroup_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(104, 184);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 17;
			this.btnDelete.Text = "=Btn.Delete";
			this.btnDelete.Size = new System.Drawing.Size(96, 23);
			this.btnDelete.Click += new System.EventHandler(this.uiButton2_Click);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																																							this.btnDelete,
																																							this.gridGroup,
																																							this.btnAdd});
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 56);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(512, 216);
			this.uiGroupBox1.TabIndex = 18;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "=ViewProductGroup.Msg1";
			// 
			// ViewProductGroup
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																this.uiGroupBox1,
																																this.uiLabel1,
																																this.uiLabel2,
																																this.uiTextBox2,
																																this.txtKey});
			this.Name = "ViewProductGroup";
			this.Size = new System.Drawing.Size(528, 280);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroupMember)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Handler wired to btnDelete; it removes only the selected member rows and leaves the
		/// group record itself unchanged.
		/// </summary>
		private void uiButton2_Click(object sender, System.EventArgs e)
		{
			gridGroup.deleteSelectedRows();
		}

		/// <summary>
		/// Handler wired to btnAdd; it opens the PRODUCT lookup owned by this view, passing null as
		/// the third argument and tableGroupMember as the target table.
		/// </summary>
		private void btnAddGroup_Click(object sender, System.EventArgs e)
		{
			UIViewLookup.selectDataRow(this,"PRODUCT",null
				,tableGroupMember,"product_id"
				,"product_id,product_code,name");
		}
	}
}
