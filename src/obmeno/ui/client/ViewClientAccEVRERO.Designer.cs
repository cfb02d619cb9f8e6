namespace obmeno.ui.client
{
	partial class ViewClientAccEVRERO
	{
		private lib.ui.appform.UIDataSetControl dataSetClientAcc;
		private System.Windows.Forms.TabPage pageEVRERO;
		private lib.ui.control.UICheckBox uiCheckBoxEVRERO1;
		private lib.ui.control.UICheckBox uiCheckBoxEVRERO2;
	}
}
