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
using obmeno.veltevel.omd;
using obmeno.veltevel.omd.omnet;

namespace obmeno.ui.veltevel.omd
{
	/// <summary>
	/// Summary description for ViewOMDConfig.
	/// </summary>
	public class ViewOMDConfig : UIFunctionFormView
	{
		#region Constructor
		/// <summary>
		/// Must run before the view is shown so the designer settings are applied.
		/// </summary>
		public ViewOMDConfig() 
		{
			// required by VS.Net WinForm Designer support
			InitializeComponent();
		}
		#endregion

		#region --------------- Private Method ---------------
		private void init() 
		{
			
		}
		#endregion

		#region --------------- UIView Method ---------------
		/// <summary>
		/// Initialize the UI components
		/// </summary>
		public override void initializeUI()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ViewOMDConfig
			// 
			this.Name = "ViewOMDConfig";
			this.ControlBox = true;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.ShowInTaskbar = true;
		}
		#endregion
		#endregion

		#region --------------- Control Event ---------------
		
		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}
		
		private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}
		
		private void btnStart_Click(object sender, EventArgs e)
		{
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			// The button only delegates, so a status refresh can be triggered without a click
			// event.
			refreshStatus();			
		}

		private void refreshStatus()
		{
		}

		private void btnSeqReset_Click(object sender, EventArgs e)
		{
			// Kept separate from the click handler, so a sequence reset can be called from code as
			// well.
			processSequenceReset();			
		}

		private void processSequenceReset()
		{
		}

		private void btnDownloadMarketDefinition_Click(object sender, EventArgs e)
		{
			// Kept separate from the click handler, so the market definition download can be
			// called from code as well.
			downloadMarketDefinition();			
		}

		private void downloadMarketDefinition()
		{
		}		
		#endregion
	}
}
