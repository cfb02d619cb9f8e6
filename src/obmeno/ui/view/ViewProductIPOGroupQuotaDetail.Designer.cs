namespace obmeno.ui.view
{
	// ======================================================================================================
	// ClassName	: ViewProductIPOGroupQuotaDetail (designer half)
	// Description	: The designer's container of the IPO group quota list.
	// ======================================================================================================
	public partial class ViewProductIPOGroupQuotaDetail
	{
		private System.ComponentModel.IContainer components = null;
	}
}
