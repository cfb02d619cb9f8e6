/*
 * Variant of ViewOrderInputVELTEVEL7 that changes only the max-quantity button: when the order
 * side is sell, a click is just logged, and otherwise the base handler runs. The other members are
 * empty or return fixed values.
 */
using System;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.util;
using obmeno.common;

namespace obmeno.ui.client
{
	public class ViewOrderInputVELTEVEL7QUABEVIK : ViewOrderInputVELTEVEL7
	{

        #region Windows Form Designer generated code

        public ViewOrderInputVELTEVEL7QUABEVIK() :
			base()
		{
		}

		override protected void btnMaxQty_Click(object sender, System.EventArgs e)
		{
			// Tests the upper-cased side text for a prefix equal to the sell label. Sides that do
			// not start with it run the base click handler.
			if (cboOrderSide.Text.ToUpper().StartsWith(MTSConstants.ORD_SIDE_LABEL[MTSConstants.INT_SELL_INDEX]))
				debugOut("MAX Qty Question ");
			else
				base.btnMaxQty_Click(sender, e);

		}

		private void btnSellMaxQty_Click(object sender, System.EventArgs e)
		{
		}

		private bool isCcyExclude(string a_exclude_ccy, string a_ccy)
		{
			// Always returns true, whatever currencies are passed.
			return true;
		}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
        #endregion        
    }
}
