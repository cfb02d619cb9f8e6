/*
 * Picks a condition kind among Limit, Base and Market, with a price box, and stores it in
 * OrderCondCd as "KIND|value". setCondition resets the panel to Limit with price 0. For a LIMIT
 * code it then clicks the price-up button visually. getCondition builds the string from whichever
 * radio is checked, and only Limit reads the price box.
 */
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
			this.rbCond_Limit = new lib.ui.control.UIRadioButton();
			this.rbCond_Base = new lib.ui.control.UIRadioButton();
			this.rbCond_Market = new lib.ui.control.UIRadioButton();
			this.txtCondition_Price = new lib.ui.control.UINumericTextBox();
			this.btnCondition_Price_UP = new UltraButton();
			this.SuspendLayout();
			this.rbCond_Limit.Location = new System.Drawing.Point(4, 4);
			this.rbCond_Limit.Name = "rbCond_Limit";
			this.rbCond_Limit.Size = new System.Drawing.Size(70, 20);
			this.rbCond_Limit.Text = "Limit";
			this.rbCond_Base.Location = new System.Drawing.Point(78, 4);
			this.rbCond_Base.Name = "rbCond_Base";
			this.rbCond_Base.Size = new System.Drawing.Size(70, 20);
			this.rbCond_Base.Text = "Base";
			this.rbCond_Market.Location = new System.Drawing.Point(152, 4);
			this.rbCond_Market.Name = "rbCond_Market";
			this.rbCond_Market.Size = new System.Drawing.Size(70, 20);
			this.rbCond_Market.Text = "Market";
			this.txtCondition_Price.Location = new System.Drawing.Point(226, 4);
			this.txtCondition_Price.Name = "txtCondition_Price";
			this.txtCondition_Price.Size = new System.Drawing.Size(80, 20);
			this.btnCondition_Price_UP.Location = new System.Drawing.Point(308, 4);
			this.btnCondition_Price_UP.Name = "btnCondition_Price_UP";
			this.btnCondition_Price_UP.Size = new System.Drawing.Size(20, 20);
			this.btnCondition_Price_UP.Text = "+";
			this.Controls.Add(this.rbCond_Limit);
			this.Controls.Add(this.rbCond_Base);
			this.Controls.Add(this.rbCond_Market);
			this.Controls.Add(this.txtCondition_Price);
			this.Controls.Add(this.btnCondition_Price_UP);
			this.Name = "ViewOrderInputConditionNormal";
			this.Size = new System.Drawing.Size(332, 28);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private lib.ui.control.UIRadioButton rbCond_Limit;
		private lib.ui.control.UIRadioButton rbCond_Base;
		private lib.ui.control.UIRadioButton rbCond_Market;
		private lib.ui.control.UINumericTextBox txtCondition_Price;
		private UltraButton btnCondition_Price_UP;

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
				// The click goes through UltraButtonHelper.PerformClickVisual on the price-up
				// button.
				new UltraButtonHelper(btnCondition_Price_UP as UltraButton).PerformClickVisual();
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

			// Starts at "0", so BASE, MARKET or no selection all end in "|0".
			DecimalEx cond_decimal = new DecimalEx ("0");


			// condition
			if (rbCond_Limit.Checked == true)
			{
				cond.OrderCondCd += "LIMIT";
				// Unparsable text leaves the value at 0.
				decimal.TryParse(txtCondition_Price.Text, out cond_decimal.Value);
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

			// The DecimalEx is appended through its string form after the "|" separator.
			cond.OrderCondCd += "|" + cond_decimal;

			return cond;
		}


		public void resetValue()
		{	
		}
	}
}
