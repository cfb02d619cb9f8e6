namespace obmeno.ui.view
{
	public partial class ViewPPSDOTransactionUpdate
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	}
}
