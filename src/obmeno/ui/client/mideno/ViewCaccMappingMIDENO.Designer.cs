using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;

namespace obmeno.ui.client.mideno
{
	/// <summary>
	/// The controls of the account mapping screen: the account id over the grid of its mappings (gridSrc),
	/// and the screen's handlers of its data set and grid.
	/// </summary>
	public partial class ViewCaccMappingMIDENO
	{
		#region controls (created in initializeControls)
		private FlowLayoutPanel panelAccount;
		internal UITextBox txtCacc_Acc_Id;
		internal UIGrid gridSrc;
		#endregion

		private void initializeControls()
		{
			this.panelAccount = new FlowLayoutPanel();
			this.txtCacc_Acc_Id = new UITextBox();
			this.gridSrc = new UIGrid();
			this.panelAccount.Dock = DockStyle.Top;
			this.panelAccount.AutoSize = true;
			this.txtCacc_Acc_Id.Name = "txtCacc_Acc_Id";
			this.txtCacc_Acc_Id.Width = 120;
			this.panelAccount.Controls.Add(new Label() { Text = "Account", AutoSize = true });
			this.panelAccount.Controls.Add(this.txtCacc_Acc_Id);
			// the mappings are the control set CACC_MAPPING, keyed by the account id typed in the box
			this.datasetControl.controlKey = "CACC_MAPPING";
			this.txtCacc_Acc_Id.bindingDataMember = mts.component.Data.FIELD_ACC_ID;
			this.txtCacc_Acc_Id.bindingDataSource = this.datasetControl.DataTable;
			this.datasetControl.keyFieldControls.Add(new lib.ui.collection.ControlComponent() { control = this.txtCacc_Acc_Id });
			this.gridSrc.Name = "gridSrc";
			this.gridSrc.gridAttribute.allowEdit = true;
			this.gridSrc.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.SingleCell;
			this.gridSrc.Dock = DockStyle.Fill;
			this.Controls.Add(this.gridSrc);
			this.Controls.Add(this.panelAccount);
			this.gridSrc.BringToFront();
			this.Size = new System.Drawing.Size(460, 260);
			this.datasetControl.DataSetOpenAfter += new UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
			this.datasetControl.DataSetSaveBefore += new UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
			this.datasetControl.DataSetSaveAfter += new UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
			this.datasetControl.DataSetDeleteAfter += new UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetDeleteAfter);
			this.gridSrc.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridSrc_EditingCell);
		}
	}
}
