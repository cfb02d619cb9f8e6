/*
 * Client account maintenance view built on ViewClientAccBase. The constructor runs
 * InitializeComponent and then subscribes to the dataSetClientAcc control's lifecycle events:
 * clear, save before and after, key search, and the commit steps for save and delete. It also
 * subscribes to the allow and block derivative buttons and to the toolbar items for creating L, H,
 * W, A and M accounts, printing and online registration. Finally it hooks validation of the HKID
 * box. All work happens in these handlers, reached through the dataset control, the buttons and
 * the toolbar.
 */
using System;

using lib.core;
using lib.ui;
using lib.ui.control;
using lib.util;
using lib.ui.appform;
using lib.ui.interfaces;
using lib.client;
using lib.ui.form;
using System.Windows.Forms;

namespace obmeno.ui.client
{
	public partial class ViewClientAccWELREVIA : ViewClientAccBase
	{
		public ViewClientAccWELREVIA()
			: base()
		{
			InitializeComponent();

			// Save-before is the only dataset event here that takes the cancel form of the event
			// args. The other dataset events pass the plain UIDataSetControlDataSetEventArgs.
			this.dataSetClientAcc.DataSetClearAfter += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetClearAfter);
			this.dataSetClientAcc.DataSetSaveBefore += new UIDataSetControlDataSetCancelEventHandler(datasetControl_DataSetSaveBefore);
			this.dataSetClientAcc.DataSetSaveAfter += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetSaveAfter);

			// Key search and the commit steps for save and delete are separate events from
			// save-before and save-after, each with its own handler below.
			this.dataSetClientAcc.DataSetKeySearchBefore += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetKeySearchBefore);
			this.dataSetClientAcc.DataSetCommitSaveBefore += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetCommitSaveBefore);
			this.dataSetClientAcc.DataSetCommitDeleteBefore += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetCommitDeleteBefore);

			btnAllowDerivative.Click += new EventHandler(btnAllowDerivative_Click);
			btnBlockDerivative.Click += new EventHandler(btnBlockDerivative_Click);

			// Each create toolbar item has its own handler, named after its letter. createNewAcc
			// takes the account prefix as a string.
			this.tbCreateL.ActionPerformed += new EventHandler(tbCreateL_ActionPerformed);
			this.tbCreateH.ActionPerformed += new EventHandler(tbCreateH_ActionPerformed);
			this.tbCreateW.ActionPerformed += new EventHandler(tbCreateW_ActionPerformed);
			this.tbCreateA.ActionPerformed += new EventHandler(tbCreateA_ActionPerformed);
			this.tbCreateM.ActionPerformed += new EventHandler(tbCreateM_ActionPerformed);
			this.tbPrint.ActionPerformed += new EventHandler(tbPrint_ActionPerformed);
			this.tbOnlineReg.ActionPerformed += new EventHandler(tbOnlineReg_ActionPerformed);
			// Handled on Validated, which WinForms raises after the box has passed validation and
			// is losing focus, not on every keystroke.
			this.txtHKID.Validated += new EventHandler(txtHKID_Validated);
		}

		#region - Class -
		private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void datasetControl_DataSetDeleteBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		/// <summary>
		/// Returns true on every call, whatever state the view is in.
		/// </summary>
		protected bool isETNetRec()
		{
			return true;
		}

		private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}

		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		/// <summary>
		/// Public override of the base initializeUI hook. It has its own body, and the base version
		/// is not called from it.
		/// </summary>
		public override void initializeUI()
		{
		}

		private void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void datasetControl_DataSetCommitDeleteBefore(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void btnAllowDerivative_Click(object sender, EventArgs e)
		{
		}

		private void btnBlockDerivative_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Takes a prefix string for the account to be created.
		/// </summary>
		private void createNewAcc(string a_prefix)
		{
		}

		private void tbCreateL_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void tbCreateH_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void tbCreateW_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void tbCreateA_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void tbCreateM_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void tbPrint_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void tbOnlineReg_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void txtHKID_Validated(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs before the dataset control's key search, with the plain dataset event args.
		/// </summary>
		private void datasetControl_DataSetKeySearchBefore(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
	}
}
