using System;
using System.Windows.Forms;
using obmeno.data;
using obmeno.order;
using lib.ui;
using lib.core;
using lib.client;
using lib.util;
using lib.ui.control;
using obmeno.ui.control;
using lib.gui;
using lib.data;
using lib.ui.events;
using Janus.Windows.CalendarCombo;
using obmeno.config;
using System.Data;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputGlobal5.
	/// </summary>
	public class ViewOrderInputGlobal5 : ViewOrderInputAll
	{
		public ViewOrderInputGlobal5() : base()
		{
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
		{
        }
        #endregion

        #region override UIBasicFormView Function Block

        /// <summary>
        /// Does not call base.initializeUI, so none of the base set-up runs for this view.
        /// </summary>
        public override void initializeUI()
        {

        }
        #endregion
        #region override ViewOrderInput Function Block

        private void btnBuy_Click(object sender, EventArgs e)
        {
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
        }

        public override void resetScreen()
        {
        }
        private void ViewOrderInputGlobal1_FormKeyDown(object sender, KeyEventArgs e)
        {
		}

		private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

		private void debugOut(Object a_msg, params Object[] a_param)
		{
			// The prefix says ViewOrderInputGlobal1, not this class name, so searches of the log
			// must use that text.
			base.debugOut("ViewOrderInputGlobal1: " + a_msg, a_param);
		}
		/// <summary>
		/// Apply simple checking for When New Submit
		/// </summary>
		/// <param name="a_bs">B/S</param>
		/// <param name="a_exchange">Exchange</param>
		/// <param name="a_product_code">Product Code</param>
		/// <param name="a_client_acc_code">Client Acc Code</param>
		/// <param name="a_order_type">Order Type</param>
		/// <param name="a_price">Price</param>
		/// <param name="a_qty">Qty</param>
		/// <param name="a_condition">Condition</param>
		/// <param name="a_cacc_order_row">CACC Order Table Row</param>
		public override void setValue(String a_bs, String a_exchange, String a_product_code, String a_client_acc_code, String a_order_type, Decimal a_price, Decimal a_qty, String a_condition, System.Data.DataRow a_cacc_order_row, String a_validity, DateTime a_expiry_date)
        {
        }

		private void refreshPSCode()
        {
        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
        }

		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
			// Logged at DEBUG_LEVEL_OFF; the base pre-send step is not called, so nothing is added
			// to the order info here.
			lib.core.AppInfoFunc.debugOut(this, "c444: sendOrderBefore 'NG1'", lib.core.AppInfoFunc.DEBUG_LEVEL_OFF);
		}
		/// <summary>
		/// This method is used for determining whether the selected market is a local market
		/// </summary>
		/// <param name="a_exchange_code"> The exchange code </param>
		/// <returns> True if it is a local market, false otherwise. </returns>
		protected virtual bool isLocalMarket(String a_exchange_code)
        {
            // Always true, so every exchange counts as local unless a subclass overrides this.
            return true;
        }
        #endregion
        #region Control Event Handle Function Block

		private void viewOrderInputCondition_ConditionChanged(object sender, EventArgs e)
		{
		}
        
        /// <summary>
        /// Empty, and base.sendOrder is not called, so this view never sends an order itself.
        /// </summary>
        protected override void sendOrder()
        {
        }
		#endregion

		#region External Call Handling
		protected void forceSetBSColor(String a_bs)
		{
		}

		/// <summary>
		/// Empty, so the buy and sell buttons keep their colours whatever the side.
		/// </summary>
		protected override void setBSColor(String a_bs)
		{
        }

		private void txtProduct_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
		{
		}

		#endregion
	}
}
