using lib.ui.control;

namespace obmeno.ui
{
	public partial class ViewBankSecAccountApproval
	{
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tsTodayTransaction;
		private System.Windows.Forms.ToolStripButton gsApprove;
		protected UICheckBox chkBack;
		protected UIButton btnMatching;
		private UITextBox taRemark;
	}
}
