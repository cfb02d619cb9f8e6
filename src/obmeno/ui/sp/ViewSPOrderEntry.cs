/*
 * Defines an order-entry form that derives from ViewOrderInput and implements IViewSP, overriding
 * its setup, value, reset, colour and pre-send hooks. Every method body here is empty, so each
 * override runs no code of its own and does not call the inherited version, and each event handler
 * does nothing when raised. Only Dispose passes control on to the base class.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.client;
using lib.ui;
using lib.ui.form;

using obmeno.order;

using SubTotal = obmeno.dataset.dsSubTotalForOrderScreen;

namespace obmeno.ui.sp
{
	public class ViewSPOrderEntry : ViewOrderInput, IViewSP
	{
		public ViewSPOrderEntry()
		{
		}


		public override void initializeUI()
		{
		}

		
        public override void setMiscSettings(string a_setting)
        {
        }


		private void setButtonsText()
		{
		}


		public override void initializeUIForm()
		{
		}


		private void ViewSPOrderInput_Load(object sender, EventArgs e)
		{
		}


		private void txtProduct_Validated(object sender, EventArgs e)
		{
		}


		private void btnBuy_Click(object sender, EventArgs e)
		{
		}


		private void btnSell_Click(object sender, EventArgs e)
		{
		}


		protected override void resetValue()
		{
		}


		public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
		{
		}

		
		public void setCaccUpdate(bool a_enable)
		{
		}

		
		/// <summary>
		/// Because there is no base call, any behaviour the base class defines for this hook does
		/// not run for this view.
		/// </summary>
		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
		}


		private void btnTest_Click(object sender, EventArgs e)
		{
		}


		public void refreshScreenSetting()
		{
		}


		protected override void setBSColor(string a_bs)
		{
		}


		private void ViewSPOrderEntry_SaveBefore(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}


		private void txtPrice_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}
		
		
		private void cbMkt_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		
        /// <summary>
        /// Only the base class cleanup runs, using the same disposing flag.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        #region Designer
		
		/// <summary>
		/// Creates no controls and attaches no handlers.
		/// </summary>
		private void InitializeComponent()
        {	
        }

        #endregion
	}
}
