using System;
using System.Data;
using mts.component;
using lib.util;
using obmeno.order;
using lib.ui.common;
using obmeno.ui.client.caltetor;
using obmeno.ui.client.caltetor.frm;
using lib.ui.appform;
using lib.client.app;
using lib.client.widget;

namespace obmeno.ui.client.caltetor
{
	/// <summary>
	/// Displays Short Sell related fields on order input form.
	/// </summary>
	public partial class ViewOrderInputShortSellCaltetor: ViewOrderInputAll
	{
		#region Constructor

		public ViewOrderInputShortSellCaltetor()
			: base()
		{
			InitializeComponent();
		}

		#endregion

		#region implement abstract methods in base class

		/// <summary>
        /// Call back when BS value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected override void txtBS_ValueChanged(object sender, EventArgs e)
		{
			this.panel_Cash.Enabled = txtBS.Text.Equals(Data.BUY_SELL_LOV_B);
			this.panel_Stock.Enabled = txtBS.Text.Equals(Data.BUY_SELL_LOV_S);

			// A buy order can never carry the short sell flag, so the box is cleared when the side
			// is buy.
			if( txtBS.Text.Equals(Data.BUY_SELL_LOV_B) )
				cbIsBSS.Checked = false;
			
			setBSColor(txtBS.Text);
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ViewOrderInputShortSellCaltetor
			// 
			this.Name = "ViewOrderInputShortSellCaltetor";
			this.Load += new System.EventHandler(this.ViewOrderInputAll4Caltetor_Load);

		}
		#endregion

		#region Stuffs to override
		/// <summary>
		/// Is the specified exchange supported in current order input form
		/// </summary>
		/// <param name="a_exchange"></param>
		/// <returns></returns>
		public override bool isExchangeSupported(string a_exchange)
		{
			return true;
		}
		#endregion
        					
		#region IViewOrderInput Members
		/// <summary>
		/// Reset the screen value
		/// </summary>
		protected override void resetValue()
		{
			base.resetValue();
			reloadSS();
		}

		/// <summary>
		/// Sets the order basic info after resetting the screen value.
		/// </summary>
		/// <param name="a_bs"></param>
		/// <param name="a_exchange"></param>
		/// <param name="a_product_code"></param>
		/// <param name="a_client_acc_code"></param>
		/// <param name="a_order_type"></param>
		/// <param name="a_price"></param>
		/// <param name="a_qty"></param>
		/// <param name="a_condition"></param>
		/// <param name="a_cacc_order_row"></param>
		/// <param name="a_validity"></param>
		/// <param name="a_expiry_date"></param>
		/// <param name="a_t1_session"></param>
		/// <param name="a_numerator"></param>
		public override void setValue(string a_bs, 
			string a_exchange, 
			string a_product_code, 
			string a_client_acc_code, 
			string a_order_type, 
			decimal a_price, 
			decimal a_qty, 
			string a_condition, 
			DataRow a_cacc_order_row, 
			string a_validity, 
			DateTime a_expiry_date, 
			string a_t1_session,
			decimal a_numerator)
		{
			// This screen's reset runs before the base setValue, so the panel for the given side
			// is enabled before the values are filled in.
			this.resetValue();// ensure the correct panel is enabled
			base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, 
				a_cacc_order_row, a_validity, a_expiry_date, a_t1_session, a_numerator);
		}
		#endregion



		#region OrderInput Event Handler
		/// <summary>
		/// Sends the order
		/// </summary>
		protected override void sendOrder()
		{
			base.sendOrder();
		}

		/// <summary>
		/// Called before the order is sent to server
		/// </summary>
		/// <param name="a_info"></param>
		protected override void sendOrderBefore(obmeno.order.OrderInputInfo a_info)
		{
			((OrderInputInfoCaltetor)a_info).isBSS = this.cbIsBSS.Checked;
		}
			
		/// <summary>
		/// Called after the order had been sent to server successfully
		/// </summary>
		/// <param name="a_input_info"></param>
		/// <param name="a_info"></param>
		protected override void sendOrderAfter(OrderInputInfo a_input_info, OrderReturnInfo a_info)
		{
			// set focus
			( ( IViewOrderInputShortSell ) this ).SetFocus(a_info as OrderReturnInfoCaltetor);
		}

		/// <summary>
		/// Called after the order had failed to sent to server
		/// </summary>
		/// <param name="a_input_info"></param>
		/// <param name="a_info"></param>
		protected override void sendOrderFailAfter(OrderInputInfo a_input_info, OrderReturnInfo a_info)
		{
			// set focus
			( ( IViewOrderInputShortSell ) this ).SetFocus(a_info as OrderReturnInfoCaltetor);
		}
		#endregion
	}
}
