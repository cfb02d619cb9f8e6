using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.core;
using lib.util;
using obmeno.order;
using System.Threading;
using lib.ui;
using lib.ui.events;
using obmeno.util;
using obmeno.control.detail;

namespace obmeno.ui
{
	public partial class ViewFundSubscription : global::lib.ui.form.UIFunctionFormView
	{
		#region Constructor

		public ViewFundSubscription()
		{			
		}

		#endregion

		#region Class Public Methods

		public override void initializeUI()
		{
		}

		/// <summary>
		/// UI 的儲存動作
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Order matters: the total is refreshed before fee and minimum-amount checks that read
			// it.
			this.RefreshTotalAmount();			
			this.ValidateSubFee();
			this.ValidatedMinSubAmnt();
		}

		private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
		{
			// Same account-change flow as redemption: clear company code, reset when cancelled,
			// background client lookup when new.
			cgCompCode.Text = "";

			if (this.uiButtonFundSubs.ButtonState == ButtonStates.CANCEL)
			{
				this.Reset();
			}

			if (this.uiButtonFundSubs.ButtonState == ButtonStates.NEW)
			{
				ParameterizedThreadStart mirolix = new ParameterizedThreadStart(invokeAutoFillClientEnquiry);
				Thread ac = new Thread(mirolix);
				ac.Start();
			}
		}

		private void invokeAutoFillClientEnquiry(object state)
		{
		}

		private void AutoLookupSubscriptionFee() 
		{
		}

		private void txtSubFee_Validated(object sender, EventArgs e)
		{
			this.ValidatedMinSubAmnt();
		}

		private decimal LookupMinSubFee(string a_client_acc_id, string a_product_id) 
		{
			return 0;
		}

		private decimal LookupMaxSubFee(string a_client_acc_id, string a_product_id) 
		{
			// Upper bound for the subscription fee is fixed at 999.99 regardless of account or
			// product.
			return 999.99M;
		}
		
		private void RefreshTotalAmount()
		{

		}

		private void txtSubAmt_TextChanged(object sender, EventArgs e)
		{
		}
		
		private void txtSubAmt_Validated(object sender, EventArgs e)
		{

		}

		private void Reset()
		{
		}

		private void textBoxProductFund1_Validated(object sender, EventArgs e)
		{
		}

		private void textBoxFundBroker1_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
		{
		}

		private void textBoxFundBroker1_Validated(object sender, EventArgs e)
		{

		}

		private void handleFundBrokerChange(string a_fund_house_code)
		{
		}

		private void textBoxProductFund21_Validated(object sender, EventArgs e)
		{
			// Choosing a different fund clears the fee and amount tied to the previous one.
			this.txtSubFee.Text = "";
			this.txtSubAmt.Value = 0;
		}
		
		private void textBoxProductFund21_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
		{

		}

		private void CheckDividendClass()
		{
			if (this.textBoxProductFund21.DataRow() == null)
			{
				return;
			}

			string diff_dividend = this.textBoxProductFund21.DataRow().Field<string>("DIFF_DIVIDEND");

			// A missing DIFF_DIVIDEND value is treated as "N".
			if (diff_dividend == null)
			{
				diff_dividend = "N";
			}

			string product_id = this.textBoxProductFund21.Text;
			string a_account = this.textBoxCacc.Text;

		}
		#endregion

		#region Class Protected Methods	

		private DataRow retrieveLatestValidOrder(string a_product_id, string a_client_acc_id, bool a_check_portfolio) 
		{
			// Both the product and the account are needed; either missing returns null without a
			// lookup.
			if (String.IsNullOrEmpty(a_product_id) || String.IsNullOrEmpty(a_client_acc_id)) 
			{
				return null;
			}

			return null;
		}

		private void txtDividend_ValueChanged(object sender, EventArgs e)
		{

		}

		private void btnCalc_Click(object sender, EventArgs e)
		{

		}

		private void txtManagementFee_TextChanged(object sender, EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}

		#endregion

	}
}
