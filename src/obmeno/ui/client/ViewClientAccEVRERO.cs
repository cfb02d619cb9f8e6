/*
 * Extends the client account screen of ViewClientAccBase with an EVRERO tab holding two check
 * boxes, added to the base's pagesData tab control. InitializeComponent points dataSetClientAcc at
 * the base's datasetControl instead of creating a new control, so every data-set event attached in
 * the constructor lands on that shared control. Each data-set event and each check box gets its
 * own handler in the Override region.
 */
using System;

using lib.ui;
using lib.core;
using lib.util;
using lib.client;

using lib.ui.form;
using lib.ui.appform;
using static lib.ui.appform.UIDataSetControl;
using lib.ui.control;
using lib.ui.interfaces;
using lib.mw;
using lib.mw.interfaces;

namespace obmeno.ui.client
{
	public partial class ViewClientAccEVRERO : ViewClientAccBase
	{
		/// <summary>
		/// Client account screen variant on ViewClientAccBase. Unlike the WELREVIA screen, it hooks
		/// delete before and commit delete before, and does not hook key search.
		/// </summary>
		public ViewClientAccEVRERO()
			: base()
		{
			InitializeComponent();
			// These are wired after InitializeComponent, because dataSetClientAcc and the check
			// boxes are created there.
			this.dataSetClientAcc.DataSetClearAfter += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetClearAfter);
			// DeleteBefore and SaveBefore take the cancel form of the event args, while
			// ClearAfter, CommitDeleteBefore, SaveAfter and CommitSaveBefore take the plain form.
			this.dataSetClientAcc.DataSetDeleteBefore += new UIDataSetControlDataSetCancelEventHandler(datasetControl_DataSetDeleteBefore);
			this.dataSetClientAcc.DataSetCommitDeleteBefore += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetCommitDeleteBefore);

			this.dataSetClientAcc.DataSetSaveBefore += new UIDataSetControlDataSetCancelEventHandler(datasetControl_DataSetSaveBefore);
			this.dataSetClientAcc.DataSetSaveAfter += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetSaveAfter);
			this.dataSetClientAcc.DataSetCommitSaveBefore += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetCommitSaveBefore);

			// Each of the two check boxes has its own CheckedChanged handler.
			this.uiCheckBoxEVRERO1.CheckedChanged += new EventHandler(uiCheckBoxEVRERO1_CheckedChanged);
			this.uiCheckBoxEVRERO2.CheckedChanged += new EventHandler(uiCheckBoxEVRERO2_CheckedChanged);
		}

		#region - Class -

		#region - Override -
		/// <summary>
		/// Calls the base initializeUI and adds nothing of its own.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();
		}

		private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		/// <summary>
		/// DataSetOpenAfter is not attached in the constructor, so the constructor does not hook
		/// this handler.
		/// </summary>
		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void datasetControl_DataSetCommitDeleteBefore(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void datasetControl_DataSetDeleteBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}

		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}

		private void uiCheckBoxEVRERO1_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void uiCheckBoxEVRERO2_CheckedChanged(object sender, EventArgs e)
		{
		}
		#endregion
		#endregion

		/// <summary>
		/// Only passes disposing on to the base and releases nothing of its own here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// The check boxes sit at y 13 and 40, each 21 high, so the second starts 6 pixels below
		/// the end of the first (13 + 21 = 34).
		/// </summary>
		private void InitializeComponent()
		{
			this.dataSetClientAcc = this.datasetControl;
			this.pageEVRERO = new System.Windows.Forms.TabPage();
			this.uiCheckBoxEVRERO1 = new lib.ui.control.UICheckBox();
			this.uiCheckBoxEVRERO2 = new lib.ui.control.UICheckBox();
			this.pageEVRERO.SuspendLayout();
			this.SuspendLayout();
			// 
			// pageEVRERO
			// 
			this.pageEVRERO.Controls.Add(this.uiCheckBoxEVRERO1);
			this.pageEVRERO.Controls.Add(this.uiCheckBoxEVRERO2);
			this.pageEVRERO.Name = "pageEVRERO";
			this.pageEVRERO.Text = "EVRERO";
			this.pageEVRERO.UseVisualStyleBackColor = true;
			// 
			// uiCheckBoxEVRERO1
			// 
			this.uiCheckBoxEVRERO1.Location = new System.Drawing.Point(12, 13);
			this.uiCheckBoxEVRERO1.Name = "uiCheckBoxEVRERO1";
			this.uiCheckBoxEVRERO1.Size = new System.Drawing.Size(200, 21);
			this.uiCheckBoxEVRERO1.Text = "EVRERO 1";
			// 
			// uiCheckBoxEVRERO2
			// 
			this.uiCheckBoxEVRERO2.Location = new System.Drawing.Point(12, 40);
			this.uiCheckBoxEVRERO2.Name = "uiCheckBoxEVRERO2";
			this.uiCheckBoxEVRERO2.Size = new System.Drawing.Size(200, 21);
			this.uiCheckBoxEVRERO2.Text = "EVRERO 2";
			// 
			// ViewClientAccEVRERO
			// 
			this.pagesData.Controls.Add(this.pageEVRERO);
			this.Name = "ViewClientAccEVRERO";
			this.pageEVRERO.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
