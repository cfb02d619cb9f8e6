using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using lib.ui.appform;
using lib.ui.user;
using lib.ui.win;
using obmeno.common;
using mts.core;
using mts.core.veltevel;
using obmeno.veltevel.oapi;
using obmeno.veltevel.oapi.order;

namespace obmeno.ui.veltevel.oapi
{
	/// <summary>
	/// Summary description for ViewOAPIConfig.
	/// </summary>
	public class ViewOAPIConfig : UIControlFormView
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public ViewOAPIConfig() 
		{
			// InitializeComponent adds nothing here, not even the form Name that the other views
			// set.
			InitializeComponent();
		}
		#endregion

		#region --------------- Private Method ---------------
		private void init() 
		{
			
		}
		#endregion

		#region --------------- Control Event ---------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposal is left entirely to the base view.
			base.Dispose( disposing );
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{}

		#endregion
		
		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}
		
		private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}
		
		private void btnStart_Click(object sender, EventArgs e)
		{
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
		}

		private void refreshStatus()
		{
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			// The button only delegates, so the refresh logic stays in one method that other
			// callers can share.
			refreshStatus();
		}

		private void btnTradeRecovery_Click(object sender, EventArgs e)
		{
		}

		private void btnChangePwd_Click(object sender, EventArgs e)
		{
		}

		private void btnSignOff_Click(object sender, EventArgs e)
		{
		}

		private void btnSignOn_Click(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
