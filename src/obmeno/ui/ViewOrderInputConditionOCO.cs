/*
 * Edits an OCO condition made of a coupled stop section (method, main, sub, trigger) and a market
 * section (trigger, original), stored in OrderCondCd. getCondition writes
 * "COUPLED|method~main~sub~trigger" and then "MARKET|trigger|org", joined by "|" when both are
 * checked; setCondition parses the same layout back. Checking Market with an original value fills
 * the trigger at 90 percent of it. The file also holds ViewOrderInputConditionTime, a panel with
 * no controls.
 */
using Dapfor.Windows.Forms.COM.Const;
using Dapfor.Windows.Forms.COM.Util;
using Janus.Windows.EditControls;
using lib.util;
using obmeno.order;
using System;
using System.Windows.Forms;



namespace obmeno.ui
{
	public class ViewOrderInputConditionOCO : lib.ui.control.UIView
	{
		public event EventHandler ConditionChanged;


		public ViewOrderInputConditionOCO()
		{
			this.InitializeComponent();


			this.SetForceToSave(true);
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
			this.rbCond_Coupled = new lib.ui.control.UIRadioButton();
			this.cb_CondStop_Order_Method = new lib.ui.control.UIWinCombo();
			this.txtCondStop_Main = new lib.ui.control.UINumericTextBox();
			this.txtCondStop_Sub = new lib.ui.control.UINumericTextBox();
			this.txtCondStop_Trigger = new lib.ui.control.UINumericTextBox();
			this.cbCond_Market = new lib.ui.control.UICheckBox();
			this.txtCondTrigger_Market = new lib.ui.control.UINumericTextBox();
			this.txtCondOrg_Market = new lib.ui.control.UINumericTextBox();
			this.SuspendLayout();
			this.rbCond_Coupled.Location = new System.Drawing.Point(4, 4);
			this.rbCond_Coupled.Name = "rbCond_Coupled";
			this.rbCond_Coupled.Size = new System.Drawing.Size(90, 20);
			this.rbCond_Coupled.Text = "Coupled";
			this.rbCond_Coupled.CheckedChanged += new System.EventHandler(this.rbCond_CheckedChanged);
			this.cb_CondStop_Order_Method.Location = new System.Drawing.Point(96, 4);
			this.cb_CondStop_Order_Method.Name = "cb_CondStop_Order_Method";
			this.cb_CondStop_Order_Method.Size = new System.Drawing.Size(80, 20);
			this.txtCondStop_Main.Location = new System.Drawing.Point(180, 4);
			this.txtCondStop_Main.Name = "txtCondStop_Main";
			this.txtCondStop_Main.Size = new System.Drawing.Size(70, 20);
			this.txtCondStop_Sub.Location = new System.Drawing.Point(254, 4);
			this.txtCondStop_Sub.Name = "txtCondStop_Sub";
			this.txtCondStop_Sub.Size = new System.Drawing.Size(70, 20);
			this.txtCondStop_Trigger.Location = new System.Drawing.Point(328, 4);
			this.txtCondStop_Trigger.Name = "txtCondStop_Trigger";
			this.txtCondStop_Trigger.Size = new System.Drawing.Size(70, 20);
			this.cbCond_Market.Location = new System.Drawing.Point(4, 28);
			this.cbCond_Market.Name = "cbCond_Market";
			this.cbCond_Market.Size = new System.Drawing.Size(90, 20);
			this.cbCond_Market.Text = "Market";
			this.cbCond_Market.CheckedChanged += new System.EventHandler(this.cbMove_CheckedChanged);
			this.txtCondTrigger_Market.Location = new System.Drawing.Point(96, 28);
			this.txtCondTrigger_Market.Name = "txtCondTrigger_Market";
			this.txtCondTrigger_Market.Size = new System.Drawing.Size(80, 20);
			this.txtCondOrg_Market.Location = new System.Drawing.Point(180, 28);
			this.txtCondOrg_Market.Name = "txtCondOrg_Market";
			this.txtCondOrg_Market.Size = new System.Drawing.Size(80, 20);
			this.Controls.Add(this.rbCond_Coupled);
			this.Controls.Add(this.cb_CondStop_Order_Method);
			this.Controls.Add(this.txtCondStop_Main);
			this.Controls.Add(this.txtCondStop_Sub);
			this.Controls.Add(this.txtCondStop_Trigger);
			this.Controls.Add(this.cbCond_Market);
			this.Controls.Add(this.txtCondTrigger_Market);
			this.Controls.Add(this.txtCondOrg_Market);
			this.Name = "ViewOrderInputConditionOCO";
			this.Size = new System.Drawing.Size(404, 52);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private lib.ui.control.UIRadioButton rbCond_Coupled;
		private lib.ui.control.UIWinCombo cb_CondStop_Order_Method;
		private lib.ui.control.UINumericTextBox txtCondStop_Main;
		private lib.ui.control.UINumericTextBox txtCondStop_Sub;
		private lib.ui.control.UINumericTextBox txtCondStop_Trigger;
		private lib.ui.control.UICheckBox cbCond_Market;
		private lib.ui.control.UINumericTextBox txtCondTrigger_Market;
		private lib.ui.control.UINumericTextBox txtCondOrg_Market;

		public void setPSCode(String a_ps_code, decimal a_decimal_denom)
		{
			
		}

		/// <summary>
		/// COUPLED data is "COUPLED|method~main~sub~trigger". MARKET data is "MARKET|trigger|org",
		/// after a "|" when it follows COUPLED data.
		/// </summary>
		public void setCondition(OrderCondition a_cond)
		{
			// init clean
			rbCond_Coupled.Checked = false;
			// Both sections are cleared first, so a code with neither section leaves both
			// unchecked.
			cbCond_Market.Checked = false;


			// parse
			String [] cond = a_cond.OrderCondCd.Split('|');

			if(lib.util.Conv.stringGet(cond, 0) == "COUPLED")  // 지정가
			{
				rbCond_Coupled.Checked = true;

				// Fewer than four "~" parts throw at the indexing below.
				String [] cond_each = Conv.stringGet(cond, 1).Split('~');
				cb_CondStop_Order_Method.setValue (Conv.nvl (cond_each [0], "EMPTY"));
				txtCondStop_Main.Value = Conv.decimalParse (Conv.nvl (cond_each [1], "0"));
				txtCondStop_Sub.Value = Conv.decimalParse (Conv.nvl (cond_each [2], "0"));
				txtCondStop_Trigger.Value = Conv.decimalParse (Conv.nvl (cond_each [3], "0"));
			}

			// MARKET stands first, or after the two COUPLED parts
			int l_market = rbCond_Coupled.Checked ? 2 : 0;
			// Worked example: "COUPLED|m~10~9~8|MARKET|900|1000" puts MARKET at index 2, giving
			// trigger 900 and original 1000.
			if (lib.util.Conv.stringGet(cond, l_market) == "MARKET")
			{
				cbCond_Market.Checked = true;

				// A MARKET part without two values after it throws at these indexes.
				txtCondTrigger_Market.Value = Conv.decimalParse (cond [l_market + 1]);
				txtCondOrg_Market.Value = Conv.decimalParse (cond [l_market + 2]);
			}
		}

		public OrderCondition getCondition()
		{
			OrderCondition cond = new OrderCondition();

			cond.OrderCondCd = "";


			// condition
			if (rbCond_Coupled.Checked == true)
			{
				cond.OrderCondCd += "COUPLED";
				// Coupled numbers are written as the boxes' Text, while the market numbers below
				// use their Value.
				cond.OrderCondCd += "|" + cb_CondStop_Order_Method.SelectedValue + "~" + txtCondStop_Main.Text + "~" + txtCondStop_Sub.Text + "~" + txtCondStop_Trigger.Text;
			}

			if (cbCond_Market.Checked == true)
			{
				// With both options checked, the MARKET part follows the coupled section after a "|".
				cond.OrderCondCd += (rbCond_Coupled.Checked == true ? "|" : "") + "MARKET";
				cond.OrderCondCd += "|" + this.txtCondTrigger_Market.Value + "|" + this.txtCondOrg_Market.Value;
			}


			cond.Serialize ();				// debug


			return cond;
		}

		public void resetValue()
		{	
		}

		private void rbCond_CheckedChanged(Object sender, EventArgs e)
		{
			if (rbCond_Coupled.Checked == true)
			{
				// Raised only when Coupled becomes checked, not when it is unchecked.
				if (this.ConditionChanged != null) {this.ConditionChanged(this, EventArgs.Empty);}
			}		
		}

		private void cbMove_CheckedChanged(Object sender, EventArgs e)
		{
			// Under member code "NIS" the market condition is disabled whenever any move box
			// changes.
			if (lib.appevent.EventCenter.Instance.getKrxMemberCode () == "NIS") 
			{
				cbCond_Market.enableSoft (false);
			}

			if (cbCond_Market.Checked == true)
			{
				// Trigger is 90% of the original value without its sign, so
				// "+1000" gives 900.
				txtCondTrigger_Market.Value = Conv.decimalParse (Convert.ToString (txtCondOrg_Market.Value).TrimStart ('+', '-')) * (0.9M);
			}
		}

		public void setUpdateMode()
		{

		}
	}

	/// <summary>
	/// Panel with no controls whose condition methods keep no state, so getCondition always returns
	/// a new blank OrderCondition.
	/// </summary>
	public class ViewOrderInputConditionTime : lib.ui.control.UIView
	{
		public ViewOrderInputConditionTime()
		{
			this.InitializeComponent();
		}

		public override void initializeUI()
		{
			base.initializeUI ();
		}

		public void resetValue()
		{	
		}

		public void setCondition(OrderCondition a_cond)
		{
		}

		public OrderCondition getCondition()
		{
			return new OrderCondition();
		}

		private void ViewOrderInputConditionTime_Load(Object sender, EventArgs e)
		{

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

		private System.ComponentModel.IContainer components;
	}
}
