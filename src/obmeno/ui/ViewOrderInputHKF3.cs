/*
 * A thin ViewOrderInputHKF variant. initializeUI and sendOrderBefore only call the base. A
 * setValue overload accepts a T+1 session flag, drops it, and passes the other eleven arguments to
 * the base setValue.
 */
using System;
using lib.data;
using lib.ui.events;
using obmeno.data;
using obmeno.order;
using lib.ui;
using lib.core;
using lib.client;
using lib.util;
using lib.ui.control;
using obmeno.ui.control;

namespace obmeno.ui
{
	/// <summary>Summary description for ViewOrderInputHKF3.</summary>
	public class ViewOrderInputHKF3 : ViewOrderInputHKF
	{
        public ViewOrderInputHKF3()
            : base()
		{
		}
		public override void initializeUI()
		{
			base.initializeUI();
		}

        /// <summary>
        /// Passes every argument but a_t1_session unchanged to the base setValue, which has no T+1 session.
        /// </summary>
        public void setValue(String a_bs, String a_exchange, String a_product_code, String a_client_acc_code, String a_order_type, Decimal a_price, Decimal a_qty, String a_condition, global::System.Data.DataRow a_cacc_order_row, String a_validity, DateTime a_expiry_date, bool a_t1_session)
        {
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
        }

		#region Component Designer generated code
		/// <summary>
		/// Sets only the control name, inside a suspend and resume pair so layout is recomputed
		/// once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewOrderInputHKF3
			// 
			this.Name = "ViewOrderInputHKF3";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

        protected override void sendOrderBefore(OrderInputInfo a_info)
		{
            base.sendOrderBefore(a_info);
		}
	}
}
