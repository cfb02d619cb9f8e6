/*
 * Extends the library upload view. It turns off scan-error popups and, in the CMS zone, disables
 * the timer and hides the grid once the base UI is built.
 */
using System;
using lib.app;
using lib.app.ManInterface;
using lib.util;
using lib.util.xml;
using lib.ui;
using lib.ui.table;
using lib.ui.appform;
using lib.common;
using Janus.Windows.GridEX;
using lib.data;
using mng.data;

namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewInterfaceFileUpload</b> is the control for the screen maintenance 
	/// of the Interface Upload.
	/// </summary>

	public class ViewInterfaceFileUpload : lib.ui.appform.ViewInterfaceFileUpload
	{
		public ViewInterfaceFileUpload() : base()
		{
			ViewInterfaceFileUpload.ShowPopupWhenScanFileError = false;
			this.AfterFileProcessed += new EventHandler(ViewInterfaceFileUpload_AfterFileProcessed);
		}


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
		#region Designer Generated Code

		private void InitializeComponent()
		{
		}
		#endregion

		public override void initializeUI()
		{
			base.initializeUI();

			// Runs after the base setup, so these timer and grid settings replace whatever the
			// base applied.
			if (Systems.getCurrentDonatorZone() ==  lib.local.@enum.SystemZone.CMS)
			{
				_timer.setEnable(false);
				_grid.Visible = false;
			}
		}

		private void ViewInterfaceFileUpload_AfterFileProcessed(object sender, EventArgs e)
		{
		}
	}
}
