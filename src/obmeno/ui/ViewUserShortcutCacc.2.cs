/*
 * Lets the logged-on user keep shortcut keys that map to client accounts, and jump from one of
 * them to the order input screen. The open-before handler makes the dataset control load only the
 * current user's ClientAcc rows. Adding or deleting a row saves at once, and each save clears the
 * server shortcut cache and resets the local one. Double-clicking a row sends its account to order
 * input for the user's default exchange.
 */
namespace obmeno.ui {
	using System;
	using obmeno.info;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;
	using lib.message;
	using lib.common;
	using lib.client;
	using lib.info;
	using lib.util;
	using lib.ui.view;
	using lib.ui.appform;
	using lib.ui.control;
	using lib.service;
	using lib.data;
	using mts.exchangeclient;
	using obmeno.ui.control;
	using obmeno.control;
	using obmeno.cache;
	using mts.symbol;


	public class ViewUserShortcutCacc : lib.ui.appform.UIControlFormView {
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
		private obmeno.control.TextBoxClient txtCacc;
		private lib.ui.control.UITextBox txtShortcutKey;
		private lib.ui.control.UIButton btnDelete;
		private lib.ui.control.UIGrid gridData;
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Used on double-click to bring up the order input form for the chosen exchange.
		/// </summary>
		private OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();

		public ViewUserShortcutCacc() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewUserShortcutCacc));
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
			this.txtCacc = new obmeno.control.TextBoxClient();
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
			this.datasetControl.editStyle = lib.ui.appform.UIDataSetControlEditStyle.NoNewAndDelete;
			this.datasetControl.openWhenInit = true;
			this.datasetControl.DataSetOpenBefore += new UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetOpenBefore);
			this.datasetControl.DataSetSaveAfter += new UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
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
			this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.gridData.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridData.DataSource = this.tableShortcut;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.gridData.DesignTimeLayout = gridEXLayout1;
			this.gridData.gridAttribute.allowAddNew = false;
			this.gridData.gridAttribute.allowEdit = false;
			this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.SelectOnly;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										  this.uiGridColumnStyle1,
																										  this.uiGridColumnStyle2,
																										  this.uiGridColumnStyle3});
			this.gridData.Location = new System.Drawing.Point(8, 64);
			this.gridData.Name = "gridData";
			this.gridData.Size = new System.Drawing.Size(560, 156);
			this.gridData.TabIndex = 1;
			this.gridData.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridData_RowClick);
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
			this.tableShortcut.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn1,
				this.dataColumn2,
				this.dataColumn3});
			this.tableShortcut.TableName = "user_shortcut";
			this.gridData.RecordsDeleted += new System.EventHandler(this.gridData_RecordsDeleted);
			// 
			// uiGridColumnStyle1
			// 
			this.uiGridColumnStyle1.headerText = "=ShortcutKey";
			this.uiGridColumnStyle1.key = "shortcut_key";
			// 
			// uiGridColumnStyle2
			// 
			this.uiGridColumnStyle2.headerText = "=ClientAcc";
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
			this.uiLabel2.Text = "=ClientAcc";
			// 
			// txtCacc
			// 
			this.txtCacc.labelName = this.lblName;
			this.txtCacc.Location = new System.Drawing.Point(112, 32);
			this.txtCacc.Name = "txtCacc";
			this.txtCacc.Size = new System.Drawing.Size(96, 22);
			this.txtCacc.TabIndex = 4;
			// 
			// lblName
			// 
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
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
			this.txtShortcutKey.Size = new System.Drawing.Size(96, 22);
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
			// ViewUserShortcutCacc
			// 
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtShortcutKey);
			this.Controls.Add(this.txtCacc);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiLabel1);
			this.Controls.Add(this.gridData);
			this.Name = "ViewUserShortcutCacc";
			this.Size = new System.Drawing.Size(576, 264);
			this.Controls.SetChildIndex(this.gridData, 0);
			this.Controls.SetChildIndex(this.uiLabel1, 0);
			this.Controls.SetChildIndex(this.uiLabel2, 0);
			this.Controls.SetChildIndex(this.txtCacc, 0);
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

		/// <summary>
		/// Builds the row from the typed key and the account looked up by txtCacc, setting
		/// user_code and shortcut_type to match the open filter. It then clears the inputs and
		/// saves at once, since the toolbar Save button is hidden.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e) {
			System.Data.DataRow draft = this.tableShortcut.NewRow();
			draft["user_code"] = ClientInfo.CurrentLogonUser;
			draft["shortcut_type"] = "ClientAcc";
			draft["shortcut_key"] = this.txtShortcutKey.Text;
			draft["shortcut_value"] = this.txtCacc.clientInfo["client_acc_code"];
			draft["name"] = this.txtCacc.clientInfo["name"];
			this.tableShortcut.Rows.Add(draft);
			this.txtShortcutKey.Text = null;
			this.txtCacc.clearText();
			this.datasetControl.saveDataSet();
			ClientLib.setFocus(this, this.txtShortcutKey);
		}

		/// <summary>
		/// Runs before each open and adds the filter parameters, so only the current user's
		/// ClientAcc shortcuts are loaded.
		/// </summary>
		private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e) {
			e.parameterRow.addParameter("user_code", ClientInfo.CurrentLogonUser);
			e.parameterRow.addParameter("shortcut_type", "ClientAcc");
		}

		/// <summary>
		/// After every save, the server cache for ClientAcc shortcuts is removed and the client
		/// copy is reset, so lookups see keys that were added or deleted.
		/// </summary>
		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e) {
			ICacheService cacheService = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
			cacheService.removeUserShortcutCache("ClientAcc");
			// fresh client info cache
			MTSClientInfo.resetCaccShortcut();
		}

		/// <summary>
		/// Grid deletions are saved immediately; on failure the error is shown and all pending
		/// dataset changes are rejected, which brings the deleted rows back.
		/// </summary>
		private void gridData_RecordsDeleted(object sender, System.EventArgs e) {
			try {
				this.datasetControl.saveDataSet();
			} catch (Exception ex) {
				ClientLib.errHandle(this, ex);
				this.dataSet.RejectChanges();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e) {
			this.gridData.deleteSelectedRows();
		}

		private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Clicks > 1) { // double click
				System.Data.DataRow row = this.gridData.getSelectedRow();
				if (row != null) {
					this.fillDataToOrderInputScreen(row["shortcut_value"].ToString());	
				}
			}
		}

		private void fillDataToOrderInputScreen(string a_client_acc_id) {
			string exchange_code = obmeno.info.MTSClientInfo.getUserDefaultExchangeCode();
			// With no default exchange set for the user, VELTEVEL is used.
			if (Library.isEmpty(exchange_code)) {
				exchange_code = "VELTEVEL";
			}
			int result = obmeno.info.MTSClientInfo.fillDataToOrderInputScreen(this, this.formGroupCode, a_client_acc_id, null, null, exchange_code, null, decimal.MinValue, -1, null, false);
			// A form is opened through the factory and given the account directly only when the
			// helper returns 0. DoEvents processes pending messages before focus is set.
			if (result == 0) {
				ViewOrderInput orderInputForm = this.orderInputViewFactory.showOrderInputForm(exchange_code);
				orderInputForm.setValue(null, exchange_code, null, a_client_acc_id, null, decimal.MinValue,-1,null,null,null, DateTime.MinValue);
				Application.DoEvents();
				orderInputForm.setFocus();
			}

		}
	}
}
