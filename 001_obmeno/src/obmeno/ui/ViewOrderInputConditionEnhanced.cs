using System;
using System.Windows.Forms;

using Dapfor.Windows.Forms.COM;
using Dapfor.Windows.Forms.COM.DateHelper;

using lib.appevent;
using lib.client;
using lib.ui.control;
using lib.ui.events;
using lib.util;

using obmeno.order;

namespace obmeno.ui
{
	public class ViewOrderInputConditionEnhanced : UIView
	{
		public event EventHandler ConditionChanged;

		public ViewOrderInputConditionEnhanced()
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

		public void setPSCode(String a_ps_code, decimal a_decimal_denom)
		{
			
		}

		/// <summary>
		/// Fires only with the coupled option selected. The event is raised without a null check,
		/// so it throws when nothing has subscribed.
		/// </summary>
		private void cbMove_CheckedChanged(Object sender, EventArgs e)
		{
			if(rbCond_Coupled.Checked)
			{
				this.ConditionChanged(this, EventArgs.Empty);
			}
		}

		private void ViewOrderInputConditionEnhanced_Load(Object sender, EventArgs e)
		{
		}

		public void setCondition(OrderCondition a_cond)
		{
			// market buy/sell check init
			cbCond_MArket.Checked = false;

			// condition
			switch (a_cond.RefreshSide)
			{
				case "CLIC":   rbCond_LimitBUp.Checked = true;  break;
				case "CRIC":   rbCond_LimitBDown.Checked = true; break;
				case "CGIC":   rbCond_Coupled.Checked = true;   break;
			}

			this.ConditionChanged(this, EventArgs.Empty);
		}

		public OrderCondition getCondition()
		{
			return new OrderCondition();
		}

		public void resetValue()
		{	
		}

		private void rbCond_CheckedChanged(Object sender, EventArgs e)
		{
			// Behavior - 총주문수량, 총가능수량 변경 처리
			EventHandler eh = this._getNotUnder("changed");
			if(eh == null) { return; }
			OrderConditionArgs args = new OrderConditionArgs ();

			eh (this, args);
		}

		public void setUpdateMode()
		{

		}
	}
}
