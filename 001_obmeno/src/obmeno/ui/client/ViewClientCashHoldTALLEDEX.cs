using System;

using lib.client;
using lib.ui;
using lib.ui.control;
using lib.ui.form;
using lib.util;
using lib.core;

namespace obmeno.ui.client
{
	public partial class ViewClientCashHoldTALLEDEX : UIFunctionFormView
	{
		/// <summary>
		/// Screen for holding and releasing client cash over a range of client codes.
		/// </summary>
		public ViewClientCashHoldTALLEDEX()
		{
			InitializeComponent();
			// These map the range keys to the two client code boxes, so a passed cacc_code_from
			// fills txtClientCode1 and cacc_code_to fills txtClientCode2.
			this.KeyControlMapping.Add("cacc_code_from", "txtClientCode1.text");
			this.KeyControlMapping.Add("cacc_code_to", "txtClientCode2.text");

			this.Load += new EventHandler(ViewClientCashHoldTALLEDEX_Load);
			this.btnHoldFund.Click += new EventHandler(btnHoldFund_Click);
			// Both release buttons share btnReleaseFundNoAPI_Click, so either button runs the same
			// handler.
			this.btnReleaseFund.Click += new EventHandler(btnReleaseFundNoAPI_Click);
			this.btnReleaseFundNoAPI.Click += new EventHandler(btnReleaseFundNoAPI_Click);
		}

		private void retrieveAllOsFund()
		{
		}

		private void ViewBankHoldReleaseFund_Load(object sender, EventArgs e)
		{
		}

		private void btnReleaseFundNoAPI_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The three flags choose between releasing everything or only the selection, and whether
		/// the API call and the handler run.
		/// </summary>
		private void releaseSelectedFund(bool a_release_all, bool a_release_APICall, bool a_release_NoHandler)
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private void ViewClientCashHoldTALLEDEX_Load(object sender, EventArgs e)
		{
		}

		private void btnHoldFund_Click(object sender, EventArgs e)
		{
		}

		private void resetForm()
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.createControls();
		}
	}
}
