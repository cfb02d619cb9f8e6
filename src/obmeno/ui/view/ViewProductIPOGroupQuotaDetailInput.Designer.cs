namespace obmeno.ui.view
{
	using System.Data;
	using System.Windows.Forms;
	using lib.info;

	// ======================================================================================================
	// ClassName	: ViewProductIPOGroupQuotaDetailInput (designer half)
	// Description	: The AE group combo of the IPO group quota input and the AE groups it lists
	//				  (AEGROUP, NAME_1).
	// ======================================================================================================
	public partial class ViewProductIPOGroupQuotaDetailInput
	{
		private System.ComponentModel.IContainer components = null;
		private ComboBox cmbAEGroups;
		private DataTable _aeGroups;

		private void initializeControls()
		{
			this.components = new System.ComponentModel.Container();
			this._aeGroups = ClientInfo.CurrentDBEngine.retrieveTable("ViewProductIPOGroupQuotaDetailInput.AEGroups", null);
			this.cmbAEGroups = new ComboBox();
			this.cmbAEGroups.Name = "cmbAEGroups";
			this.cmbAEGroups.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAEGroups.Location = new System.Drawing.Point(12, 12);
			this.cmbAEGroups.Size = new System.Drawing.Size(200, 21);
			this.cmbAEGroups.Layout += new LayoutEventHandler(this.cmbAEGroups_Layout);
			this.Controls.Add(this.cmbAEGroups);
		}
	}
}
