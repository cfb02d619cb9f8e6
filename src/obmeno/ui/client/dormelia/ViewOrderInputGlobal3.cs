/*
 * Adapts the order input view so that every exchange is accepted, and hides two controls on top of
 * the parent's UI setup. It also carries the exchange lock through saved settings. getMiscSettings
 * writes the lock as "1" or "0". setMiscSettings reads the lock back and, when it is on, restores
 * the saved exchange text and validates it. storeLockedInputInfo copies the exchange into
 * inputInfo only while the lock is checked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.core;
using lib.ui.events;
using obmeno.control;
using obmeno.info;
using obmeno.pricefeed;
using Janus.Windows.GridEX;
using mts.client.util;
using mts.dde;

namespace obmeno.ui.client.dormelia
{
	/// <summary>
	/// Summary description for ViewOrderInputGlobal3.
	/// </summary>
	public class ViewOrderInputGlobal3 : obmeno.ui.client.dormelia.ViewOrderInputVELTEVEL3
	{
		#region Constructors and Destructor
		public ViewOrderInputGlobal3()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ViewOrderInputGlobal3
			// 
			this.Name = "ViewOrderInputGlobal3";
		}
		#endregion
		#region UI
		public override void initializeUI()
		{
			base.initializeUI();
			// Runs after the base setup, so these controls stay hidden even if the parent showed
			// them.
			this.lblHkdCNYEquivalent.Hide();
			this.btnSellOrders.Hide();
		}

		public override bool isExchangeSupported(string a_exchange) {
			// Returns true for any code, including null or empty, so the parent's setValue always
			// takes its supported-exchange branch: it hides the product list and calls
			// shortcutFuncSellPortfolio.
			return true;
		}
		protected void setupExchangeInfo(string a_exchange) {
		}
		
		private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
		{
		}

        private void cbLockProduct_CheckedChanged(object sender, EventArgs e) {
        }
		
		private void cbLockExchange_CheckedChanged(object sender, EventArgs e)
		{
		}

		protected virtual void setSGXFeatureEx(string a_exchange_code) {
		}
		#endregion
		#region Misc Setting
		protected override void getMiscSettings(ViewOrderInput.Setting a_setting) {
			base.getMiscSettings(a_setting);
			// The lock is stored as "1" when checked and "0" otherwise, which is the form
			// setMiscSettings expects to read back.
			a_setting.lockExchange = this.cbLockExchange.Checked?"1":"0";
		}
		
		protected override void setMiscSettings(ViewOrderInput.Setting a_setting) {
			base.setMiscSettings(a_setting);

			// Only the exact string "1" turns the lock on; null, "0" or any other value leaves it
			// off.
			cbLockExchange.Checked = (a_setting.lockExchange != null && a_setting.lockExchange.Equals("1"));
			if (cbLockExchange.Checked) {
				txtExchange.Text = a_setting.ex;
				// Calls the validated handler directly with null arguments, so the restored
				// exchange text is validated without any user action.
				txtExchange_Validated(null, null);
			}
		}
		#endregion
		#region Misc
		protected override void resetValue() {
			base.resetValue();
		}
		
		public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date) {
			
			base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
			setupExchangeInfo(a_exchange);
		}

		protected override void storeLockedInputInfo(ViewOrderInput.InputOrderInfo a_info) {
			base.storeLockedInputInfo(a_info);
			if (cbLockExchange.Checked) {
				// While the lock is off, the exchange from a_info is not kept, even though the
				// base call has already run.
				inputInfo.Ex = a_info.Ex;
			}
		}
		#endregion

	}
}
