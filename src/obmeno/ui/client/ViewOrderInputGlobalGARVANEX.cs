/*
 * Global order input view built on ViewOrderInputGlobal. It overrides setValue, setAmount and
 * sendOrderBefore, and listens for the product box's Validated event. setValue takes the full set
 * of order fields: buy or sell, exchange, product and account codes, order type, price, quantity,
 * condition, validity, expiry date, the a_t1_session value and a numerator.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.core;
using lib.util;
using obmeno.order;

using lib.ui;
using lib.ui.control;
using obmeno.ui;


namespace obmeno.ui.client
{
	public class ViewOrderInputGlobalGARVANEX : obmeno.ui.ViewOrderInputGlobal
	{
		public ViewOrderInputGlobalGARVANEX()
			: base()
		{
			InitializeComponent();

			// Subscribed only after InitializeComponent has run.
			this.txtProduct.Validated += new EventHandler(txtProduct_Validated);
		}

		#region - Class -
		public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price,
									decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date, string a_t1_session, decimal a_numerator)
		{
		}

		protected override void setAmount()
		{
		}

		private void checkDenominator()
		{
		}
		#endregion

		#region - Event -
		private void txtProduct_Validated(object sender, EventArgs e)
		{
		}
		#endregion

		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

	}
}
