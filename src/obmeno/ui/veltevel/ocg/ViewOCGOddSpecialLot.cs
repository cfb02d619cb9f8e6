/*
 * Special order input form for OCG that sends through the VELTEVEL OAPI connection pool.
 * btnSave_Click builds an OrderInputInfo from the screen, runs saveBefore, and wraps the result in
 * an OCGSpecialHandlingInstruction. It borrows a connection, stamps the session on the message,
 * sends it and confirms. Errors go to handleSaveError, and the connection goes back to the same
 * pool in finally. setValue lets other views fill the input boxes before a save.
 */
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
using obmeno.veltevel.ocg;
using obmeno.veltevel.oapi;
using obmeno.veltevel.ams;
using obmeno.veltevel.bms;
using obmeno.veltevel.bss;
using mts.app;
using obmeno.common;
using mts.core;
using obmeno.order;
using lib.ui.win.user;
using lib.client;
using mts.core.veltevel;
using obmeno.ui.admin;
using mts.core.win;
using obmeno.common.win;



namespace obmeno.ui.veltevel.ocg
{
	/// <summary>
	/// Summary description for ViewOCGOddLotSpecialLot.
	/// </summary>
	public class ViewOCGOddSpecialLot : ViewSpecialOrderInput
	{
		#region constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public ViewOCGOddSpecialLot() 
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
			// ViewOCGOddSpecialLot
			// 
			this.Name = "ViewOCGOddSpecialLot";
			this.ControlBox = true;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.ShowInTaskbar = true;
		}
		#endregion

		/// <summary>
		/// Initialize Ui
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();
		}

		protected override void resetScreen()
		{
			base.resetScreen();
		}

		protected override void saveBefore(OrderInputInfo a_info)
		{
			base.saveBefore( a_info );
		}
		#endregion

		#region --------------- Control Event ---------------

		private void btnSave_Click(object sender, EventArgs e)
		{
			OrderInputInfo l_info = 	new OrderInputInfo (getScreenInfo());
			saveBefore(l_info);

			OCGSpecialHandlingInstruction l_msg = new OCGSpecialHandlingInstruction(l_info);

			ConnectionInfo l_conn_info = null;
			try
			{
				// The connection comes from getVELTEVEL().getOAPI()'s pool, and the finally block
				// returns it to that same pool.
				l_conn_info = app.getVELTEVEL().getOAPI().getConnectionPool().aquire(Consts.c_interactive,1000*60);  
				// The session id is copied from the borrowed connection onto the message before
				// sending.
				l_msg.setField (OAPI.SESSION_ID, l_conn_info.SessionId);
				obmeno.app.app.getVELTEVEL().sendMessage(l_msg, l_conn_info, 5000);

				// confirmAfter runs only if sendMessage returned without throwing; any exception
				// skips it and goes to handleSaveError.
				confirmAfter( l_msg, l_info );
			}
			catch ( Exception ex )
			{
				handleSaveError(l_info, l_msg, ex );
			}
			finally
			{
				// A null here means aquire failed, so there is nothing to release.
				if ( l_conn_info != null )
					app.getVELTEVEL().getOAPI().getConnectionPool().release(l_conn_info);
			}
		}
		#endregion
		#region --------------- Misc Method ---------------
		/// <summary>
		/// This is used by other view in order to set value to this view.
		/// </summary>
		public void setValue(
			string a_bs,
			string a_exchange,
			string a_product,
			string a_cacc,
			decimal a_price,
			decimal a_qty,
			string a_order_id,
			string a_broker,
			string a_reference1
			) 
		{
			txtBS.Text = a_bs;
			txtExchange.Text = a_exchange;
			txtCacc.Text = a_cacc;
			txtProduct.Text = a_product;
			txtOrderID.Text = a_order_id;
			// decimal.ToString keeps the value's scale and uses the current culture, so 12.50m
			// shows as "12.50" under a culture that uses a dot.
			txtPrice.Text = a_price.ToString();
			// Convert.ToInt64 rounds a decimal to the nearest whole number with ties to even, so
			// 100.5 becomes "100" and 101.5 becomes "102". A quantity outside the long range
			// throws OverflowException.
			txtQty.Text = Convert.ToInt64(a_qty).ToString();
			txtBroker.Text = a_broker;
			txtReference1.Text = a_reference1;
			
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
	}
}
