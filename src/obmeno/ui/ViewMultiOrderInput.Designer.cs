namespace obmeno.ui
{
	public partial class ViewMultiOrderInput
	{
		#region Components
		private System.ComponentModel.IContainer components = null;
		private lib.ui.control.UIButton btnSave;
		private lib.ui.control.UIButton btSendAll;
		private lib.ui.control.UIButton btnClear;
		#endregion
	}
}
