using System;
using System.ComponentModel;
using System.Windows.Forms;
using obmeno.ui.appform;
using Janus.Windows.GridEX;
using lib.core;
using lib.ui;
using lib.ui.win;
using lib.ui.form;
using lib.ui.appform;
using obmeno.veltevel.bss;
using obmeno.veltevel.ams;
using obmeno.veltevel.bms;
using mts.app;
using obmeno.common;
using mts.core;
using obmeno.order;
using lib.ui.win.user;
using lib.client;
using mts.core.veltevel;
using obmeno.ui.admin;
using mts.core.win;

namespace obmeno.ui.veltevel.bss
{
	/// <summary>
	/// Summary description for ViewBSSOrders.
	/// </summary>
	public class ViewBSSOrders : UIFunctionFormView
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public ViewBSSOrders()
		{
			InitializeComponent();
		}
		#endregion

		#region --------------- UIView Method ---------------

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
			// ViewBSSOrders
			// 
			this.Name = "ViewBSSOrders";
			this.ControlBox = true;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.ShowInTaskbar = true;
		}
		#endregion
		private void btnBulkCancel_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Updates Grid.
		/// </summary> 
		/// <param name="a_send_msg">Sent Message</param>
		/// <param name="a_msg">Received Message</param> 
		private void refreshGrid(string a_market, BSSMessage a_send_msg, AMSMessage a_msg)
		{
		}

		private void btnRetrieve_Click(object sender, EventArgs e)
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			// Logs "FullTypeName||text", where a_msg is a format string over a_param. For example,
			// debugOut("id={0}", 5) logs "mts.ui.veltevel.bss.ViewBSSOrders||id=5". a_msg must not be
			// null, and a literal brace in it must be doubled.
			app.log(LibErrorCode.AM_DEBUG_OUT, string.Format("{0}||{1}",this.GetType().FullName,string.Format(a_msg.ToString(), a_param)));
		}
		#endregion

		#region Pagenation
		#region NextRequest
		public class NextRequest
		{
			#region NextRequest
			public NextRequest(string a_og, string a_market, BSSMessage a_msg)
			{
			}
			#endregion
		}
		#endregion

		private void btnNext_Click(object sender, EventArgs e)
		{
		} 
		#endregion
	}
}
