/*
 * Withdrawal approval view that adds nothing to ViewCashMoveWithdrawApprovalWELREVIA, so all of
 * its grid set-up and handlers are inherited.
 */
namespace obmeno.ui.client
{
	public class ViewCashMoveWithdrawAppViewerWELREVIA : ViewCashMoveWithdrawApprovalWELREVIA
	{
		public ViewCashMoveWithdrawAppViewerWELREVIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
	}
}
