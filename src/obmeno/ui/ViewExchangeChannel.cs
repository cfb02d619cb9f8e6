/*
 * Maintains exchange channels. Beyond its base control form, its only behaviour is to reset the
 * screen after the data set is cleared or saved.
 */
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;

using lib.app;
using lib.data;
using lib.ui.appform;
using lib.ui.data;
using lib.ui.table;
using lib.ui.field;

using lib.ui;
using lib.ui.form;
using lib.ui.resource;


namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewExchangeChannel</b> is the control for the screen maintenance 
	/// of the exchange channels.
	/// </summary>

	public class ViewExchangeChannel : UIControlFormView
	{
		public ViewExchangeChannel() : base()
		{
			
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
		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
		}
		#endregion

		/// <summary>
		/// Clear and save both end with resetScreen, so the form returns to its reset state after
		/// either one.
		/// </summary>
		private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			this.resetScreen();
		}

		private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			this.resetScreen();
		}
	}
}
