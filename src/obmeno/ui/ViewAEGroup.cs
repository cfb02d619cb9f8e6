/*
 * Edits an ae_group record through two bound text boxes (the code box forces uppercase) and lists
 * rows of a second table, ae, in a grid where adding, deleting and editing are switched off. Both
 * tables are added to the inherited dataSet, and the code box is registered as the key field of
 * datasetControl under the key AE_GROUP.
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
	public class ViewAEGroup : UIControlFormView
	{
		private UILabel uiLabel1;
		private UILabel uiLabel2;
		private UITextBox uiTextBox2;
		private UITextBox txtKey;
		private ControlComponent controlComponent1;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private UIGrid gridGroup;
		private DataTable tableAEGroup;
		private UIGridColumnStyle gsAECode;
		private UIGridColumnStyle gsName;
		private UIGroupBox uiGroupBox1;
		private DataTable tableAE;
		/// <summary>
		/// Owns the key component and the grid column styles created in InitializeComponent, so
		/// disposing it releases them.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ViewAEGroup() : base()
		{
			// This call is required by the Windows.Forms designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not from a finalizer.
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
			this.tableAE = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.gsAECode = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAEGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAE)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                                                                         this.tableAEGroup,
                                                                         this.tableAE});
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
			this.uiLabel1.Size = new System.Drawing.Size(108, 23);
			this.uiLabel1.TabIndex = 12;
			this.uiLabel1.Text = "=Name";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 8);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(108, 23);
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
			this.uiTextBox2.Location = new System.Drawing.Point(120, 32);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.Size = new System.Drawing.Size(400, 20);
			this.uiTextBox2.TabIndex = 9;
			this.uiTextBox2.Text = "uiTextBox2";
			this.uiTextBox2.Value = "uiTextBox2";
			// 
			// txtKey
			// 
			this.txtKey.bindingDataMember = "ae_group_code";
			this.txtKey.bindingDataSource = this.tableAEGroup;
			this.txtKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtKey.Location = new System.Drawing.Point(120, 8);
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
			this.gridGroup.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.gridGroup.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridGroup.DataSource = this.tableAE;
			gridGroup_Layout_0.LayoutString = @"<GridEXLayoutData><RootTable><Caption>ae</Caption><Columns Collection=""true""><Column0 ID=""ae_code""><Caption>ae_code</Caption><DataMember>ae_code</DataMember><Key>ae_code</Key><Position>0</Position><Width>133</Width></Column0><Column1 ID=""name""><Caption>name</Caption><DataMember>name</DataMember><Key>name</Key><Position>1</Position><Width>347</Width></Column1></Columns><GroupCondition ID="""" /><Key>ae</Key></RootTable></GridEXLayoutData>";
			this.gridGroup.DesignTimeLayout = gridGroup_Layout_0;
			this.gridGroup.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridGroup.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.gridGroup.gridAttribute.allowAddNew = false;
			this.gridGroup.gridAttribute.allowDelete = false;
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
			// tableAE
			// 
			this.tableAE.Columns.AddRange(new System.Data.DataColumn[] {
                                                                           this.dataColumn1,
                                                                           this.dataColumn2});
			this.tableAE.TableName = "ae";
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
			// uiGroupBox1
			// 
			this.uiGroupBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.gridGroup});
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 56);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(512, 184);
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
			this.Size = new System.Drawing.Size(528, 248);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAEGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableAE)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
