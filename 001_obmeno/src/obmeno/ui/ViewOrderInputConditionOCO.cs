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
		}

		public void setPSCode(String a_ps_code, decimal a_decimal_denom)
		{
			
		}

		/// <summary>
		/// COUPLED data is "COUPLED|method~main~sub~trigger". MARKET data is "MARKET|trigger|org".
		/// </summary>
		public void setCondition(OrderCondition a_cond)
		{
			// init clean
			rbCond_Coupled.Checked = false;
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
			else if (lib.util.Conv.stringGet(cond, 0) == "MARKET")
			{
				cbCond_Market.Checked = true;

				txtCondTrigger_Market.Value = Conv.decimalParse (cond [1]);
				txtCondOrg_Market.Value = Conv.decimalParse (cond [2]);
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
				cond.OrderCondCd += "|" + cb_CondStop_Order_Method.SelectedValue + "~" + txtCondStop_Main.Text + "~" + txtCondStop_Sub.Text + "~" + txtCondStop_Trigger.Text;
			}

			if (cbCond_Market.Checked == true)
			{
				// With both options checked, the parts are concatenated with no separator after
				// the coupled section.
				cond.OrderCondCd += "MARKET";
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
				this.ConditionChanged(this, EventArgs.Empty);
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
				// Trigger is 90% of the original value after its first character is dropped, so
				// "+1000" gives 900. A value of one character or less fails.
				txtCondTrigger_Market.Value = Conv.decimalParse (txtCondOrg_Market.Value.ToString ().Substring (1)) * (0.9M);
			}
		}

		public void setUpdateMode()
		{

		}
	}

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
	}
}
