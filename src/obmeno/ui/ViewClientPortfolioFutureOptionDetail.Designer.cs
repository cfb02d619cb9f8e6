namespace obmeno.ui
{
	partial class ViewClientPortfolioFutureOptionDetail
	{
		#region designer fields

		private lib.ui.control.UIButton btnExport;
		private Janus.Windows.GridEX.GridEX gridDetails;
		private lib.ui.control.UIPanel pnlButton;
		private lib.ui.control.UIButton btnPrint;
		private lib.ui.page.UIPageControl pagesData;
		private lib.ui.control.UIPanel pnlGrid;
		private System.Windows.Forms.Panel panel2;
		private lib.ui.control.UIButton btnDownload;
		private lib.ui.control.UIButton btnClose;
		private lib.ui.control.UIButton btnRefresh;

		#endregion
	}
}
