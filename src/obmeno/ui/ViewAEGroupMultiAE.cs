/*
 * Edit form for one AE group: text boxes bound to table ae_group show its code and name, and a
 * grid over table ae_group_ae lists the member codes and names. Both tables sit in the inherited
 * dataSet. txtKey, wrapped by controlComponent1, is registered as the key field control under
 * control key AE_GROUP.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using lib.common;
using lib.data;
using lib.ui;
using lib.ui.control;
using lib.ui.collection;
using lib.ui.appform;
using lib.ui.skin;

namespace obmeno.ui
{
	/// <summary>
	/// Editable variant of ViewAEGroup. Members live in tableGroupAE ("ae_group_ae"), which buttons
	/// fill from a lookup or trim by selection. The grid forbids add and edit but not delete, so
	/// rows can only come in through the lookup.
	/// </summary>
	public class ViewAEGroupMultiAE : UIControlFormView
	{
		private UILabel uiLabel1;
		private UILabel uiLabel2;
		private UITextBox uiTextBox2;
		/// <summary>
		/// Bound to ae_group_code with upper character casing, so typed letters enter the key in
		/// upper case.
		/// </summary>
		private UITextBox txtKey;
		private ControlComponent controlComponent1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private UIGrid gridGroup;
		/// <summary>
		/// Its column names ae_code and name must match the grid layout's DataMember values and the
		/// fields the lookup copies.
		/// </summary>
		private DataTable tableGroupAE;
		private DataTable tableAEGroup;
		private UIButton btnAdd;
		private UIButton btnDelete;
		private UIGridColumnStyle gsAECode;
		private UIGridColumnStyle gsName;
		private UIGroupBox uiGroupBox1;
		/// <summary>
		/// Stays null until InitializeComponent runs, so Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ViewAEGroupMultiAE() : base()
		{
			// This call is required by the Windows.Forms designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridGroup_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.tableAEGroup = new System.Data.DataTable();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.txtKey = new lib.ui.control.UITextBox();
			this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
			this.gridGroup = new lib.ui.control.UIGrid();
			this.tableGroupAE = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.gsAECode = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.btnAdd = new lib.ui.control.UIButton();
			this.btnDelete = new lib.ui.control.UIButton();
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAEGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroupAE)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                                                                         this.tableAEGroup,
                                                                         this.tableGroupAE});
			// 
			// datasetControl
			// 
			this.datasetControl.controlKey = "AE_GROUP";
			this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
                                                                                                       this.controlComponent1});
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
			this.uiLabel2.Text = "=AEGroupCode";
			// 
			// tableAEGroup
			// 
			this.tableAEGroup.TableName = "ae_group";
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "name";
			this.uiTextBox2.bindingDataSource = this.tableAEGroup;
			this.uiTextBox2.Location = new System.Drawing.Point(112, 32);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.Size = new System.Drawing.Size(408, 20);
			this.uiTextBox2.TabIndex = 9;
			this.uiTextBox2.Text = "uiTextBox2";
			this.uiTextBox2.Value = "uiTextBox2";
			// 
			// txtKey
			// 
			this.txtKey.bindingDataMember = "ae_group_code";
			this.txtKey.bindingDataSource = this.tableAEGroup;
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
			gridGroup_Layout_0.LayoutString = @"<GridEXLayoutData><RootTable><Caption>ae_group_ae</Caption><Columns Collection=""true""><Column0 ID=""ae_code""><Caption>ae_code</Caption><DataMember>ae_code</DataMember><Key>ae_code</Key><Position>0</Position><Width>125</Width></Column0><Column1 ID=""name""><Caption>name</Caption><DataMember>name</DataMember><Key>name</Key><Position>1</Position><Width>367</Width></Column1></Columns><GroupCondition ID="""" /><Key>ae_group_ae</Key></RootTable></GridEXLayoutData>";
			this.gridGroup.DesignTimeLayout = gridGroup_Layout_0;
			this.gridGroup.gridAttribute.allowAddNew = false;
			this.gridGroup.gridAttribute.allowEdit = false;
			this.gridGroup.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.OneCell;
			this.gridGroup.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
                                                                                                          this.gsAECode,
                                                                                                          this.gsName});
			this.gridGroup.Location = new System.Drawing.Point(8, 16);
			this.gridGroup.Name = "gridGroup";
			this.gridGroup.Size = new System.Drawing.Size(496, 160);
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
			this.dataColumn1.Caption = "ae_code";
			this.dataColumn1.ColumnName = "ae_code";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "name";
			// 
			// gsAECode
			// 
			this.gsAECode.headerText = "=AECode";
			this.gsAECode.key = "ae_code";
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
			this.btnAdd.Size = new System.Drawing.Size(96, 23);
			this.btnAdd.TabIndex = 16;
			this.btnAdd.Text = "=Btn.AddAE";
			this.btnAdd.Click += new System.EventHandler(this.btnAddGroup_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(104, 184);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(96, 23);
			this.btnDelete.TabIndex = 17;
			this.btnDelete.Text = "=Btn.DeleteAE";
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
			this.uiGroupBox1.Text = "=ViewAEGroup.Msg1";
			// 
			// ViewAEGroup
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.uiGroupBox1,
                                                                          this.uiLabel1,
                                                                          this.uiLabel2,
                                                                          this.uiTextBox2,
                                                                          this.txtKey});
			this.Name = "ViewAEGroup";
			this.Size = new System.Drawing.Size(528, 280);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAEGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroupAE)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Removes the rows selected in the grid from tableGroupAE; with no selection, nothing is
		/// removed.
		/// </summary>
		private void uiButton2_Click(object sender, System.EventArgs e)
		{
			gridGroup.deleteSelectedRows();
		}

		/// <summary>
		/// Lookup "AE" runs with no parameters. Picked rows copy ae_code and name into
		/// tableGroupAE, with ae_code as the match field, so its column names must stay as they
		/// are.
		/// </summary>
		private void btnAddGroup_Click(object sender, System.EventArgs e)
		{
			// tableGroupAE is both the lookup's target and the grid's DataSource, so picked rows
			// appear in the grid without a refresh step here.
			UIViewLookup.selectDataRow(this, "AE", null, tableGroupAE, "ae_code", "ae_code,name");
		}
	}
}
