using lib.ui.control;

namespace obmeno.ui
{
	public partial class ViewBankSecAccountApproval
	{
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tsTodayTransaction;
		private System.Windows.Forms.ToolStripButton gsApprove;
		protected System.Windows.Forms.ToolStripButton gsStart;
		protected System.Windows.Forms.ToolStripButton gsAmend;
		protected System.Windows.Forms.ToolStripButton gtPreview;
		protected System.Windows.Forms.ToolStripButton tbExportVoucher;
		protected UIButton btnReject;
		private UIGrid gridData;
		protected UICheckBox chkBack;
		protected UIButton btnMatching;
		private UITextBox taRemark;
	}
}
