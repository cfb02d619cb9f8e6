/*
 * Radio-button panel that chooses a condition's refresh side among CLIC, CRIC and CGIC, with an
 * extra Market check box. setCondition checks the radio matching RefreshSide and raises
 * ConditionChanged. Every radio change goes to an optional "changed" handler with empty
 * OrderConditionArgs. getCondition returns a blank OrderCondition, so the selections here are not
 * read back into a condition.
 */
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

		private System.ComponentModel.IContainer components = null;
		private RadioButton rbCond_LimitBUp;
		private RadioButton rbCond_LimitBDown;
		private RadioButton rbCond_Coupled;
		private CheckBox cbCond_MArket;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.rbCond_LimitBUp = new RadioButton();
			this.rbCond_LimitBDown = new RadioButton();
			this.rbCond_Coupled = new RadioButton();
			this.cbCond_MArket = new CheckBox();
			this.rbCond_LimitBUp.Name = "rbCond_LimitBUp";
			this.rbCond_LimitBUp.Text = "CLIC";
			this.rbCond_LimitBUp.Location = new System.Drawing.Point(3, 3);
			this.rbCond_LimitBUp.CheckedChanged += new EventHandler(this.rbCond_CheckedChanged);
			this.rbCond_LimitBDown.Name = "rbCond_LimitBDown";
			this.rbCond_LimitBDown.Text = "CRIC";
			this.rbCond_LimitBDown.Location = new System.Drawing.Point(3, 27);
			this.rbCond_LimitBDown.CheckedChanged += new EventHandler(this.rbCond_CheckedChanged);
			this.rbCond_Coupled.Name = "rbCond_Coupled";
			this.rbCond_Coupled.Text = "CGIC";
			this.rbCond_Coupled.Location = new System.Drawing.Point(3, 51);
			this.rbCond_Coupled.CheckedChanged += new EventHandler(this.rbCond_CheckedChanged);
			this.cbCond_MArket.Name = "cbCond_MArket";
			this.cbCond_MArket.Text = "Market";
			this.cbCond_MArket.Location = new System.Drawing.Point(3, 75);
			this.Controls.Add(this.rbCond_LimitBUp);
			this.Controls.Add(this.rbCond_LimitBDown);
			this.Controls.Add(this.rbCond_Coupled);
			this.Controls.Add(this.cbCond_MArket);
			this.Name = "ViewOrderInputConditionEnhanced";
			this.Load += new EventHandler(this.ViewOrderInputConditionEnhanced_Load);
		}

		public void setPSCode(String a_ps_code, decimal a_decimal_denom)
		{
			
		}

		/// <summary>
		/// Fires only with the coupled option selected. The event is raised only
		/// when something has subscribed.
		/// </summary>
		private void cbMove_CheckedChanged(Object sender, EventArgs e)
		{
			if(rbCond_Coupled.Checked)
			{
				EventHandler eh = this.ConditionChanged; if (eh != null) { eh(this, EventArgs.Empty); }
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

			// Raised even when no radio actually changed.
			EventHandler eh = this.ConditionChanged; if (eh != null) { eh(this, EventArgs.Empty); }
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
			// The arguments are empty and the sender passed on is the panel, so the handler cannot
			// tell which radio changed.
			OrderConditionArgs args = new OrderConditionArgs ();

			eh (this, args);
		}

		public void setUpdateMode()
		{

		}
	}
}
