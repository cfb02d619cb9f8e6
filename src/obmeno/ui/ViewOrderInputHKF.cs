using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using obmeno.order;
using obmeno.quote;
using obmeno.ui.lib;
using lib.client.order;
using lib.client.misc;
using static obmeno.ui.WF;

namespace obmeno.ui
{
	/// <summary>
	/// Interaction logic for ViewOrderInputHKF.
	/// </summary>
	public class ViewOrderInputHKF : ViewOrderInput
	{
		#region Designer Methods
		/// <summary>
		/// Futures order input view that accepts every exchange.
		/// </summary>
		public ViewOrderInputHKF()
		{
			InitializeComponent();
		}
		
		public override bool isExchangeSupported(string a_exchange)
		{
			return true;
		}
		
		#region Dispose

		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component is now managed by the UIManager, and should not be disposed of here.
			// Rather, the UIManager will call the Dispose() method.
			if (disposing) {  }
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Forms Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
		#endregion
		#region methods
		public override void setValue(string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
		{
			base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
		}
		#endregion

		#region IViewOrderInput Members

		/// <summary>
		/// Keeps the current order type if it appears in the normal list, otherwise falls back to
		/// Limit. IndexOf is a substring search, so a partial match also counts.
		/// </summary>
		protected string getDefaultOrderType()
		{
			if( obmeno.Constant.NORMAL_ORDER_TYPE.IndexOf(this.OrderType) != -1 )
				return this.OrderType;
			else
				return obmeno.Constant.LIMIT;
		}
		
		protected override void resetValue()
		{
			cbHidden.Visible = true;
			cbHidden.BringToFront();
			cbRiskProtection.Visible = true;  //re-set risk protection visible
			cbStopOrderFlag.Visible = Const.LAMNDA_SETTING;  //Lamda setting visible
			rdOrdTypeSRC.Visible = Const.LAMNDA_SETTING;
			cbWarrant.Visible = false;
			cbCrossMarket.Visible = false;
			cbZip.Visible = !Const.LAMNDA_SETTING;
			cbLegCrossing.Visible = false;
			cbSuspiciousOrder.Visible = Const.LAMNDA_SETTING;   //visible for lamda setting


			// An unchecked hidden box is disabled; a checked one stays usable so it can be
			// cleared.
			if (cbHidden.Checked == false)
				cbHidden.Enabled = false;

			// Double negative: this runs when cbHidden is checked, swapping it out for warrant,
			// cross-market and leg-crossing.
			if (!cbHidden.Checked == false)
			{
				cbHidden.Visible = false;

				cbWarrant.Visible = true;
				cbWarrant.BackColor = System.Drawing.Color.FromArgb(63, 139, 202);
				cbWarrant.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(33, 49, 147);

				cbCrossMarket.Visible = true;
				cbCrossMarket.BackColor = System.Drawing.Color.FromArgb(63, 139, 202);
				cbCrossMarket.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(33, 49, 147);

				cbZip.Visible = false;

				cbLegCrossing.Visible = true;
				cbLegCrossing.BackColor = System.Drawing.Color.FromArgb(63, 139, 202);
				cbLegCrossing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(33, 49, 147);
			}

			// The cross button only appears with a quote depth setting of "20".
			btnCross.Visible = lib.client.Global.VELTEVELQuoteDepth == "20";

			// Base reset runs after the overrides above; the UAT override comes after it so base
			// cannot re-show suspicious order.
			base.resetValue();
			
			//UAT隱藏Suspcitus Order
			if (lib.client.Global.ClientCode == obmeno.Constant.CLIENT_CODE_UAT)
			{
				cbSuspiciousOrder.Visible = false;
			}
		}
        #endregion
    }
}
