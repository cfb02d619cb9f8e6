/*
 * A form view for cash-move records (CaccCashMoveInfo). Its working logic has two parts: debugOut
 * writes formatted messages to Trace, and getWithdrawMinBankDate returns a date one day past the
 * current local time.
 */
using bsmart.common;
using lib.client;
using lib.ui.appform;
using obmeno.common;
using obmeno.order;
using System;
using System.Data;
using System.Diagnostics;

namespace obmeno.ui
{
	public class ViewCashMove : UIControlFormView
	{
		public ViewCashMove()
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		protected virtual void beforeSave(CaccCashMoveInfo a_info)
		{
		}

		public override void initializeUI()
		{
		}

		/// <summary>
		/// Concatenating with an empty string turns a null a_msg into an empty string instead of
		/// throwing. string.Format runs only when parameters are passed, so a message with literal
		/// braces and no arguments is written as it stands. Example: debugOut("id={0}", 7) traces
		/// "id=7".
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			string str = string.Concat("", a_msg);
			if (a_param.Length != 0)
			{
				str = string.Format(str, a_param);
			}
			Trace.WriteLine(str);
		}

		protected DataRow getClientInfo()
		{
			return null;
		}

		private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
		}

		protected virtual void insertCashMove(CaccCashMoveInfo l_info)
		{
		}

		private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		/// <summary>
		/// The result keeps the current time of day. For example, a call at 10:30 on a Monday
		/// returns Tuesday 10:30, not Tuesday midnight.
		/// </summary>
		protected DateTime getWithdrawMinBankDate()
		{
			return DateTime.Now.AddDays(1);
		}


        private void ValidateRegisteredBankAccount()
          {
         
		}

		private void txtType_ValueChanged(object sender, EventArgs e)
		{
		}

		private void filterBankAcc()
		{
		}

		private void txtCcy_ValueChanged(object sender, EventArgs e)
		{
		}
		public static string ToNumericOnly(string input)
		{
			return null;
		}

		private void HKID_Validate()
		{
		}


		private void Last_Name_Validate()
		{
		}

		private void txtCacc_Validated(object sender, EventArgs e)
		{

		}

        private void txtCacc_ValueChanged(object sender, EventArgs e)
        {

        }

		protected virtual WithdrawalPreCheckResult WithdrawalPreCheck()
		{

			return null;
		}

		private bool ShowWarning(WarningType warningType)
		{
			return true;
		}

		private bool ShowInsufficientBalanceWarning()
		{
			return true;
		}

		private bool ShowDuplicateWarning(WarningType warningType)
		{
			return true;
		}

		private bool ShowGeneralWarning(WarningType warningType)
		{
			return true;
		}
	}
}
