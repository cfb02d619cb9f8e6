/*
 * Lists the authorized persons of a client account and opens ViewClientAccAuthPersonDetailInput
 * for a single row, with the auth id box linked to the AUTHORIZED_PERSON reference set on auth_id.
 * InitializeComponent hooks LoadingRow, so each row whose read_only_ind is true loads as
 * non-editable.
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
	// ClassName	: ViewClientAccAuthPersonDetail
	// Description	: View of the UIDetailInputView instance.
	// ======================================================================================================
	public class ViewClientAccAuthPersonDetail : UIDetailInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewClientAccAuthPersonDetail()
		{
			this.InitializeComponent();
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
		protected override UIDetailDataRowInputView createInputView()
		{
			ViewClientAccAuthPersonDetailInput tviewInput = new ViewClientAccAuthPersonDetailInput();

          // The auth id is editable at creation time, and its read-only state is reset on every
          // row change.
          tviewInput.txtAuthID.ReadOnly   = false;
	      // Auth id values are looked up in AUTHORIZED_PERSON by the auth_id column.
	      tviewInput.txtAuthID.SetReferenceDataSet("AUTHORIZED_PERSON", "auth_id");


			// The input window title is this view's title with " - Input" appended.
			tviewInput.Text				= this.Text + " - Input";

			return(tviewInput);
		}

		// ----------------------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			gridData.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__ClientAccountAuthorizedPerson;
            // 
            // ViewClientAccAuthPersonDetail
            // 
			this.ClientSize = new System.Drawing.Size(430, 277);
			this.Name = "ViewClientAccAuthPersonDetail";

			gridData.LoadingRow += new RowLoadEventHandler(gridData_LoadingRow);
		}

		// ----------------------------------------------------------------
		private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
		{
			// The flag's text must be "True" or "False". A true flag makes the whole row
			// non-editable.
			if (bool.Parse(e.Row.Cells["read_only_ind"].Value.ToString()))
			{
				e.Row.EditType	= EditType.NoEdit;
			}
		}


		// ----------------------------------------------------------------
		public void retrieveData(string a_cacc_id)
		{
		}
	}
}
