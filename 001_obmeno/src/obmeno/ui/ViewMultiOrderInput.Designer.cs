namespace obmeno.ui
{
	public partial class ViewMultiOrderInput
	{
		#region Components
		private System.ComponentModel.IContainer components = null;
		#endregion
	}
}
