namespace obmeno.ui
{
	public partial class ViewOrderInputVELTEVELPreIPO
	{
		#region Components
		private System.ComponentModel.IContainer components = null;
		#endregion
	}
}
