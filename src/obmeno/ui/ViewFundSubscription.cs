/*
 * Takes a fund subscription for a client account: the user picks the account and a fund and types
 * an amount and fee, and Save turns them into a buy order priced at the fund row's NAV. Save and
 * Calc share the same two checks, the fee range and the fund's minimum amount. Each check throws
 * an AppException that stops the rest of the click, so nothing is filed when one fails. Entering
 * an account clears the company code and, with the detail buttons in NEW state, fetches the client
 * on a worker thread and posts its site_id back to the screen thread. Choosing a fund clears the
 * fee and amount.
 */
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
			InitializeComponent();
		}

		#endregion

		#region Class Public Methods

		public override void initializeUI()
		{
			// Loads the fund box's autocomplete list from the named query with an empty parameter
			// row; base.initializeUI is not called here.
			this.textBoxProductFund21.setAutoCompleteSource(lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewFundSubscription.GetFundProduct", new lib.data.ParameterRow()));
		}

		/// <summary>
		/// UI 的儲存動作
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Unlike Calc, this does not fill an empty fee; the two checks run before
			// saveSubscription, and an exception from either leaves the order unsaved.
			this.RefreshTotalAmount();			
			this.ValidateSubFee();
			this.ValidatedMinSubAmnt();
			this.saveSubscription();
		}

		/// <summary>
		/// Files the subscription of the amount typed in the fund picked for the client, at the fund's NAV, and clears
		/// the amount for the next order.
		/// </summary>
		private void saveSubscription()
		{
			DataRow l_client = this.textBoxCacc.findClientInfo();
			// Each missing input throws before any order is built; an amount of 0 or less counts
			// as missing.
			if (l_client == null)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Client");
			}
			DataRow l_fund = this.textBoxProductFund21.DataRow();
			if (l_fund == null)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Fund");
			}
			if (this.txtSubAmt.getValue() <= 0)
			{
				throw new lib.exception.AppException("Error.NullValue", "=Amount");
			}
			FundOrderAction l_order = new FundOrderAction();
			l_order.client_acc_id = (string)l_client["client_acc_id"];
			l_order.product_id = (string)l_fund["product_code"];
			l_order.bs_flag = "B";
			l_order.order_amt = this.txtSubAmt.getValue();
			l_order.fee_rate = this.txtSubFee.getValue();
			// Convert.ToDecimal throws InvalidCastException on a DB null, so a fund row without
			// nav_price fails here, before save.
			l_order.price = Convert.ToDecimal(l_fund["nav_price"]);
			l_order.status = "N";
			l_order.input_channel = "MTS";
			l_order.save(l_client, l_fund);
			// Reached only when save returns normally; if it throws, the typed amount stays for
			// another try.
			this.txtSubAmt.Value = 0;
		}

		private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
		{
			// Cleared at once so a site from the previous account never shows beside the new one
			// while the lookup runs.
			cgCompCode.Text = "";

			if (this.uiButtonFundSubs.ButtonState == ButtonStates.CANCEL)
			{
				this.Reset();
			}

			if (this.uiButtonFundSubs.ButtonState == ButtonStates.NEW)
			{
				// A new thread per change keeps the client lookup off the screen thread.
				ParameterizedThreadStart threadStart = new ParameterizedThreadStart(invokeAutoFillClientEnquiry);
				Thread thread = new Thread(threadStart);
				thread.Start();
			}
		}

		/// <summary>
		/// Runs on a worker thread: looks the client up and, back on the screen's thread, fills the company code with
		/// the company (site) that holds the account.
		/// </summary>
		private void invokeAutoFillClientEnquiry(object state)
		{
			DataRow l_client = this.textBoxCacc.retrieveClientInfo(this.textBoxCacc.getFormattedClientAccCode());
			// Stops when no client matches or the form has been disposed meanwhile, since
			// BeginInvoke needs a live window handle.
			if (l_client == null || this.IsDisposed)
			{
				return;
			}
			// The text box is set on the screen thread, not from the worker.
			this.BeginInvoke((MethodInvoker)delegate
			{
				this.cgCompCode.Text = Convert.ToString(l_client["site_id"]);
			});
		}

		/// <summary>
		/// An empty fee takes the fund's least fee for the account.
		/// </summary>
		private void AutoLookupSubscriptionFee() 
		{
			if (this.txtSubFee.Text.Trim().Length == 0)
			{
				this.txtSubFee.Value = this.LookupMinSubFee(this.textBoxCacc.Text, this.textBoxProductFund21.Text);
			}
		}

		private void txtSubFee_Validated(object sender, EventArgs e)
		{
			// A fee edit rechecks the minimum amount, not the fee range.
			this.ValidatedMinSubAmnt();
		}

		/// <summary>
		/// The least fee of the fund picked (its min_sub_fee), 0 when it has none.
		/// </summary>
		private decimal LookupMinSubFee(string a_client_acc_id, string a_product_id) 
		{
			DataRow l_fund = this.textBoxProductFund21.DataRow();
			// The account and product arguments are not read; the fund row picked decides, and a
			// missing row or a DB-null min_sub_fee gives a lower bound of 0.
			return l_fund == null || l_fund.IsNull("min_sub_fee") ? 0 : Convert.ToDecimal(l_fund["min_sub_fee"]);
		}

		private decimal LookupMaxSubFee(string a_client_acc_id, string a_product_id) 
		{
			// The same upper bound for every account and fund.
			return 999.99M;
		}
		
		private void RefreshTotalAmount()
		{

		}

		/// <summary>
		/// The fee typed must lie between the lowest and highest fee the account and fund allow.
		/// </summary>
		private void ValidateSubFee()
		{
			decimal l_fee = this.txtSubFee.getValue();
			// Both bounds are inclusive: with min_sub_fee 1.5, a fee of 1.5 passes, 1.4 throws
			// with "1.4" as its detail, and so does 1000 against 999.99.
			if (l_fee < this.LookupMinSubFee(this.textBoxCacc.Text, this.textBoxProductFund21.Text)
				|| l_fee > this.LookupMaxSubFee(this.textBoxCacc.Text, this.textBoxProductFund21.Text))
			{
				throw new lib.exception.AppException("Error.InvalidSubFee", l_fee.ToString());
			}
		}

		/// <summary>
		/// An amount given must reach the fund's minimum subscription (min_sub_amt of its row), where it has one; no
		/// amount (0, as after a Save) is not checked.
		/// </summary>
		private void ValidatedMinSubAmnt()
		{
			DataRow l_fund = this.textBoxProductFund21.DataRow();
			// The column test lets a fund row from a table without min_sub_amt pass; with
			// min_sub_amt 1000, an amount of 500 throws and 1000 passes.
			if (l_fund != null && l_fund.Table.Columns.Contains("min_sub_amt") && !l_fund.IsNull("min_sub_amt")
				&& this.txtSubAmt.getValue() != 0 && this.txtSubAmt.getValue() < Convert.ToDecimal(l_fund["min_sub_amt"]))
			{
				throw new lib.exception.AppException("Error.BelowMinSubAmt", l_fund["min_sub_amt"].ToString());
			}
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
			// Fee and amount are cleared so values typed for the previous fund are not checked or
			// saved against the new one.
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

			// Field<string> gives null for a DB null, which falls back to "N".
			string diff_dividend = this.textBoxProductFund21.DataRow().Field<string>("DIFF_DIVIDEND");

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
			if (String.IsNullOrEmpty(a_product_id) || String.IsNullOrEmpty(a_client_acc_id)) 
			{
				return null;
			}

			return null;
		}

		private void txtDividend_ValueChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Fills the fund's fee when none is typed and checks the fee and the amount as Save does.
		/// </summary>
		private void btnCalc_Click(object sender, EventArgs e)
		{
			// The fee is filled first, so a blank fee box is checked as the fund's minimum.
			this.AutoLookupSubscriptionFee();
			this.ValidateSubFee();
			this.ValidatedMinSubAmnt();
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
			this.lblCacc = new System.Windows.Forms.Label();
			this.textBoxCacc = new obmeno.control.TextBoxClient();
			this.lblCompCode = new System.Windows.Forms.Label();
			this.cgCompCode = new lib.ui.control.UITextBox();
			this.lblFundBroker = new System.Windows.Forms.Label();
			this.textBoxFundBroker1 = new obmeno.control.TextBoxFundBroker();
			this.lblFund = new System.Windows.Forms.Label();
			this.textBoxProductFund21 = new obmeno.control.TextBoxProductFund();
			this.lblSubAmt = new System.Windows.Forms.Label();
			this.txtSubAmt = new lib.ui.control.UINumericTextBox();
			this.lblSubFee = new System.Windows.Forms.Label();
			this.txtSubFee = new lib.ui.control.UINumericTextBox();
			this.uiButtonFundSubs = new obmeno.control.detail.UIDetailButtons();
			this.btnCalc = new lib.ui.control.UIButton();
			this.btnSave = new lib.ui.control.UIButton();
			this.uiButtonFundSubs.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCacc
			// 
			this.lblCacc.Location = new System.Drawing.Point(8, 12);
			this.lblCacc.Name = "lblCacc";
			this.lblCacc.Size = new System.Drawing.Size(96, 20);
			this.lblCacc.Text = "Client A/C";
			// 
			// textBoxCacc
			// 
			this.textBoxCacc.Location = new System.Drawing.Point(112, 10);
			this.textBoxCacc.Name = "textBoxCacc";
			this.textBoxCacc.Size = new System.Drawing.Size(120, 20);
			this.textBoxCacc.TabIndex = 0;
			this.textBoxCacc.ValidatedValueChanged += new System.EventHandler(this.txtCacc_ValidatedValueChanged);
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
			// lblFundBroker
			// 
			this.lblFundBroker.Location = new System.Drawing.Point(8, 64);
			this.lblFundBroker.Name = "lblFundBroker";
			this.lblFundBroker.Size = new System.Drawing.Size(96, 20);
			this.lblFundBroker.Text = "Fund House";
			// 
			// textBoxFundBroker1
			// 
			this.textBoxFundBroker1.Location = new System.Drawing.Point(112, 62);
			this.textBoxFundBroker1.Name = "textBoxFundBroker1";
			this.textBoxFundBroker1.Size = new System.Drawing.Size(120, 20);
			this.textBoxFundBroker1.TabIndex = 2;
			this.textBoxFundBroker1.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.textBoxFundBroker1_LookupValueChanged);
			this.textBoxFundBroker1.Validated += new System.EventHandler(this.textBoxFundBroker1_Validated);
			// 
			// lblFund
			// 
			this.lblFund.Location = new System.Drawing.Point(8, 90);
			this.lblFund.Name = "lblFund";
			this.lblFund.Size = new System.Drawing.Size(96, 20);
			this.lblFund.Text = "Fund";
			// 
			// textBoxProductFund21
			// 
			this.textBoxProductFund21.Location = new System.Drawing.Point(112, 88);
			this.textBoxProductFund21.Name = "textBoxProductFund21";
			this.textBoxProductFund21.Size = new System.Drawing.Size(120, 20);
			this.textBoxProductFund21.TabIndex = 3;
			this.textBoxProductFund21.Validated += new System.EventHandler(this.textBoxProductFund21_Validated);
			// 
			// lblSubAmt
			// 
			this.lblSubAmt.Location = new System.Drawing.Point(8, 116);
			this.lblSubAmt.Name = "lblSubAmt";
			this.lblSubAmt.Size = new System.Drawing.Size(96, 20);
			this.lblSubAmt.Text = "Amount";
			// 
			// txtSubAmt
			// 
			this.txtSubAmt.Location = new System.Drawing.Point(112, 114);
			this.txtSubAmt.Name = "txtSubAmt";
			this.txtSubAmt.Size = new System.Drawing.Size(120, 20);
			this.txtSubAmt.TabIndex = 4;
			this.txtSubAmt.TextChanged += new System.EventHandler(this.txtSubAmt_TextChanged);
			this.txtSubAmt.Validated += new System.EventHandler(this.txtSubAmt_Validated);
			// 
			// lblSubFee
			// 
			this.lblSubFee.Location = new System.Drawing.Point(8, 142);
			this.lblSubFee.Name = "lblSubFee";
			this.lblSubFee.Size = new System.Drawing.Size(96, 20);
			this.lblSubFee.Text = "Subscription Fee";
			// 
			// txtSubFee
			// 
			this.txtSubFee.Location = new System.Drawing.Point(112, 140);
			this.txtSubFee.Name = "txtSubFee";
			this.txtSubFee.Size = new System.Drawing.Size(120, 20);
			this.txtSubFee.TabIndex = 5;
			this.txtSubFee.Validated += new System.EventHandler(this.txtSubFee_Validated);
			// 
			// btnCalc
			// 
			this.btnCalc.Name = "btnCalc";
			this.btnCalc.Size = new System.Drawing.Size(64, 24);
			this.btnCalc.TabIndex = 0;
			this.btnCalc.Text = "Calc";
			this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
			// 
			// btnSave
			// 
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(64, 24);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// uiButtonFundSubs
			// 
			this.uiButtonFundSubs.Controls.Add(this.btnCalc);
			this.uiButtonFundSubs.Controls.Add(this.btnSave);
			this.uiButtonFundSubs.Location = new System.Drawing.Point(8, 170);
			this.uiButtonFundSubs.Name = "uiButtonFundSubs";
			this.uiButtonFundSubs.Size = new System.Drawing.Size(224, 32);
			this.uiButtonFundSubs.TabIndex = 6;
			// 
			// ViewFundSubscription
			// 
			this.Controls.Add(this.lblCacc);
			this.Controls.Add(this.textBoxCacc);
			this.Controls.Add(this.lblCompCode);
			this.Controls.Add(this.cgCompCode);
			this.Controls.Add(this.lblFundBroker);
			this.Controls.Add(this.textBoxFundBroker1);
			this.Controls.Add(this.lblFund);
			this.Controls.Add(this.textBoxProductFund21);
			this.Controls.Add(this.lblSubAmt);
			this.Controls.Add(this.txtSubAmt);
			this.Controls.Add(this.lblSubFee);
			this.Controls.Add(this.txtSubFee);
			this.Controls.Add(this.uiButtonFundSubs);
			this.Name = "ViewFundSubscription";
			this.Size = new System.Drawing.Size(248, 212);
			this.uiButtonFundSubs.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblCacc;
		private obmeno.control.TextBoxClient textBoxCacc;
		private System.Windows.Forms.Label lblCompCode;
		private lib.ui.control.UITextBox cgCompCode;
		private System.Windows.Forms.Label lblFundBroker;
		private obmeno.control.TextBoxFundBroker textBoxFundBroker1;
		private System.Windows.Forms.Label lblFund;
		private obmeno.control.TextBoxProductFund textBoxProductFund21;
		private System.Windows.Forms.Label lblSubAmt;
		private lib.ui.control.UINumericTextBox txtSubAmt;
		private System.Windows.Forms.Label lblSubFee;
		private lib.ui.control.UINumericTextBox txtSubFee;
		private obmeno.control.detail.UIDetailButtons uiButtonFundSubs;
		private lib.ui.control.UIButton btnCalc;
		private lib.ui.control.UIButton btnSave;

		#endregion

	}
}
