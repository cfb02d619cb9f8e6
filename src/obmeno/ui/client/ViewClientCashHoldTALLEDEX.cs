/*
 * Holds or releases client cash for a range of account codes typed into two boxes. The Hold button
 * calls holdClientCash(true). Both release buttons go through releaseSelectedFund, which calls
 * holdClientCash(false). holdClientCash reads every cash row, keeps the rows whose code lies in
 * the range, and queues one ClientCashHold.Update per kept row into a single transaction.
 */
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
		public ViewClientCashHoldTALLEDEX()
		{
			InitializeComponent();
			// Registers the key names cacc_code_from and cacc_code_to against the two client code
			// boxes that holdClientCash reads as the ends of the range.
			this.KeyControlMapping.Add("cacc_code_from", "txtClientCode1.text");
			this.KeyControlMapping.Add("cacc_code_to", "txtClientCode2.text");

			this.Load += new EventHandler(ViewClientCashHoldTALLEDEX_Load);
			this.btnHoldFund.Click += new EventHandler(btnHoldFund_Click);
			this.btnReleaseFund.Click += new EventHandler(btnReleaseFundNoAPI_Click);
			// Both release buttons share one handler, so they behave the same.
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
			releaseSelectedFund(true, false, false);
		}

		private void releaseSelectedFund(bool a_release_all, bool a_release_APICall, bool a_release_NoHandler)
		{
			holdClientCash(false);
		}

		/// <summary>
		/// Holds the whole cash balance of each account whose code lies in the range typed (either end may be left
		/// empty), or releases what is held: the statement ClientCashHold.Update on each currency's cash.
		/// </summary>
		private void holdClientCash(bool a_hold)
		{
			string l_from = txtClientCode1.Text.Trim().ToUpper();
			string l_to = txtClientCode2.Text.Trim().ToUpper();
			// Only one end may be blank: with both blank, the AppException is thrown before any
			// data is read.
			if (l_from.Length == 0 && l_to.Length == 0)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Client");
			}
			lib.data.Transaction l_tran = new lib.data.Transaction();
			// The query gets an empty parameter row and returns all cash rows, so the range filter
			// is applied here in the loop.
			foreach (System.Data.DataRow l_cash in lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewClientCashHoldTALLEDEX.GetCash", new lib.data.ParameterRow()).Rows)
			{
				string l_code = Convert.ToString(l_cash["client_acc_code"]);
				// Ends are inclusive and compared ordinally. The typed ends are upper-cased, but
				// stored codes are compared as they are. Example: with "A100" to "A2", code "A15"
				// is kept, and "A20" is skipped because "A20" > "A2".
				if ((l_from.Length > 0 && string.CompareOrdinal(l_code, l_from) < 0) || (l_to.Length > 0 && string.CompareOrdinal(l_code, l_to) > 0))
				{
					continue;
				}
				lib.data.ParameterRow l_row = new lib.data.ParameterRow();
				l_row.addParameter("client_acc_id", l_cash["client_acc_id"]);
				l_row.addParameter("ccy", l_cash["ccy"]);
				// A negative balance holds 0: a balance of -50 becomes Math.Max(-50, 0) = 0. A
				// DBNull balance makes Convert.ToDecimal throw.
				l_row.addParameter("hold_amt", a_hold ? Math.Max(Convert.ToDecimal(l_cash["cash_bal"]), 0m) : 0m);
				l_tran.addSqlStatement("ClientCashHold.Update", l_row);
			}
			// Runs once after the loop, even when no row matched and the transaction is empty.
			lib.info.ClientInfo.CurrentDBEngine.executeTransaction(l_tran);
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private void ViewClientCashHoldTALLEDEX_Load(object sender, EventArgs e)
		{
		}

		private void btnHoldFund_Click(object sender, EventArgs e)
		{
			holdClientCash(true);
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
