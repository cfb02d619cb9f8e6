namespace obmeno.ui
{
	public partial class ViewCashMoveSCN
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	}
}
