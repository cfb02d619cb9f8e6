/*
 * A form view built on UIControlFormView that adds no behaviour of its own to the load, data set,
 * button or save-before events it has handlers for. Its only ordered step is in initializeUI,
 * where the base set-up runs before the local init.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.util;

using lib.core;
using lib.ui;
using lib.ui.appform;
using lib.ui.datatable;
using lib.ui.events;

using lib.client;

using obmeno.chart;

namespace obmeno.ui
{
	public class ViewDocumentGroup : global::lib.ui.appform.UIControlFormView
	{
		public ViewDocumentGroup()
		{
		}

		private void init()
		{
		}

		public override void initializeUI()
		{
			// The base class prepares the view first, so init runs against controls and state that
			// already exist.
			base.initializeUI();

			this.init();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		private void ViewDocumentGroup_Load(object sender, System.EventArgs e)
		{
		}

		private void uiControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void uiControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void uiButton1_Click(object sender, System.EventArgs e)
		{
		}

		private void uiButton2_Click(object sender, System.EventArgs e)
		{
		}

		private void debugOut(object a_msg, params Object[] a_param)
		{
		}

		private void uiControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}
	}
}
