/*
 * Form for entering a manual trade on a BSS exchange and reloading the trade rows. btnSave_Click
 * does the whole save: it builds an OrderInputInfo from the screen and lets saveBefore adjust it.
 * It wraps the info in a BSSManualTrade, borrows a connection from that exchange's pool and stamps
 * the typed user and the session on the message. It then sends, confirms and reloads rows with
 * rowData. Errors go to handleSaveError, and the connection is released in every case.
 */
using System;
using System.ComponentModel;
using System.Collections;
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
	/// Summary description for ViewBSSTrades.
	/// </summary>
	public class ViewBSSTrades : ViewSpecialOrderInput
	{
		#region Private Data
		#endregion

		public ViewBSSTrades()
		{
			InitializeComponent();
		}

		#region --------------- Helper Method ---------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Base initialization runs before rowData, so rows load only once the inherited screen
		/// setup has finished.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();
			rowData();
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ViewBSSTrades
			// 
			this.Name = "ViewBSSTrades";
			this.SizeChanged += new System.EventHandler(this.ViewBSSTrades_SizeChanged);

		}
		#endregion

		private void btnSave_Click(object sender, EventArgs e)
		{
			OrderInputInfo l_info = 	new OrderInputInfo (getScreenInfo());
			saveBefore(l_info);

			BSSManualTrade l_msg = new BSSManualTrade( l_info );

			// The message object is the {0} argument, so its ToString text is what gets logged.
			debugOut("l_msg::{0}\n", l_msg);
			ConnectionInfo l_conn_info = null;
			try
			{
				l_conn_info = app.getBSS(l_info.Exchange).getConnectionPool().aquire(Consts.c_interactive,1000*60);  
				// The trimmed user and password from the text boxes overwrite the borrowed
				// connection's credentials, and USERID is taken from that connection value.
				l_conn_info.User = txtUser.Text.Trim();
				l_conn_info.Password = txtPassword.Text.Trim();
				l_msg.setField(BSS.USERID, l_conn_info.User );
				l_msg.setField(BSS.SESSIONID, l_conn_info.SessionId);

				app.getBSS(l_info.Exchange).sendMessage( l_msg, l_conn_info, 5000);

				confirmAfter( l_msg, l_info );
				// rowData is reached only when sendMessage and confirmAfter return without
				// throwing, so a failed save leaves the rows as they were.
				rowData();
			}
			catch ( Exception ex )
			{
				handleSaveError(l_info, l_msg, ex );
			}
			finally
			{
				// If aquire throws, l_conn_info is still null and nothing is released; release
				// runs only for a connection actually acquired.
				if ( l_conn_info != null )
					app.getBSS(l_info.Exchange).getConnectionPool().release(l_conn_info);
			}
		}
		/// <summary>
		/// Logs "FullTypeName||text", where a_msg.ToString() is a format string over a_param. For
		/// example, debugOut("id={0}", 7) logs "...ViewBSSTrades||id=7". A null a_msg throws, and
		/// literal braces must be doubled.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			app.log(LibErrorCode.AM_DEBUG_OUT, string.Format("{0}||{1}",GetType().FullName,string.Format(a_msg.ToString(), a_param)));
		}

		#endregion

		#region --------------- Combo Box Event ---------------

		#endregion

		#region --------------- Control Event ---------------

		private void btnReject_Click(object sender, EventArgs e)
		{
		}

		private void btnChangeClass_Click(object sender, EventArgs e)
		{
		}

		private void btnRetrieveCTF_Click(object sender, EventArgs e)
		{
		}

		private void btnRetrieveManual_Click(object sender, EventArgs e)
		{
			// Called with no arguments, so the text is logged as is; a brace in it would make
			// string.Format throw.
			debugOut("btnRetrieveManual_Click" );

			// No new trade accept/match in bss
		}

		/// <summary>
		/// Click ATRT/Auto TRT button.	Retrieve the ATRT and AutoMatch Queue
		/// </summary>
		private void btnRetrieveAutomatch_Click(object sender, EventArgs e)
		{
		}

		protected override void resetScreen()
		{
			base.resetScreen();
		}

		protected override void saveBefore(OrderInputInfo a_info)
		{
			base.saveBefore( a_info );
		}

		private void btnExecutedOrder_Click(object sender, EventArgs e)
		{
		}

		private void gridTrades_RowClick(object sender, MouseEventArgs e)
		{
		}

		private void ViewBSSTrades_SizeChanged(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
