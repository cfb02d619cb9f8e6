using obmeno.control;
using lib.ui.appform;

namespace obmeno.ui
{

	public class ViewUserShortcutClientGroup : lib.ui.appform.UIControlFormView
	{
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UIButton btnAdd;
		private System.Data.DataTable tableShortcut;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private lib.ui.control.UILabel lblName;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle1;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle2;
		private lib.ui.control.UIGridColumnStyle uiGridColumnStyle3;
		private obmeno.control.TextBoxClientGroup txtClientGroup;
		private lib.ui.control.UITextBox txtShortcutKey;
		private lib.ui.control.UIButton btnDelete;
		private lib.ui.control.UIGrid gridData;
		private System.ComponentModel.IContainer components;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ViewUserShortcutClientGroup()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewUserShortcutClientGroup));
			this.gridData = new lib.ui.control.UIGrid();
			this.tableShortcut = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.uiGridColumnStyle1 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiGridColumnStyle2 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiGridColumnStyle3 = new lib.ui.control.UIGridColumnStyle(this.components);
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.txtClientGroup = new obmeno.control.TextBoxClientGroup();
			this.lblName = new lib.ui.control.UILabel();
			this.txtShortcutKey = new lib.ui.control.UITextBox();
			this.btnAdd = new lib.ui.control.UIButton();
			this.btnDelete = new lib.ui.control.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableShortcut)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableShortcut});
			// 
			// datasetControl
			// 
			this.datasetControl.clearAfterSave = false;
			this.datasetControl.controlKey = "SHORTCUT_CACC";
			this.datasetControl.displayMessageAfterSave = false;
			this.datasetControl.editStyle = lib.ui.appform.UIDataSetControlEditStyle.Grid;
			this.datasetControl.openWhenInit = true;
			this.datasetControl.DataSetOpenBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetOpenBefore);
			this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
			// 
			// tbNew
			// 
			this.tbNew.visible = false;
			// 
			// tbSave
			// 
			this.tbSave.visible = false;
			// 
			// tbDelete
			// 
			this.tbDelete.visible = false;
			// 
			// gridData
			// 
			this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridData.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridData.DataSource = this.tableShortcut;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.gridData.DesignTimeLayout = gridEXLayout1;
			this.gridData.gridAttribute.allowAddNew = false;
			this.gridData.gridAttribute.allowEdit = false;
			this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.FullRowSelect;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										  this.uiGridColumnStyle1,
																										  this.uiGridColumnStyle2,
																										  this.uiGridColumnStyle3});
			this.gridData.Location = new System.Drawing.Point(8, 64);
			this.gridData.Name = "gridData";
			this.gridData.Size = new System.Drawing.Size(560, 156);
			this.gridData.TabIndex = 1;
			this.gridData.RecordsDeleted += new System.EventHandler(this.gridData_RecordsDeleted);
			// 
			// tableShortcut
			// 
			this.tableShortcut.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn1,
																				 this.dataColumn2,
																				 this.dataColumn3});
			this.tableShortcut.TableName = "user_shortcut";
			// 
			// dataColumn1
			// 
			this.dataColumn1.Caption = "=ShortcutKey";
			this.dataColumn1.ColumnName = "shortcut_key";
			// 
			// dataColumn2
			// 
			this.dataColumn2.Caption = "=ClientAcc";
			this.dataColumn2.ColumnName = "shortcut_value";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "name";
			// 
			// uiGridColumnStyle1
			// 
			this.uiGridColumnStyle1.headerText = "=ShortcutKey";
			this.uiGridColumnStyle1.key = "shortcut_key";
			// 
			// uiGridColumnStyle2
			// 
			this.uiGridColumnStyle2.headerText = "=ClientGroup";
			this.uiGridColumnStyle2.key = "shortcut_value";
			// 
			// uiGridColumnStyle3
			// 
			this.uiGridColumnStyle3.headerText = "=Name";
			this.uiGridColumnStyle3.key = "name";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 8);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(100, 23);
			this.uiLabel1.TabIndex = 2;
			this.uiLabel1.Text = "=ShortcutKey";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 32);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(100, 23);
			this.uiLabel2.TabIndex = 3;
			this.uiLabel2.Text = "=ClientGroup";
			// 
			// txtClientGroup
			// 
			this.txtClientGroup.Callback = null;
			this.txtClientGroup.labelName = this.lblName;
			this.txtClientGroup.Location = new System.Drawing.Point(112, 32);
			this.txtClientGroup.Name = "txtClientGroup";
			this.txtClientGroup.Size = new System.Drawing.Size(96, 20);
			this.txtClientGroup.TabIndex = 4;
			// 
			// lblName
			// 
			this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblName.Location = new System.Drawing.Point(296, 32);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(272, 23);
			this.lblName.TabIndex = 7;
			this.lblName.Text = "";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtShortcutKey
			// 
			this.txtShortcutKey.bindingDataMember = "";
			this.txtShortcutKey.Location = new System.Drawing.Point(112, 8);
			this.txtShortcutKey.Name = "txtShortcutKey";
			this.txtShortcutKey.Size = new System.Drawing.Size(96, 20);
			this.txtShortcutKey.TabIndex = 5;
			// 
			// btnAdd
			// 
			this.btnAdd.imageSize = new System.Drawing.Size(24, 24);
			this.btnAdd.Location = new System.Drawing.Point(216, 32);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(72, 23);
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = "=Btn.Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.imageSize = new System.Drawing.Size(24, 24);
			this.btnDelete.Location = new System.Drawing.Point(8, 224);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(72, 28);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "=Btn.Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// ViewUserShortcutClientGroup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtShortcutKey);
			this.Controls.Add(this.txtClientGroup);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiLabel1);
			this.Controls.Add(this.gridData);
			this.Name = "ViewUserShortcutClientGroup";
			this.Size = new System.Drawing.Size(576, 264);
			this.Controls.SetChildIndex(this.gridData, 0);
			this.Controls.SetChildIndex(this.uiLabel1, 0);
			this.Controls.SetChildIndex(this.uiLabel2, 0);
			this.Controls.SetChildIndex(this.txtClientGroup, 0);
			this.Controls.SetChildIndex(this.txtShortcutKey, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableShortcut)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnAdd_Click(System.Object sender, System.EventArgs e)
		{
			System.Data.DataRow newRow = tableShortcut.NewRow();
			newRow["user_code"] = lib.info.ClientInfo.CurrentLogonUser;
			newRow["shortcut_type"] = "ClientGrp";
			newRow["shortcut_key"] = txtShortcutKey.Text;
			newRow["shortcut_value"] = txtClientGroup.clientGroupInfo["client_group_code"];
			newRow["name"] = txtClientGroup.clientGroupInfo["name"];

			tableShortcut.Rows.Add(newRow);

			this.txtShortcutKey.Text = null;
			this.txtClientGroup.clearText();

			
			this.datasetControl.saveDataSet();

			lib.util.ClientLib.setFocus(this, this.txtShortcutKey);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void datasetControl_DataSetOpenBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
		{
			e.parameterRow.addParameter("user_code", lib.info.ClientInfo.CurrentLogonUser);

			e.parameterRow.addParameter("shortcut_type", "ClientGrp");
		}

		/// <summary>
		/// remove cache user shortcut
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			obmeno.cache.ICacheService service = (obmeno.cache.ICacheService)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.CacheService);
			service.removeUserShortcutCache("ClientGrp");

			// reset client group
			obmeno.info.MTSClientInfo.resetClientGroupShortcut();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void gridData_RecordsDeleted(object sender, System.EventArgs e)
		{
			try
			{
				datasetControl.saveDataSet();
			}catch(System.Exception ex)
			{
				lib.util.ClientLib.errHandle(this, ex);
				dataSet.RejectChanges();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			this.gridData.deleteSelectedRows();
		}
	}
}
