using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.core;
using lib.util;
using obmeno.order;
using obmeno.util;
using System.Threading;
using lib.ui.events;
using lib.ui;
using obmeno.control.detail;

namespace obmeno.ui
{
	public partial class ViewFundRedemption : global::lib.ui.form.UIFunctionFormView
	{
		#region Constructor

		public ViewFundRedemption()
		{

		}

		#endregion

		#region Class Public Methods

		public override void initializeUI()
		{
		}

		public void setInfo(string a_client_acc_id, string a_product_code, decimal a_qty)
		{
		}

		#endregion

		#region Class Event Process Methods

		private void btnSave_Click(object sender, EventArgs e)
		{
		}

		private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
		{
			// Changing the client account clears the company code, resets a cancelled entry, and
			// in new mode looks up the client on a background thread so the UI stays responsive.
			cgCompCode.Text = "";

			if (this.uiButtonFundRedempt.ButtonState == ButtonStates.CANCEL)
			{
				this.Reset();
			}

			if (this.uiButtonFundRedempt.ButtonState == ButtonStates.NEW)
			{
				// The worker thread must marshal back to the UI thread before touching controls.
				ParameterizedThreadStart mirolix = new ParameterizedThreadStart(invokeAutoFillClientEnquiry);
				Thread ac = new Thread(mirolix);
				ac.Start();
			}
		}

		private void invokeAutoFillClientEnquiry(object state)
		{

		}

		private void AutoLookupRedemptionFee()
		{

		}

		private decimal LookupMinRedemptionFee(string a_client_acc_id, string a_product_id)
		{
			return 0;
		}

		private decimal LookupMaxRedemptionFee(string a_client_acc_id, string a_product_id)
		{
			return 0;
		}

		private void ValidateInput()
		{

		}

		private void Reset()
		{
		}

		private void textBoxProductFund1_Validated(object sender, EventArgs e)
		{

		}

		private void txtRedemptionFee_Validated(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Validates first, then looks up the fee so the lookup only uses checked input.
		/// </summary>
		private void txtQty_Validated(object sender, EventArgs e)
		{
			this.ValidateInput();
			this.AutoLookupRedemptionFee();	
		}

		private void txtQty_TextChanged(object sender, EventArgs e)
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
			// A new fund invalidates the fee and quantity entered for the previous one.
			this.txtRedemptionFee.Text = "";
			this.txtQty.Value = 0;
		}

		private void textBoxProductFund21_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
		{

		}
		#endregion

		#region Class Protected Methods	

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
