namespace obmeno.ui.client
{
	partial class ViewClientAccCopyNewAccWELREVIA
	{
		public lib.ui.control.UILabel lblMsg;
		public lib.ui.control.UILabel lblAE;
		public lib.ui.control.UITextBox txtAE;
		public lib.ui.control.UILabel lblHandledBy;
		public lib.ui.control.UITextBox txtHandledBy;
		public lib.ui.control.UIButton btnOK;
		public lib.ui.control.UIButton btnCancel;
	}
}
