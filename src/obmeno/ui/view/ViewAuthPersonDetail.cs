/*
 * Shows authorized person rows in a detail grid and opens ViewAuthPersonDetailInput to edit one
 * row. Rows whose read_only_ind is true load as non-editable. On each format pass the auth id and
 * the authorize indicator get display text, while the cell values stay as they are. Delete is
 * shown only on ATPHK, and garteToClearing hides Add, Delete and two context menu items. On ATPHK
 * a successful base delete becomes a soft delete that end-dates each selected row.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using System.Data;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewAuthPersonDetail
	// Description	: View of the UIDetailInputView instance.
	// ======================================================================================================
	public partial class ViewAuthPersonDetail : UIDetailInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewAuthPersonDetail()
		{
			// InitializeComponent sets the visibility of Delete from the platform first, so the
			// clearing check below can still hide it afterwards.
			this.InitializeComponent();
			
			if (globalData.garteToClearing()) {
                this.btnAdd.Visible = false;
                this.btnDelete.Visible = false;
				// Menu items 2 and 4 are hidden together with Add and Delete under HK clearing.
				// These indexes depend on the order of the menu.
				this.contextMenu1.MenuItems[2].Visible = false;
				this.contextMenu1.MenuItems[4].Visible = false;
			}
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
			this.initializeControls();
		    gridData.LoadingRow += new RowLoadEventHandler(gridData_LoadingRow);
		    gridData.FormattingRow += new RowLoadEventHandler(gridData_FormattingRow);
			this.components = new System.ComponentModel.Container();
			gridData.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__AuthorizedPerson;
            // 
            // ViewAuthPersonDetail
            // 
			this.ClientSize = new System.Drawing.Size(430, 388);
			this.Name = "ViewAuthPersonDetail";

		  btnDelete.Visible = (Global.platform_cfg == Global.PLATFORM_CFG_ATPHK);
		}

		// ----------------------------------------------------------------
		protected override UIDetailDataRowInputView createInputView()
		{
			ViewAuthPersonDetailInput tviewInput = new ViewAuthPersonDetailInput();

			// The input window title is built from this view's title, so a view titled "Persons"
			// opens "Persons - Input".
			tviewInput.Text				= this.Text + " - Input";

			return(tviewInput);
		}
		
		// ----------------------------------------------------------------
		private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
		{
		    // The flag is read through its text, so it must be "True" or "False" in any case; when
		    // it is false the row keeps the grid's edit type.
		    if (bool.Parse(e.Row.Cells["read_only_ind"].Value.ToString()))
		    {
		            e.Row.EditType	= EditType.NoEdit;
		    }
		}

        private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // The display maps AC to ACCOUNT and turns authorize_all_ind into All or Some; the data
            // keeps its values.
            e.Row.Cells["auth_id"].Text = e.Row.Cells["auth_id"].Value.ToString() == "AC" ? "ACCOUNT" : e.Row.Cells["auth_id"].Value.ToString();
            e.Row.Cells["authorize_ind"].Text = bool.Parse(e.Row.Cells["authorize_all_ind"].Value.ToString()) ? "All" : "Some";
        }

        // ----------------------------------------------------------------
        protected override void btnDelete_Click(object sender, EventArgs e) 
		{
		  // The base delete runs first, and only afterwards does the ATPHK branch read returnCode
		  // to choose between the soft delete and the error message.
		  base.btnDelete_Click(sender,e);
		  // On ATPHK a delete is soft: each selected row is struck through, end-dated to today,
		  // and marked as changed, not removed.
		  if( Global.platform_cfg == Global.PLATFORM_CFG_ATPHK )
          {
			if (API.OK == returnCode)
			{
                // Each selected index is used three times, for the linker change, the grid row
                // style and the row of getChkTable, so all three must address the same row order.
                int[] rows = this.gridData.linker.getSelectedViewRows();
          
				for(int i=0;i<rows.Length;i++)
             {
			    // The row is given an update action and not a delete action, so it is saved with
			    // the changed values set below.
			    this.gridData.linker.applyChanges(rows[i], UIGrid.NEWLINK_ACTION_UPDATE);
              // An existing row style is reused so that its other formatting is kept, and a new
              // style is created only when the row has none.
              GridEXFormatStyle style = this.gridData.GetRow(rows[i]).RowStyle ?? new GridEXFormatStyle();
              style.FontStrikeout = TriState.True;
              this.gridData.GetRow(rows[i]).RowStyle    = style;
              
              DataRow dataRow = this.gridData.linker.getChkTable().Rows[rows[i]];
              // The first two characters of the system date are dropped for the stored date
              // fields.
              dataRow["effect_to_date"] = API.systemDate.Substring(2);
              dataRow["updated_date"] = API.systemDate.Substring(2);
              dataRow["updated_time"] = API.systemTime;
              // newrec=N and mark=datachanged flag the row as an existing record whose fields have
              // changed.
              API.setDataRowValues(dataRow, "newrec=N","mark=datachanged");
             }
  
			}else
			{
				// The error is shown only on ATPHK, when the base delete did not return API.OK.
				this.showErrorMessage(globalData.getStringResource("MSGERR201081"));
			}
  	     }
	}
  }
}
