/*
 * A form view that takes the IViewSP role for a product; every member body is empty except
 * getMiscSettings, which returns null, and Dispose, which passes straight to the base class, so
 * the view holds no state and reacts to no event.
 */
using System;
using System.Windows.Forms;

using lib.client;
using lib.ui;
using lib.ui.form;

using Dapfor.Net.Ui;

using obmeno.pricefeed;

namespace obmeno.ui.sp
{
	public class ViewSPDealTicker : UIFunctionFormView, IViewSP
	{
		public class Setting
		{
			public Setting()
			{

			}
		}


		public ViewSPDealTicker()
		{
		}


		public override void initializeUI()
		{
		}


		public void refreshScreenSetting()
		{
		}


		public void setProductId(string a_product_id)
		{
		}


		private void debugOut(object a_msg, params object[] a_param)
		{
		}


		private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
		}


		private void grid_PaintCell(object sender, PaintCellEventArgs e)
		{
		}


		private void cbInputProduct_ActionPerformed(object sender, EventArgs e)
		{
		}


		private void cbHelp_ActionPerformed(object sender, EventArgs e)
		{
		}


        public override void setMiscSettings(string a_setting)
        {
        }
        public override string getMiscSettings()
        {
            return null;
        }


        /// <summary>
        /// The view creates nothing of its own, so the base class does all the disposing.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


		#region Design

		private void InitializeComponent()
        {	
        }

		#endregion
	}
}
