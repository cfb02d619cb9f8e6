/*
 * Lists a site's PNS devices with their availability and lets the user switch one device between
 * ready and not ready. The refresh task runs when the UI initializes and after each button click,
 * and it reloads rows for the current session's site into the bound table. Both buttons read the
 * selected row's pns_device_id, ask for confirmation, then call the server's PNS controller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using lib.info;
using lib.data;
using lib.service;
using lib.exception;
using lib.util;

using lib.ui.control;
using lib.ui.form;
using lib.ui.report;

using obmeno.info;
using obmeno.client;
using obmeno.service;
using obmeno.veltevel.pns;

namespace obmeno.ui.veltevel.pns
{
	/// <summary>
	/// The "view" that allows ops to enable / disable PNS notifications of a QUARITIX
	/// </summary>
	public class ViewPNSConfig : UIFunctionFormView {

		private UIButton btnSetReady;
		private UIButton btnSetNotReady;
		private UIGrid gridData;
		private DataSet dataSet;
		private DataTable tableData;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private UIGridColumnStyle gsDeviceId;
		private UIGridColumnStyle gsAvail;
		private UITaskAction tbRefresh;

        private System.ComponentModel.IContainer components;

        public ViewPNSConfig() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		public override void initializeUI(){
			base.initializeUI ();

			this.performTask (this.tbRefresh);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.gridData = new lib.ui.control.UIGrid();
            this.tableData = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.gsDeviceId = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAvail = new lib.ui.control.UIGridColumnStyle(this.components);
            this.btnSetReady = new lib.ui.control.UIButton();
            this.btnSetNotReady = new lib.ui.control.UIButton();
            this.dataSet = new System.Data.DataSet();
            this.tbRefresh = new lib.ui.form.UITaskAction(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // customTaskActions
            // 
            this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.tbRefresh});
            // 
            // gridData
            // 
            this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridData.DataSource = this.tableData;
            gridLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>data</Caption><Columns Collection=\"true\"><Column0 ID=\"pns_device_id\"><Caption>pns_device_id</Caption><DataMember>pns_device_id</DataMember><Key>pns_device_id</Key><Position>0</Position><Width>203</Width></Column0><Column1 ID=\"pns_investor_acc\"><Caption>pns_investor_acc</Caption><DataMember>pns_investor_acc</DataMember><Key>pns_investor_acc</Key><Position>1</Position><Visible>False</Visible></Column1><Column2 ID=\"available\"><Caption>available</Caption><DataMember>available</DataMember><Key>available</Key><Position>2</Position><Width>41</Width></Column2></Columns><GroupCondition ID=\"\" /><Key>data</Key></RootTable></GridEXLayoutData>";
            this.gridData.DesignTimeLayout = gridLayout;
            this.gridData.gridAttribute.allowAddNew = false;
            this.gridData.gridAttribute.allowDelete = false;
            this.gridData.gridAttribute.allowEdit = false;
            this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.CellSelect;
            this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsDeviceId,
            this.gsAvail});
            this.gridData.Location = new System.Drawing.Point(8, 8);
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(384, 216);
            this.gridData.TabIndex = 1;
            // 
            // tableData
            // 
            this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.tableData.TableName = "data";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "pns_device_id";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "pns_investor_acc";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "available";
            // 
            // gsDeviceId
            // 
            this.gsDeviceId.headerText = "QUARITIX";
            this.gsDeviceId.key = "pns_device_id";
            // 
            // gsAvail
            // 
            this.gsAvail.editStyle = lib.ui.control.UIGridColumnEditStyle.SelectList;
            this.gsAvail.headerText = "Ready?";
            this.gsAvail.key = "available";
            // 
            // btnSetReady
            // 
            this.btnSetReady.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetReady.ForeColor = System.Drawing.Color.Green;
            this.btnSetReady.imageSize = new System.Drawing.Size(24, 24);
            this.btnSetReady.Location = new System.Drawing.Point(8, 232);
            this.btnSetReady.Name = "btnSetReady";
            this.btnSetReady.Size = new System.Drawing.Size(192, 32);
            this.btnSetReady.TabIndex = 2;
            this.btnSetReady.Text = "=ViewPNSConfig.Btn.SetReady";
            this.btnSetReady.Click += new System.EventHandler(this.btnSetReady_Click);
            // 
            // btnSetNotReady
            // 
            this.btnSetNotReady.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetNotReady.ForeColor = System.Drawing.Color.Red;
            this.btnSetNotReady.imageSize = new System.Drawing.Size(24, 24);
            this.btnSetNotReady.Location = new System.Drawing.Point(208, 232);
            this.btnSetNotReady.Name = "btnSetNotReady";
            this.btnSetNotReady.Size = new System.Drawing.Size(184, 32);
            this.btnSetNotReady.TabIndex = 3;
            this.btnSetNotReady.Text = "=ViewPNSConfig.Btn.SetNotReady";
            this.btnSetNotReady.Click += new System.EventHandler(this.btnSetNotReady_Click);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableData});
            // 
            // tbRefresh
            // 
            this.tbRefresh.imageName = "search.ico";
            this.tbRefresh.toolTipText = "=Btn.Refresh";
            this.tbRefresh.ActionPerformed += new System.EventHandler(this.tbRefresh_ActionPerformed);
            // 
            // ViewPNSConfig
            // 
            this.Controls.Add(this.btnSetNotReady);
            this.Controls.Add(this.btnSetReady);
            this.Controls.Add(this.gridData);
            this.Name = "ViewPNSConfig";
            this.Size = new System.Drawing.Size(400, 280);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Throws AppException with key Error.NoRecordFound when no grid row is selected, which
		/// stops a click handler before the confirmation or the refresh.
		/// </summary>
		private DataRow getSelectedDevice(){
			DataRow dr = this.gridData.getSelectedRow ();

			if (dr == null){
				throw new AppException("Error.NoRecordFound");
			}

			return dr;
		}

		private void btnSetReady_Click(object sender, System.EventArgs e) {
			string deviceId = this.getSelectedDevice ()["pns_device_id"].ToString ();

			// The confirmation text comes from a message key, with the device id passed as its
			// only argument.
			if (ClientLib.showConfirm(this,
					ClientInfo.msg ("ViewPNSConfig.SetReady", new string[]{deviceId}),
					MessageBoxButtons.YesNo) == DialogResult.Yes){
				IPNSController ctr = (IPNSController)ObjectRepository.getServerService (OBMENOServiceNames.PNSController);
				ctr.setDeviceReady (deviceId, true);

				ClientLib.showMessage (this, ClientInfo.msg ("Msg.Completed", new string[0]));
			}

			// Refresh runs whether the user answered Yes or No, so the grid shows the server's
			// current state either way.
			this.performTask (this.tbRefresh);
		}

		private void btnSetNotReady_Click(object sender, System.EventArgs e) {
			string deviceId = this.getSelectedDevice ()["pns_device_id"].ToString ();

			if (ClientLib.showConfirm(this,
					ClientInfo.msg ("ViewPNSConfig.SetNotReady", new string[]{deviceId}),
					MessageBoxButtons.YesNo) == DialogResult.Yes){
				IPNSController ctr = (IPNSController)ObjectRepository.getServerService (OBMENOServiceNames.PNSController);
				// Same flow as the ready handler, except that false marks the device not ready.
				ctr.setDeviceReady (deviceId, false);

				ClientLib.showMessage (this, ClientInfo.msg ("Msg.Completed", new string[0]));
			}

			this.performTask (this.tbRefresh);
		}

		private void tbRefresh_ActionPerformed(object sender, System.EventArgs e) {
			ParameterRow pr = new ParameterRow ();
			// Only devices of the logged-in session's site are requested.
			pr.addParameter ("site_id", AppInfo.CurrentSecuritySession.site_id);

			DataTable table = ClientInfo.CurrentDBEngine.retrieveTable ("ViewPNSConfig.Get", pr);
			// Clear empties every table in the DataSet before the renamed result is merged into
			// tableData, so devices removed on the server disappear from the grid.
			this.dataSet.Clear ();
			table.TableName = this.tableData.TableName;
			this.dataSet.Merge (table);
		}
	}

}
