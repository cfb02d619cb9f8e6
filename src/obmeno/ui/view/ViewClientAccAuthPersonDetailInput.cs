/*
 * Edits one authorized person row of a client account. On each row change the auth id becomes
 * read-only for existing rows, and the reference list is reattached when replace allows it. Each
 * OK first shows the common OK message and cancels the save unless it is acknowledged. Outside
 * ATPHK, btnOK_Click runs the save: it confirms, runs the constraint and BeforeOK checks, and
 * commits the grid. It then marks as deletes the workspace's queued rows still in the table and
 * applies again. btnBrowse_Click fills auth_id from a modal code dialog.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using System.Data;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewClientAccAuthPersonDetailInput
	// Description	: View of the Input Box for UIDetailDataRowInputView instance.
	// ======================================================================================================
	public partial class ViewClientAccAuthPersonDetailInput : UIDetailDataRowInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewClientAccAuthPersonDetailInput()
		{
			this.InitializeComponent();
			// The key lock runs on every row change, before any BeforeOK check of a later save.
			this.DataRowChanged	+= new EventHandler(this.ViewClientAuthPersonDetailInput_ProtectKeyFields);
			this.BeforeOK		+= new System.EventHandler(this.ViewClientAuthPersonDetailInput_BeforeOK);
		}

		// ----------------------------------------------------------------
		public override void initializeUI()
		{
          // Browse is offered only on ATPHK. On other platforms OK is also hidden for existing
          // rows.
          this.btnBrowse.Visible = Global.platform_cfg == Global.PLATFORM_CFG_ATPHK;
		  if( !isNewMode() )
		  {
		    btnOK.Visible = Global.platform_cfg == Global.PLATFORM_CFG_ATPHK; // for aftermarket, delete will handle the update on the record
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
			this.gridEX1.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__InputPanel; 
            // 
            // ViewClientAccAuthPersonDetailInput
            // 
			this.ClientSize = new System.Drawing.Size(468, 219);
			this.Name = "ViewClientAccAuthPersonDetailInput";
		}

		// ----------------------------------------------------------------
		private void ViewClientAuthPersonDetailInput_BeforeOK(object sender, System.EventArgs e)
		{
			// Only an OK result lets the save continue, and any other result cancels it.
			if (  DialogResult.OK  != showMessage(ResourcesHelper.getCommonStringResource(ResourcesHelper.COMMON_OK_MESSAGE)) )
			{
				base.cancelSave();
				return;
			}
		}

		// ----------------------------------------------------------------
		private void ViewClientAuthPersonDetailInput_ProtectKeyFields(object sender, System.EventArgs e)
		{
		    // ReadOnly is set first, so the condition below tests the state that was just set.
		    txtAuthID.ReadOnly = !isNewMode();
    		// The reference list is reattached only for existing rows, and only when replace
    		// returns true.
    		if( txtAuthID.ReadOnly && replace(API.replace_obligate,"txtAuthID", null) )
			  txtAuthID.SetReferenceDataSet("AUTHORIZED_PERSON", "auth_id");
		}

      // ----------------------------------------------------------------
      private void btnBrowse_Click(object sender, System.EventArgs e)
      {
         UIModalBrowseDialog dialog	= new UIModalBrowseDialog();
         dialog.setNoCriteriaMode();

         base.createModalForm("Choose Code", dialog);

         // Nothing changes unless the dialog returns OK.
         if (UIModalBrowseDialog.OK == dialog.getReturnValue())
         {
		      // The auth id is taken from the description column of the row chosen in the dialog.
		      setDataValue("auth_id",dialog._linker.drTable.Rows[dialog._linker.row_Id].ItemArray[dialog._linker.ix_desc]);
            // The box's link value is set from the dialog's master row, with no table passed.
            txtAuthID.setLinkValue((object)dialog._linker.getMasterRow(), (DataTable) null);
            // A missing data row after browsing is reported only in new mode, and otherwise
            // nothing is shown.
            if (dataRow == null)
            {
               if (isNewMode())
               {
                  showErrorMessage(ResourcesHelper.getCommonStringResource(ResourcesHelper.COMMON_DATAROW_UNDEFINED));
               }
            }
         }
      }
      
      // ----------------------------------------------------------------
      private void btnOK_Click(object sender, EventArgs e)
		{
		  // On ATPHK this handler does nothing, because that platform saves through its own path.
		  if(Global.platform_cfg == Global.PLATFORM_CFG_ATPHK)
		    return;
		  // Nothing is saved when the grid has no pending edits.
		  if (this.gridEX1._dirty == true)
         {
            if (DialogResult.OK != this.showQuestionMessage(ResourcesHelper.getCommonStringResource("COMMON_CONFIRM_SAVE", ResourcesHelper.COMMON_SAVE_CHANGES)))
            {
               return;
            }
            
            ((UIDetailInputView)(this.gridEX1.inputView)).suspendCheckConstraints = false;
            ((UIDetailInputView)(this.gridEX1.inputView)).suspendCheckBeforeOK = false;
            // The suspend flags were cleared just before, so both checks actually run, and if
            // either fails the save stops before anything is applied.
            if (!this.gridEX1.checkConstraints())
            {
               return;
            }
            if (!this.gridEX1.processBeforeOK())
            {
               return;
            }
            
            // The edits are committed before the queued deletions below are marked.
            this.gridEX1.linker.linkApplyChanges(API.AC_COMMIT, API.AC_RETURN);
		    
		    DataRow[] DDRow = new DataRow[this.gridEX1.linker.drTable.Rows.Count];
		    this.gridEX1.linker.drTable.Rows.CopyTo(DDRow,0);
		    // The rows queued for deletion come from the active workspace's input box form, not
		    // from this grid.
		    ArrayList dr_list = Global.smf_activeWorkspace.InputBoxForm.DataRowToDelete.Values;
            for (int i=0;i<dr_list.Count;i++)
            {
                DataRow dr = (DataRow)dr_list[i];

                // Rows queued for deletion in the workspace are marked as deletes only if they are
                // still present in this grid's table.
                int row = globalUtil.Rad(this.gridEX1.linker.drTable.Rows.IndexOf(dr));
                if (row > -1)
                { 
                   this.gridEX1.linker.changeRowAction(row, UIGrid.NEWLINK_ACTION_DELETE);
                }
            }
            // This second apply sends the delete actions set in the loop.
            this.gridEX1.linker.applyChanges(false);
        }
		}
	}
}
