/*
 * Converts an amount from one currency to another. Picking a currency fills its rate from the
 * lookup row, and each validated amount or rate field is reformatted and calls calcToAmt, which
 * fills in the target amount. The New button enables the entry fields and resets the dataset table
 * to an empty field list. Transfer confirms the client, builds a cash-move record from the
 * validated dataset row and queues a handler for it on the message-queue server.
 */
using System;
using System.Data;
using lib.data;
using lib.ui.events;
using lib.ui.form;
using lib.util;
using obmeno.order;

#pragma warning disable 1591

namespace obmeno.ui
{
	public partial class ViewCashMoveFX : UIFunctionFormView
	{
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
		#region control event handlers
		/// <summary>
		/// Enables every entry control and its lookup button in one chained assignment, then resets
		/// the table so earlier values are gone.
		/// </summary>
		private void tbNew_ActionPerformed(object sender, EventArgs e)
		{
			txtFromCcy.Enabled = cbFromCcyLookup.Enabled 
							   = txtFromAmt.Enabled
							   = txtFromRate.Enabled
							   = txtToCcy.Enabled
							   = cbToCcyLookup.Enabled
							   = txtToAmt.Enabled
							   = txtToRate.Enabled
							   = txtHalfSpread.Enabled
							   = txtExrateMemo.Enabled
							   = true;
			clearFields();
		}
		#endregion
		#region	protected overridden methods
		public override void initializeUI() 
		{
			base.initializeUI();

			txtFromAmt.ValidateRoutine = (a_obj1, a_obj2) =>
			{
				// The routine fails when the text does not parse to a decimal; on success the
				// field is rewritten in its rounded, formatted form.
				bool x_result = null != txtFromAmt.decValue();

				if (x_result)
					txtFromAmt.TextString = Format.formatDecimal(txtFromAmt.decValue().RoundUsingDecimal()).ToString();

				return x_result;
			};

			txtToAmt.ValidateRoutine = (a_obj1, a_obj2) =>
			{
				bool x_result = null != txtToAmt.decValue();

				if (x_result)
					txtToAmt.TextString = Format.formatDecimal(txtToAmt.decValue().RoundUsingDecimal()).ToString();

				return x_result;
			};
		}
		#endregion
		#region	private methods
		private void clearFields()
		{
			// The table is emptied and its fields are declared again from the list; a super user
			// also gets the pws field.
			dataset.Table.Clear();
			string x_fieldlist = "from_ccy,from_amt,from_rate,to_ccy,to_amt,to_rate,half_spread,exrate_memo";
			if (user.SuperUser)
				x_fieldlist += ",pws";
			dataset.Table.parse(x_fieldlist.Split(','));
		}
		#endregion
		#region	event handlers
		private void btnTransfer_Click(object sender, EventArgs e)
		{
			btnConfirmClient_Click(this, e);
			CaccMessageQueueServer x_server = ((CaccMessageQueueServer) ServerRegistry.TheInstance.find(typeof(CaccMessageQueueServer)));
			CaccCashMoveInfo[] x_cc_info = getCashMoveInfo();
			setDataSetTable();
			// getCashMoveInfo returns null when no row passes update validation, and then nothing
			// is queued; otherwise each record gets its own handler.
			if (x_cc_info != null)
			{
				foreach (CaccCashMoveInfo x_info in x_cc_info)
				{
					x_server.addHandlerQueuePerEntityID(new CaccCashMoveQueueHandler(x_info));
				}
			}
		}
		private CaccCashMoveInfo[] getCashMoveInfo()
		{
			DataRow x_row = getDataSetRow(E_ValidateMode.UPDATE);
			if (x_row != null) 
			{
				CaccCashMoveInfo x_result = new CaccCashMoveInfo(x_row);
				// The memo text fills both the rate memo and the first invoice remark line.
				x_result.ExrateMemo			= 
				x_result.InvoiceRemarkLine1	= txtExrateMemo.TextString;
				return new CaccCashMoveInfo[]{ x_result };
			}
			return null;
		}
		private void calcToAmt()
		{
			// to_rate must be positive because it is the divisor below; from_rate may be zero,
			// which gives a zero result; the spread is a percent from 0 to 100. If any check
			// fails, the target amount is blanked.
			if	(  condition.getDecimal("from_rate")>=0
				&& condition.getDecimal("to_rate")>0
				&& condition.getDecimal("from_amt") > 0
				&& condition.getDecimal("half_spread")>=0
				&& condition.getDecimal("half_spread")<=100
				&& condition.getString("from_ccy").Length>0
				&& condition.getString("to_ccy").Length>0
				)
			{
				decimal	x_amt			= condition.getDecimal("from_amt");
				// For example, from_amt 1000, from_rate 7.8, to_rate 1 and half_spread 0.5 give
				// x_rate 7.8 and x_half_spread 0.005, so the result is 7839 with the spread
				// applied and 7800 without it.
				decimal	x_rate			= condition.getDecimal("from_rate")/condition.getDecimal("to_rate");
				decimal	x_half_spread	= condition.getDecimal("half_spread")/100;
				// According to the parameter 'clc_exr_rate': if it is 'y', the half spread is applied,
				// i.e. x_amt * (1 + x_half_spread) * x_rate; otherwise only x_amt * x_rate is calculated.
				string x_clc_exr_rate = Config.getSystemAppSetting("clc_exr_rate", "n", "admin");
				if (string.Equals(x_clc_exr_rate, "y", StringComparison.OrdinalIgnoreCase) || x_clc_exr_rate == "1")
				{
					decimal x_toAmt = x_amt * (1 + x_half_spread) * x_rate;
					txtToAmt.TextString = Format.formatCurrency(x_toAmt);
				}
				else
				{
					decimal x_toAmt = x_amt * x_rate;
					txtToAmt.TextString = Format.formatCurrency(x_toAmt);
				}
			}
			else
			{
				txtToAmt.TextString = null;
			}
		}
		private void txtFromAmt_Validated(object sender, EventArgs e)
		{
			// An empty amount is reported, cleared and refocused; the recalculation below runs in
			// either branch.
			if (txtFromAmt.TextString == null || txtFromAmt.TextString.Length == 0)
			{
				StandardMessageBox.show(E_MSG.INVALID_AMOUNT);
				txtFromAmt.TextString = null;
				txtFromAmt.Focus();
			}
			else 
			{
				txtFromAmt.TextString = Format.formatCurrency(txtFromAmt.decValue());
			}
			calcToAmt();
		}

		private void txtFromRate_Validated(object sender, EventArgs e)
		{
			// Negative rates are rejected like empty ones; accepted rates are shown with six
			// decimals.
			if (txtFromRate.TextString == null || 
				txtFromRate.TextString.Length == 0 || 
				txtFromRate.decValue() < 0 )
			{
				StandardMessageBox.show(E_MSG.INVALID_EXRATE);
				txtFromRate.TextString = null;
				txtFromRate.Focus();
			}
			else 
			{
				txtFromRate.TextString = Format.formatNum(txtFromRate.decValue(),6);
			}
			calcToAmt();
		}

		private void txtToRate_Validated(object sender, EventArgs e)
		{
			if (txtToRate.TextString == null || 
				txtToRate.TextString.Length == 0 || 
				txtToRate.decValue() < 0) 
			{
				StandardMessageBox.show(E_MSG.INVALID_EXRATE);
				txtToRate.TextString = null;
				txtToRate.Focus();
			}
			else 
			{
				txtToRate.TextString = Format.formatNum(txtToRate.decValue(),6);
			}
			calcToAmt();
		}


		private void txtFromCcy_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
		{
			// A missing TT buy rate leaves the rate field empty instead of casting DBNull to
			// decimal; the same column supplies the rate for both currencies.
			txtFromRate.TextString = (DBNull.Value	== e.Selected["exrate_tt_buy"])	? "" : Format.formatNum((decimal) e.Selected["exrate_tt_buy"], 6);
			calcToAmt();
		}

		private void txtToCcy_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
		{
			txtToRate.TextString = (DBNull.Value	== e.Selected["exrate_tt_buy"])	? "" : Format.formatNum((decimal) e.Selected["exrate_tt_buy"], 6);
			calcToAmt();
		}
		#endregion
	}
}
