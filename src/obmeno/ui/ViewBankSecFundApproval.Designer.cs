using lib.ui.control;

namespace obmeno.ui
{
	public partial class ViewBankSecFundApproval
	{
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tsTodayTransaction;
		private System.Windows.Forms.ToolStripButton gsApprove;
		protected UICheckBox chkBack;
		protected UIButton btnMatching;
		protected UIButton btnReject;
		private UITextBox taRemark;
		private UIGrid gridData;
	}
}
