/*
 * Input form for one client-account call row. Setup runs in two stages. The constructor only hooks
 * BeforeOK and ProtectKeyFields. The ProtectKeyFields handler then calls initializeUI once the
 * main form exists. initializeUI fills the status list and hooks the follow-up button. The button
 * copies identifying fields from inputDataRow into a UIDataRowProcess and switches to the case
 * follow-up tab. In add mode it also seeds that tab with a row built from the same data before
 * closing this form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.util;

using lib.ui;
using lib.ui.app;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.common;
using lib.data.dataentity;
using lib.data.dataset;
using lib.data.dao;
using lib.client;
using lib.events;
using Janus.Windows.GridEX;

using obmeno.ui;
using obmeno.common.appsrv;
using obmeno.common.model;
namespace obmeno.ui.view
{
	public partial class ViewClientAccCallsDetailInput : UIDetailDataRowInputView
	{

		/// <summary>
		/// Reads as true whatever is assigned; the setter discards its value.
		/// </summary>
		[DefaultValue(true)]
		public bool allowCompleteCall
		{
			get { return true; }
			set { }
		}
		public ViewClientAccCallsDetailInput() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing);
		}

		/// <summary>
		/// Create any fields
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			// 
			// ViewClientAccCallsDetailInput
			// 
			this.BeforeOK += this.ViewClientAccCallsDetailInput_BeforeOK;
			this.ProtectKeyFields += this.ViewClientAccCallsDetailInput_ProtectKeyFields;
			this.ResumeLayout(false);
		}

		private void ViewClientAccCallsDetailInput_BeforeOK(object sender, EventArgs e)
		{
		}

		private void ViewClientAccCallsDetailInput_ProtectKeyFields(object sender, EventArgs e)
		{
			// Defers initializeUI until the main form is up, and skips it once initializedUI is
			// set.
			if (MainForm.IsMainFormInitialized() && !this.initializedUI)
			this.initializeUI();
		}

		#region initializeUI

		public override void initializeUI()
		{
			base.initializeUI();
			// Before the main form exists only the base setup runs; the button handler and status
			// list are left for a later call.
			if (MainForm.IsMainFormInitialized() == false)
				return;
			this.btnAddCaseFollowUp.Click += this.btnAddCaseFollowUp_Click;
			try
			{
				// The status choices are the sorted item list returned for these three keys,
				// converted to an ArrayList for the combo.
				DataSetInfo ds = ClassLoader.GetItemSortOrder("CLIENT_ACC_CALLS", "STATUS", "t1");
				this.txtStatus.ListItem = ds.ToArrayList();
			}
			catch (AppException ex)
			{
				MsgBox.ShowError(ex.errorMessage, ex);
			}
			catch (Exception ex2)
			{
				MsgBox.ShowError(ex2);
			}
		}

		private void btnAddCaseFollowUp_Click(object sender, EventArgs e)
		{
			UIDataRowProcess udrp = new UIDataRowProcess();
			// The function passed on depends on the form state. inputState 1 gives Add, otherwise
			// update mode gives Update, and any other state gives Search.
			string str = this.inputState == 1 ? foe.business.function.BaseFunction.Add : (this.updateModeIsUpdate() ? foe.business.function.BaseFunction.Update : foe.business.function.BaseFunction.Search);
			// Function code and assignee function code are each sent twice, once as the current
			// value and once as the "initial" one.
			udrp.addItem("function_code", this.inputDataRow.data["function_code"].ToString());
			udrp.addItem("initial_function_code", this.inputDataRow.data["function_code"].ToString());
			udrp.addItem("subject", this.inputDataRow.data["subject"].ToString());
			udrp.addItem("valid_function", str);
			udrp.addItem("client_id", this.inputDataRow.data["client_id"]);
			udrp.addItem("cacc_id", this.inputDataRow.data["cacc_id"]);
			udrp.addItem("scacc_id", this.inputDataRow.data["scacc_id"]);
			udrp.addItem("assignee_initial_function_code", this.inputDataRow.data["assignee_function_code"].ToString());
			udrp.addItem("assignee_function_code", this.inputDataRow.data["assignee_function_code"].ToString());
			// Switches to the follow-up tab first, so the returned view can receive the seeded row
			// below.
			UIView v = MainForm.switchTab("MyCaseFollowUp", this.inputTable.tablename, udrp);
			try
			{
				// Only in add mode does the server build an initial follow-up row from udrp, which
				// is loaded into the switched-to view.
				if (this.updateModeIsAdd())
				{
					DataSetInfo ds = new CaseFollowUpAppClass().initCaseFollowUpByClientAccCalls("ViewMyCaseFollowUpDetailInput", udrp);
					v.setObject(ds.currentRow);
				}
				// This form closes only when the seeding step did not throw; on an exception it
				// stays open and the error is shown.
				this.closeForm();
			}
			catch (AppException ex)
			{
				MsgBox.ShowError(ex.errorMessage, ex);
			}
			catch (Exception ex2)
			{
				MsgBox.ShowError(ex2);
			}
		}
		#endregion
	}
}
