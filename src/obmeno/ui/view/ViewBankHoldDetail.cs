/*
 * Detail view over UIDetailInputView that, when constructed, sets the data grid's accessibility
 * text and fixes the client size. SetShortsellVisible hides the Input and Delete buttons, and
 * Dispose frees the local container before the base class.
 */
namespace obmeno.ui.view
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using lib.lib;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewBankHoldDetail
	// Description	: View of the UIDetailInputView instance.
	// ======================================================================================================
	public class ViewBankHoldDetail : UIDetailInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewBankHoldDetail()
		{
			this.InitializeComponent();
		}

		// ----------------------------------------------------------------
		public void SetShortsellVisible()
		{
            // such kind of verification is not needed in HK
            btnInput.Visible = false;
            // Both buttons are only hidden here; nothing in this class shows them again, so a
            // caller cannot undo this through this view.
            btnDelete.Visible = false;
		}

		// ----------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		// ----------------------------------------------------------------
		private void InitializeComponent()
		{
			gridData.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__RestrictedStockBankHolding;
            // 
            // ViewBankHoldDetail
            // 
			this.ClientSize = new System.Drawing.Size(399, 351);
			this.Name = "ViewBankHoldDetail";

		}
	}
}
