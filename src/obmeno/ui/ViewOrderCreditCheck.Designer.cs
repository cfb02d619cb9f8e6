namespace obmeno.ui
{
	partial class ViewOrderCreditCheck
	{
		private System.ComponentModel.IContainer components = null;
		private lib.ui.control.UITextBox uiTextBox1;
		private lib.ui.control.UITextBox uiTextBox2;
		private lib.ui.control.UITextBox uiTextBox3;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UIButton uiButton1;
		private lib.ui.control.UIGrid gridResult;
	}
}
