namespace obmeno.ui.client
{
	partial class ViewClientAccCopyOnlineRegWELREVIA
	{
		public lib.ui.control.UILabel lblMsg;
		public lib.ui.control.UILabel lblRegNo;
		public lib.ui.control.UITextBox txtRegNo;
		public lib.ui.control.UIButton btnPreview;
		public lib.ui.control.UIButton btnOK;
		public lib.ui.control.UIButton btnCancel;
	}
}
