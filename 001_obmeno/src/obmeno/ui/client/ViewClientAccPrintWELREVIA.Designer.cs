namespace obmeno.ui.client
{
	partial class ViewClientAccPrintWELREVIA
	{
		public lib.ui.control.UIButton btnSelectAll;
		public lib.ui.control.UIButton btnDeselectAll;
		public lib.ui.control.UIButton btnPreview;
		public lib.ui.control.UIButton btnPrint;
		public lib.ui.control.UIButton btnExit;
	}
}
