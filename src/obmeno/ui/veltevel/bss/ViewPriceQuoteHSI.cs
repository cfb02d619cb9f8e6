/*
 * Price quote view with Load and Resize handlers wired in InitializeComponent. The receive,
 * display and initialization methods have empty bodies, so apart from base-class behaviour the
 * only working path is debugOut. debugOut formats its text locally and passes the finished string
 * to the inherited debugOut.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.Licensing;
using lib.concurrent;
using lib.core;
using lib.ui;
using lib.ui.appform;
using lib.ui.form;
using lib.ui.win;
using lib.ui.win.user;
using mts.app;
using obmeno.common;
using obmeno.common.win;
using mts.core;
using mts.core.veltevel;

using obmeno.pricefeed;
using obmeno.veltevel.bss;
using obmeno.ui.admin;

namespace obmeno.ui.veltevel.bss
{
	/// <summary>
	/// Summary description for ViewPriceQuoteHSI.
	/// </summary>
	public class ViewPriceQuoteHSI : obmeno.ui.ViewPriceQuote
	{
		#region Private Class
		private struct PriceDataStruct
		{
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public ViewPriceQuoteHSI()
		{
			InitializeComponent();

		}
		#endregion

		#region --------------- Private Method ---------------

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
			// ViewPriceQuoteHSI
			// 
			this.Name = "ViewPriceQuoteHSI";
			this.ControlBox = true;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.ShowInTaskbar = true;
			this.Resize += new System.EventHandler(this.ViewPriceQuoteHSI_Resize);
			this.Load += new System.EventHandler(this.ViewPriceQuoteHSI_Load);

		}
		#endregion

		private void debugOut(object a_msg, params object[] a_param)
		{
			// A null a_msg logs the word "null" and ignores a_param. Otherwise the text is
			// formatted first, so debugOut("count={0}", 3) hands "count=3" to the base method.
			base.debugOut(a_msg == null ? "null" : string.Format(a_msg.ToString(), a_param));
		}
		#endregion

		#region --------------- Public Method ---------------
		#region event handler
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		}

		#endregion

		#region display
		private void display()
		{
		}
		#endregion

		/// <summary>
		/// Initialize Ui
		/// </summary>
		public override void initializeUI()
		{
		}
		#endregion

		/// <summary>
		/// Attached to Resize in InitializeComponent; its body is empty, so resizing triggers no
		/// work here.
		/// </summary>
		private void ViewPriceQuoteHSI_Resize(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Attached to Load in InitializeComponent; its body is empty, so loading the form triggers
		/// no work here.
		/// </summary>
		private void ViewPriceQuoteHSI_Load(object sender, System.EventArgs e)
		{
		}

	}
}
