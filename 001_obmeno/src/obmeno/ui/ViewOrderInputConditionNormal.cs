using Dapfor.Windows.Forms.COM.Util;
using Janus.Windows.EditControls;
using obmeno.order;
using System;
using System.Windows.Forms;

namespace obmeno.ui
{
	public class ViewOrderInputConditionNormal : lib.ui.control.UIView
	{
		public ViewOrderInputConditionNormal()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {components.Dispose();}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		private void debugOut(Object a_msg, params Object [] a_param)
		{
			lib.util.Logs.logOut (this, a_msg, a_param);
		}

		public void setPSCode(String a_ps_code, decimal a_decimal_denom)
		{
			
		}

		/// <summary>
		/// Always resets to limit with price 0 first. Only a LIMIT code then triggers a visual
		/// click on the price-up button.
		/// </summary>
		public void setCondition(OrderCondition a_cond)
		{
			// init sync
			rbCond_Limit.Checked = true;
			txtCondition_Price.Value = 0;


			// parse
			String [] cond = a_cond.OrderCondCd.Split('|');

			if(lib.util.Conv.stringGet(cond, 0) == "LIMIT")
			{
				new UltraButtonHelper(txtCondition_Price.btnCondition_Price_UP as UltraButton).PerformClickVisual();
			}
		}

		/// <summary>
		/// Produces "KIND|value", for example "LIMIT|12.5". BASE and MARKET always carry "|0". With
		/// no option selected the result is "|0".
		/// </summary>
		public OrderCondition getCondition()
		{
			OrderCondition cond = new OrderCondition();
			cond.OrderCondCd = "";

			DecimalEx cond_decimal = new DecimalEx ("0");


			// condition
			if (rbCond_Limit.Checked == true)
			{
				cond.OrderCondCd += "LIMIT";
				// Unparsable text leaves the value at 0.
				decimal.TryParse((String)txtCondition_Price.Text, out cond_decimal.Value);
				cond_decimal.eCommitString();
			}
			else
			if (rbCond_Base.Checked == true)
			{
				cond.OrderCondCd += "BASE";
			}
			else
			if (rbCond_Market.Checked == true)
			{
				cond.OrderCondCd += "MARKET";
			}

			cond.OrderCondCd += "|" + cond_decimal;

			return cond;
		}


		public void resetValue()
		{	
		}
	}
}
