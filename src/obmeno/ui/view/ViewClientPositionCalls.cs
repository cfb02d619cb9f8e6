/*
 * Shows the calls recorded for a client position and passes each user action to the
 * UIClientPositionManager held as uiManager. Those actions are adding a call, marking last
 * contact, refreshing call status and loading order details for the clicked row. retrieveData
 * clears the view, has the manager fetch calls for an account and then refreshes. setData installs
 * a table under the grid, and getCalls returns that table.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using System.Data;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewClientPositionCalls
	// Description	: View of the UIView instance.
	// ======================================================================================================
	public partial class ViewClientPositionCalls : UIView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewClientPositionCalls()
		{
			InitializeComponent();

			// The value box offers the AE_ACTION_CODE constraint list.
			icValue1.SetDataSource(listControl.getConstraintDataSet("AE_ACTION_CODE"));      		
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
			initializeControls();
			gridData.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__ClientPositionCall;
            // 
            // ViewClientPositionCalls
            // 
			this.ClientSize = new System.Drawing.Size(863, 638);
			this.Name = "ViewClientPositionCalls";

		}

		// ----------------------------------------------------------------
		public override void initializeUI()
		{
			// Adding calls is kept only for AE users, and marking last contact also needs
			// method_CT; the update button shows only when garteToClearing is true.
			setAddCallEnabled(isAEUser());
			setMarkLastContactEnabled(isAEUser() && globalData.method_CT);
			
			btnUpdate.Visible = globalData.garteToClearing();
		}
		
		// ----------------------------------------------------------------
		public void setAddCallEnabled(bool a_enabled)
		{
			// These setters only hide and disable; passing true leaves the button as it is, so a
			// hidden button is never shown again here.
			if (!a_enabled)
			{
				btnAdd.Enabled			= false;
				btnAdd.Visible			= false;
			}
		}

		// ----------------------------------------------------------------
		public void setMarkLastContactEnabled(bool a_enabled)
		{
			if (!a_enabled)
			{
				btnMarkLastContact.Enabled	= false;
				btnMarkLastContact.Visible	= false;
			}
		}

		// ----------------------------------------------------------------
		public void retrieveData(string a_cacc_id)
		{
			procClearResult();
			((UIClientPositionManager)uiManager).fetchClientCallData(this, a_cacc_id);
            // Refresh runs after the fetch, with the refresh mode combo set to fill.
            btnRefresh_Click(null, null);
		}

		// ----------------------------------------------------------------
		public void setData(DataTable a_table)
		{
			(gridData.DataSource as DataView).Table = a_table;
			// Swaps the table inside the grid's existing DataView, so the grid must already hold a
			// DataView.
			gridData.ActivateDataSource();
			// The first row supplies the form tag and the status message, so an empty table stops
			// here.
			if (a_table.Rows.Count == 0)
				return;
			// The first row's client_code becomes the hosting form's Tag, and a call_status of S
			// on that row shows the credit status message.
			this.FindForm().Tag = a_table.Rows[0]["client_code"];
            if (a_table.Rows[0]["call_status"].ToString() == "S")
            Utl.messageRT(this, tbMessage, "#CREDITSTATUSMSG$");
		}

		// ----------------------------------------------------------------
		private void btnMarkLastContact_Click(object sender, System.EventArgs e)
		{
			((UIClientPositionManager)uiManager).markLastContact(this);
		}

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            cmbOrderRefreshMode.SetValue("fill");
            ((UIClientPositionManager)uiManager).refreshClientCallStatus(this);
        }

		// ----------------------------------------------------------------
		public DataTable getCalls()
		{
			return((gridData.DataSource as DataView).Table);
		}

		// ----------------------------------------------------------------
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			((UIClientPositionManager)uiManager).addCall(this);
		}

		// ----------------------------------------------------------------
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes == this.showConfirmMessage("Are you sure to delete this call?"))
			{
			  gridData.doDeleteRecords();
			}
		}
		
		// ----------------------------------------------------------------
		private void debugOut(object a_msg, params object[] a_param)
		{
			this.debugOutXXXXXX(a_msg, a_param);
		}
		
		// ----------------------------------------------------------------
		private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Clicks that leave no current row do not ask for order details.
            if (gridData.CurrentRow != null)
			   ((UIClientPositionManager)uiManager).refreshClientCallOrderDetails(this);
		}
	}
}
