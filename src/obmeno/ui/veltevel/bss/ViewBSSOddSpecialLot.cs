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
	/// Summary description for ViewBSSOddLotSpecialLot.
	/// </summary>
	public class ViewBSSOddSpecialLot : ViewSpecialOrderInput
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ViewBSSOddSpecialLot()
		{
			InitializeComponent();
		}

		#region --------------- Control Event ---------------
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
			// ViewBSSOddSpecialLot
			// 
			this.Name = "ViewBSSOddSpecialLot";
			this.ControlBox = true;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.ShowInTaskbar = true;
		}
		#endregion

		protected override void resetScreen()
		{
			base.resetScreen();
		}

		protected override void saveBefore(OrderInputInfo a_info)
		{
			base.saveBefore( a_info );
		}
		#endregion

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Built from the current screen values. saveBefore runs before the message is created,
			// so the message reflects anything saveBefore changes.
			OrderInputInfo l_info = 	new OrderInputInfo (getScreenInfo());
			saveBefore(l_info);
			// The message is created outside the try, so handleSaveError always receives it, even
			// when acquiring a connection fails.
			BSSSpecialHandlingInstruction l_msg = new BSSSpecialHandlingInstruction( l_info );

			ConnectionInfo l_conn_info = null;
			try
			{
				// Waits up to 1000*60 = 60,000 ms, one minute, for an interactive connection from
				// the pool of this order's exchange.
				l_conn_info = app.getBSS(l_info.Exchange).getConnectionPool().aquire(Consts.c_interactive,1000*60);  
				// Stamps the message with the acquired connection's session id.
				l_msg.setField( BSS.SESSIONID, l_conn_info.SessionId);
				// A new GUID is generated on every save, so each message carries its own MOUSEID.
				l_msg.setField ( BSS.MOUSEID, Guid.NewGuid().ToString() );
				// The send waits at most 5000 ms, much shorter than the one-minute wait for a
				// connection.
				app.getBSS(l_info.Exchange).sendMessage( l_msg, l_conn_info, 5000);

				// Reached only when sendMessage returns without throwing.
				confirmAfter( l_msg, l_info );
			}
			catch ( Exception ex )
			{
				// A failure in acquire, setField or sendMessage lands here, together with the info
				// and the message.
				handleSaveError ( l_info, l_msg, ex );
			}
			finally
			{
				if ( l_conn_info != null )
					app.getBSS(l_info.Exchange).getConnectionPool().release(l_conn_info);
			}
		}

		#region NextRequest
		public class NextRequest
		{
			public NextRequest(string a_og, string a_market, BSSMessage a_msg)
			{
			}
		}
		#endregion
	}

	public class ViewBSSOddSpecialLotMatch : UIFunctionFormView
	{
		#region --------------- Constructor ---------------
		/// <summary>
		/// Constructor
		/// </summary>
		public ViewBSSOddSpecialLotMatch()
		{
			InitializeComponent();
		}
		#endregion

		#region --------------- Control Event ---------------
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
			// ViewBSSOddSpecialLotMatch
			// 
			this.Name = "ViewBSSOddSpecialLotMatch";

		}
		#endregion

		#region NextRequest
		public class NextRequest
		{
			public NextRequest(string a_og, string a_market, BSSMessage a_msg)
			{
			}
		}
		#endregion

		public override void initializeUI()
		{
			// init prev and next request stack
			reset();
			// add the first request to next request history
			add(new NextRequest("ALL", "ALL", (BSSMessage)null));
			app.log(LibErrorCode.AM_STATUS, "ViewBSSOddSpecialLotMatch initializeUi ends");
		}

		private void add(NextRequest a_req)
		{
		}

		private NextRequest prev()
		{
			// Always returns null, so callers must cope with a null request.
			return (NextRequest)null;
		}

		private void reset()
		{
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
		}

		private void btnRetrieve_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Updates Grid
		/// </summary>
		/// <param name="a_send_msg">Sent Message</param>
		/// <param name="a_msg">Received Message</param>
		private void refreshGrid(string a_market, BSSMessage a_send_msg, AMSMessage a_msg)
		{
		}

		private void btnMatch_Click(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
