/*
 * Files a fund redemption (sell) order for one client. initializeUI loads the fund list into the
 * fund box. The client box and the fund box then supply the data rows that Save reads. Changing
 * the account clears the company code and, by the detail buttons' state, either resets the entry
 * or starts a worker thread. Save checks the client, fund and units, builds a FundOrderAction and
 * saves it.
 */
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
			InitializeComponent();
		}

		#endregion

		#region Class Public Methods

		public override void initializeUI()
		{
			// Loads the fund rows with an empty parameter set and gives them to the fund box as
			// its completion source; the query name is the subscription screen's, so both screens
			// list the same funds.
			this.textBoxProductFund21.setAutoCompleteSource(lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewFundSubscription.GetFundProduct", new lib.data.ParameterRow()));
		}

		public void setInfo(string a_client_acc_id, string a_product_code, decimal a_qty)
		{
		}

		#endregion

		#region Class Event Process Methods

		/// <summary>
		/// Files the redemption of the units typed of the fund picked for the client, at the fund's NAV, with the fee
		/// typed (a percentage), and clears the units for the next order.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// The checks run in the order client, fund, units, so the first missing one is
			// reported and nothing is saved until all three pass.
			System.Data.DataRow l_client = this.txtCacc.findClientInfo();
			if (l_client == null)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Client");
			}
			System.Data.DataRow l_fund = this.textBoxProductFund21.DataRow();
			if (l_fund == null)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Fund");
			}
			// Zero or negative units are rejected with the same null-value error as a missing
			// field; for example, the 0 left after a previous Save fails here.
			if (this.txtQty.getValue() <= 0)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Units");
			}
			// The order is a sell ("S") at the fund row's nav_price with units in qty, where the
			// subscription screen fills order_amt instead.
			FundOrderAction l_order = new FundOrderAction();
			l_order.client_acc_id = (string)l_client["client_acc_id"];
			l_order.product_id = (string)l_fund["product_code"];
			l_order.bs_flag = "S";
			l_order.qty = this.txtQty.getValue();
			l_order.fee_rate = this.txtRedemptionFee.getValue();
			// A fund row whose nav_price is DBNull makes Convert.ToDecimal throw, so no order is
			// saved.
			l_order.price = Convert.ToDecimal(l_fund["nav_price"]);
			l_order.status = "N";
			l_order.input_channel = "MTS";
			l_order.save(l_client, l_fund);
			// Only the units are cleared, so the client, fund and fee stay in place for the next
			// order.
			this.txtQty.Value = 0;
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
				ParameterizedThreadStart threadStart = new ParameterizedThreadStart(invokeAutoFillClientEnquiry);
				// The thread is started and not joined, so the handler returns at once.
				Thread thread = new Thread(threadStart);
				thread.Start();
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
			// Setting the units to 0 means Save rejects the order until new units are typed for
			// the new fund.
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
			this.lblCacc = new System.Windows.Forms.Label();
			this.txtCacc = new obmeno.control.TextBoxClient();
			this.lblCompCode = new System.Windows.Forms.Label();
			this.cgCompCode = new lib.ui.control.UITextBox();
			this.lblFund = new System.Windows.Forms.Label();
			this.textBoxProductFund21 = new obmeno.control.TextBoxProductFund();
			this.lblQty = new System.Windows.Forms.Label();
			this.txtQty = new lib.ui.control.UINumericTextBox();
			this.lblRedemptionFee = new System.Windows.Forms.Label();
			this.txtRedemptionFee = new lib.ui.control.UINumericTextBox();
			this.uiButtonFundRedempt = new obmeno.control.detail.UIDetailButtons();
			this.btnSave = new lib.ui.control.UIButton();
			this.uiButtonFundRedempt.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCacc
			// 
			this.lblCacc.Location = new System.Drawing.Point(8, 12);
			this.lblCacc.Name = "lblCacc";
			this.lblCacc.Size = new System.Drawing.Size(96, 20);
			this.lblCacc.Text = "Client A/C";
			// 
			// txtCacc
			// 
			this.txtCacc.Location = new System.Drawing.Point(112, 10);
			this.txtCacc.Name = "txtCacc";
			this.txtCacc.Size = new System.Drawing.Size(120, 20);
			this.txtCacc.TabIndex = 0;
			this.txtCacc.ValidatedValueChanged += new System.EventHandler(this.txtCacc_ValidatedValueChanged);
			// 
			// lblCompCode
			// 
			this.lblCompCode.Location = new System.Drawing.Point(8, 38);
			this.lblCompCode.Name = "lblCompCode";
			this.lblCompCode.Size = new System.Drawing.Size(96, 20);
			this.lblCompCode.Text = "Company Code";
			// 
			// cgCompCode
			// 
			this.cgCompCode.Location = new System.Drawing.Point(112, 36);
			this.cgCompCode.Name = "cgCompCode";
			this.cgCompCode.Size = new System.Drawing.Size(120, 20);
			this.cgCompCode.TabIndex = 1;
			// 
			// lblFund
			// 
			this.lblFund.Location = new System.Drawing.Point(8, 64);
			this.lblFund.Name = "lblFund";
			this.lblFund.Size = new System.Drawing.Size(96, 20);
			this.lblFund.Text = "Fund";
			// 
			// textBoxProductFund21
			// 
			this.textBoxProductFund21.Location = new System.Drawing.Point(112, 62);
			this.textBoxProductFund21.Name = "textBoxProductFund21";
			this.textBoxProductFund21.Size = new System.Drawing.Size(120, 20);
			this.textBoxProductFund21.TabIndex = 2;
			this.textBoxProductFund21.Validated += new System.EventHandler(this.textBoxProductFund21_Validated);
			// 
			// lblQty
			// 
			this.lblQty.Location = new System.Drawing.Point(8, 90);
			this.lblQty.Name = "lblQty";
			this.lblQty.Size = new System.Drawing.Size(96, 20);
			this.lblQty.Text = "Units";
			// 
			// txtQty
			// 
			this.txtQty.Location = new System.Drawing.Point(112, 88);
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(120, 20);
			this.txtQty.TabIndex = 3;
			this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
			this.txtQty.Validated += new System.EventHandler(this.txtQty_Validated);
			// 
			// lblRedemptionFee
			// 
			this.lblRedemptionFee.Location = new System.Drawing.Point(8, 116);
			this.lblRedemptionFee.Name = "lblRedemptionFee";
			this.lblRedemptionFee.Size = new System.Drawing.Size(96, 20);
			this.lblRedemptionFee.Text = "Redemption Fee";
			// 
			// txtRedemptionFee
			// 
			this.txtRedemptionFee.Location = new System.Drawing.Point(112, 114);
			this.txtRedemptionFee.Name = "txtRedemptionFee";
			this.txtRedemptionFee.Size = new System.Drawing.Size(120, 20);
			this.txtRedemptionFee.TabIndex = 4;
			this.txtRedemptionFee.Validated += new System.EventHandler(this.txtRedemptionFee_Validated);
			// 
			// btnSave
			// 
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(64, 24);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// uiButtonFundRedempt
			// 
			this.uiButtonFundRedempt.Controls.Add(this.btnSave);
			this.uiButtonFundRedempt.Location = new System.Drawing.Point(8, 144);
			this.uiButtonFundRedempt.Name = "uiButtonFundRedempt";
			this.uiButtonFundRedempt.Size = new System.Drawing.Size(224, 32);
			this.uiButtonFundRedempt.TabIndex = 5;
			// 
			// ViewFundRedemption
			// 
			this.Controls.Add(this.lblCacc);
			this.Controls.Add(this.txtCacc);
			this.Controls.Add(this.lblCompCode);
			this.Controls.Add(this.cgCompCode);
			this.Controls.Add(this.lblFund);
			this.Controls.Add(this.textBoxProductFund21);
			this.Controls.Add(this.lblQty);
			this.Controls.Add(this.txtQty);
			this.Controls.Add(this.lblRedemptionFee);
			this.Controls.Add(this.txtRedemptionFee);
			this.Controls.Add(this.uiButtonFundRedempt);
			this.Name = "ViewFundRedemption";
			this.Size = new System.Drawing.Size(248, 186);
			this.uiButtonFundRedempt.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblCacc;
		/// <summary>
		/// Save reads this box's client row through findClientInfo, and its ValidatedValueChanged
		/// event drives the account-change flow.
		/// </summary>
		private obmeno.control.TextBoxClient txtCacc;
		private System.Windows.Forms.Label lblCompCode;
		private lib.ui.control.UITextBox cgCompCode;
		private System.Windows.Forms.Label lblFund;
		/// <summary>
		/// This box's current DataRow supplies product_code and nav_price for the order.
		/// </summary>
		private obmeno.control.TextBoxProductFund textBoxProductFund21;
		private System.Windows.Forms.Label lblQty;
		private lib.ui.control.UINumericTextBox txtQty;
		private System.Windows.Forms.Label lblRedemptionFee;
		private lib.ui.control.UINumericTextBox txtRedemptionFee;
		/// <summary>
		/// This panel's ButtonState, CANCEL or NEW, decides what an account change does; the Save
		/// button sits inside it.
		/// </summary>
		private obmeno.control.detail.UIDetailButtons uiButtonFundRedempt;
		private lib.ui.control.UIButton btnSave;


		#endregion
	}
}
