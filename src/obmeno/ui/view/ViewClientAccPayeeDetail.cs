/*
 * Lists a client account's payees in a detail grid. InitializeComponent sets the accessibility
 * text and the size, and hooks LoadingRow, which makes each row whose read_only_ind is true
 * non-editable as it loads. initializeUI does nothing here.
 */
namespace obmeno.ui.view
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewClientAccPayeeDetail
	// Description	: View of the UIDetailInputView instance.
	// ======================================================================================================
	public class ViewClientAccPayeeDetail : UIDetailInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewClientAccPayeeDetail()
		{
			// All setup, including the row-loading hook, happens in InitializeComponent.
			this.InitializeComponent();
		}

		// ----------------------------------------------------------------
		public override void initializeUI()
		{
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
			gridData.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__ClientAccountPayee;
            // 
            // ViewClientAccPayeeDetail
            // 
			this.ClientSize = new System.Drawing.Size(430, 388);
			this.Name = "ViewClientAccPayeeDetail";

			gridData.LoadingRow += new RowLoadEventHandler(gridData_LoadingRow);
		}

		// ----------------------------------------------------------------
		private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
		{
			// Rows flagged read-only cannot be edited. A flag that is not "True" or "False" makes
			// bool.Parse throw.
			if (bool.Parse(e.Row.Cells["read_only_ind"].Value.ToString()))
			{
				// A false flag leaves the row with the edit type the grid gave it.
				e.Row.EditType	= EditType.NoEdit;
			}
		}
	}
}
