using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.ui
{
	/// <summary>
	/// The BCAN screen's master fields over its detail tabs: the BCAN code (its key), the account and the
	/// client's name, bound to the master table bcan of the data set CLIENT_ACC_BCAN, and the broker box;
	/// the record grid (uiGridExRecordDescribe) lists the BCANs read.
	/// </summary>
	public partial class ViewClientAccBCAN
	{
		#region controls (created in initializeControls)
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel panelMaster;
		protected UITextBox txtBCANCode;
		protected UITextBox txtCaccId;
		protected UITextBox txtBroker;
		protected UITextBox txtName;
		private UIGridEx uiGridExRecordDescribe;
		#endregion

		private void initializeControls()
		{
			this.components = new System.ComponentModel.Container();
			this.panelMaster = new TableLayoutPanel();
			this.txtBCANCode = new UITextBox();
			this.txtCaccId = new UITextBox();
			this.txtBroker = new UITextBox();
			this.txtName = new UITextBox();
			this.uiGridExRecordDescribe = new UIGridEx();
			this.panelMaster.ColumnCount = 4;
			this.panelMaster.AutoSize = true;
			this.panelMaster.Dock = DockStyle.Top;
			this.txtBCANCode.Name = "txtBCANCode";
			this.txtCaccId.Name = "txtCaccId";
			this.txtBroker.Name = "txtBroker";
			this.txtName.Name = "txtName";
			this.txtName.Width = 220;
			this.panelMaster.Controls.Add(new Label() { Text = "BCAN", AutoSize = true });
			this.panelMaster.Controls.Add(this.txtBCANCode);
			this.panelMaster.Controls.Add(new Label() { Text = "Client Account", AutoSize = true });
			this.panelMaster.Controls.Add(this.txtCaccId);
			this.panelMaster.Controls.Add(new Label() { Text = "Broker", AutoSize = true });
			this.panelMaster.Controls.Add(this.txtBroker);
			this.panelMaster.Controls.Add(new Label() { Text = "Name", AutoSize = true });
			this.panelMaster.Controls.Add(this.txtName);
			this.uiGridExRecordDescribe.Name = "uiGridExRecordDescribe";
			this.uiGridExRecordDescribe.Dock = DockStyle.Fill;
			this.uiGridExRecordDescribe.ReadOnly = true;
			this.Controls.Add(this.uiGridExRecordDescribe);
			this.Controls.Add(this.panelMaster);
			this.uiGridExRecordDescribe.BringToFront();
			this.datasetControl.controlKey = "CLIENT_ACC_BCAN";
			lib.ui.collection.ControlComponent l_key = new lib.ui.collection.ControlComponent();
			l_key.control = this.txtBCANCode;
			l_key.isSearchControl = true;
			l_key.searchColumn = "bcan_code";
			this.datasetControl.keyFieldControls.Add(l_key);
			this.txtBCANCode.DataBindings.Add("Text", this.dataSet, "bcan.bcan_code");
			this.txtCaccId.DataBindings.Add("Text", this.dataSet, "bcan.client_acc_id");
			this.txtName.DataBindings.Add("Text", this.dataSet, "bcan.name");
			this.uiGridExRecordDescribe.DataSource = this.dataSet.Tables["bcan"];
			this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
		}
	}
}
