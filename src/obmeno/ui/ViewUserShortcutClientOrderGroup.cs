/*
 * A form view for client order groups built on UIControlFormView, with handlers for add and delete
 * buttons, dataset open and save events and grid record deletion. Construction only builds the
 * designer layout, and no handler is subscribed by the code here.
 */
using System;
using System.Windows.Forms;

using lib.client;
using lib.ui.grid;
using lib.common;
using lib.ui.controls;
using lib.events;
using lib.ui;
using lib.ui.bs;
using lib.expression;
using obmeno.common;
using obmeno.ui.labels;
using System.Web;
using lib.ui.appform;
using obmeno.common.DapforBusinessData;
using obmeno.common.Screens;

namespace obmeno.ui
{
	public class ViewUserShortcutClientOrderGroup : UIControlFormView
	{
		public ViewUserShortcutClientOrderGroup()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds no cleanup of its own before the base class disposes, so controls this view creates
		/// rely on the base disposal path.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region  Component Designer generated code 

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		 #endregion

		private void btnAdd_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The cancel-style event arguments let this handler stop the dataset from opening before
		/// it loads.
		/// </summary>
		private void datasetControl_DataSetOpenBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
		{
		}

		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void gridData_RecordsDeleted(object sender, EventArgs e)
		{
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
		}
	}
}
