namespace obmeno.ui
{
	partial class ViewOrderJournalFunctions
	{
		#region controls (created in InitializeComponent)
		private lib.ui.control.UIButton btnExit;
		private lib.ui.control.UIButton btnCancelOrder;
		private lib.ui.control.UIButton btnUpdateOrder;
		private lib.ui.control.UIButton btnEnqOrder;
		private lib.ui.control.UIButton btnAckOrder;
		private lib.ui.control.UIButton btnOrderAlloc;
		private System.Windows.Forms.Panel panelButton;
		private System.Windows.Forms.Label lblOrderStatus;
		private System.Windows.Forms.Label lblOrderState;
		private System.Windows.Forms.TextBox txtOrderStatus;
		private System.Windows.Forms.TextBox txtOrderState;
		private System.Windows.Forms.Label lbl_OrderRefId;
		private System.Windows.Forms.ComboBox cmbOrderRefId;
		private System.Windows.Forms.Label lbl_CancelRefNumber;
		private System.Windows.Forms.TextBox txtCancelRefNumber;
		#endregion
	}
}
