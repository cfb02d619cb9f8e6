/*
 * Transfers one amount in one currency from each of several source accounts to a single target
 * account. initializeUI attaches the field validators and fills the account combo for the caller's
 * login group. The transfer button is enabled only when both currency and amount hold text. Each
 * transfer queues one cash-move handler per source account on the message-queue server.
 */
using System;
using System.Diagnostics;
using lib.ui.events;
using lib.ui.form;
using lib.util;
using obmeno.order;
using obmeno.trading;

#pragma warning disable 1591

namespace obmeno.ui
{
	public partial class ViewClientAccInternalTransferCash : UIFunctionFormView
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
		#region	private methods

		private void retrievePortfolio()
		{
			debugOut("ViewClientAccInternalTransferCash.retrievePortfolio()");
			
			//< LOGIN ID GROUP="e.g. BU001" ACC="e.g. CS01"/>
			string x_username = tradingSys.LoginID;
			// The group is the login ID without its last two characters, so a login of length 6
			// yields its first four characters.
			string x_acc_grp = x_username.Substring(0, x_username.Length - 2);
			
			SqlParameterRow	x_condition	= new SqlParameterRow(null);
			x_condition.Set("client_group", x_acc_grp);
			x_condition.Set("status_code", E_CaccStatus.Open);
			x_condition.Set("entity_action", E_CaccEntityAction.ActiveAccount);

			// Only open accounts in that group with the active-account entity action are offered.
			comboCacc.setDataSource("SelectCaccLookupByLogin", x_condition);
		}
		private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
		{
			Debug.Assert(txtFromCacc.TextString.Length==3, "Cacc id should not be blank");
			btnTransfer.Enabled =  txtCurrency.TextString.Length>0 && txtAmount.TextString.Length>0 ;
		}
		#endregion
		#region	protected overridden methods
		public override void initializeUI() 
		{
			base.initializeUI(); 
			txtCurrency.ValidateRoutine		+= new ValidateFieldEventHandler(txtCcy_ValidateRoutine);
			txtAmount.ValidateRoutine		+= new ValidateFieldEventHandler(txtAmt_ValidateRoutine);
			txtCacc.ValidatedValueChanged	+= new EventHandler(txtCacc_ValidatedValueChanged);
			retrievePortfolio();
		}
		#endregion
		#region	event handlers
		private CaccCashMoveInfo getCashMoveInfo(string a_from_cacc_id, string a_to_cacc_id, string a_ccy, decimal a_amt)
		{
			// Both legs carry the same currency and amount, so no conversion takes place.
			CaccCashMoveInfo x_info	= new CaccCashMoveInfo();
			x_info.FromCacc			= a_from_cacc_id;
			x_info.FromCcy			= a_ccy;
			x_info.FromCcy			= a_ccy;
			x_info.FromAmount		= a_amt;
			x_info.ToCacc			= a_to_cacc_id;
			x_info.ToCcy			= a_ccy;
			x_info.ToAmount			= a_amt;
			return x_info;
		}
		private void btnTransfer_Click(object sender, System.EventArgs e)
		{
			btnConfirmClient_Click(this, e);
			CaccMessageQueueServer x_server = ((CaccMessageQueueServer) ServerRegistry.TheInstance.find(typeof(CaccMessageQueueServer)));
			// Source accounts are separated by semicolons and empty pieces are dropped, so "A;B;"
			// gives two handlers, each moving the full amount.
			string[] x_from_caccs			= txtFromCacc.TextString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			int i							= 0;
			string x_ccy					= txtCurrency.TextString;
			decimal x_amt					= txtAmount.decValue();
			foreach (string x_from_cacc in x_from_caccs)
			{
				x_server.addHandlerQueuePerEntityID(new CaccCashMoveQueueHandler(getCashMoveInfo(x_from_cacc, txtToCacc.TextString, x_ccy, x_amt)));
				i++;
			}
			// Only writes debug output: for each non-empty target ID it logs the total moved, i
			// times the amount, e.g. 200 for two sources of 100.
			foreach (string x_info in condition.getString("cacc_id_to").Split(';'))
			if (x_info.Length>0)
			debugOut("CashMoveQueueHandler.CrAccountID" + x_info + " " + txtCurrency.TextString + " " + (i * x_amt));
		}
		private void txtToCacc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter) 
			{
				// Enter confirms the client and then transfers; btnTransfer_Click also calls the
				// confirm handler itself.
				btnConfirmClient_Click(null , null);
				btnTransfer_Click(null , null);
			}
		}

		#endregion
	}
}
