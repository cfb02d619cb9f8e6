using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.core;
using lib.ui;
using lib.ui.form;
using lib.ui.win;
using lib.ui.appform;
using obmeno.common;
using obmeno.common.win;
using mts.core;
using obmeno.order;
using obmeno.ui;
using obmeno.veltevel.bss;
using obmeno.veltevel.oapi;
using obmeno.veltevel.oapi.order;
using mts.core.veltevel;

namespace obmeno.ui.veltevel.bss
{
	/// <summary>
	/// Summary description for ViewBSSMarketInfo.
	/// </summary>
	public class ViewBSSMarketInfo : UIFunctionFormView
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ViewBSSMarketInfo()
		{
			// Builds the designer layout, which here only sets the form Name.
			InitializeComponent();
		}

		#region --------------- Control Event ---------------

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// This view holds nothing of its own to release, so disposal is left entirely to the
			// base view.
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
			// ViewBSSMarketInfo
			// 
			this.Name = "ViewBSSMarketInfo";

		}
		#endregion

		private void btnPageRetrieve_Click(object sender, EventArgs e)
		{
		}

		private void btnMostActiveRetrieve_Click(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
