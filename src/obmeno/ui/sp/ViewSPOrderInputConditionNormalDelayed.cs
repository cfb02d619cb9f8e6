/*
 * A Windows Forms panel for entering a delayed order condition. A trigger checkbox turns a
 * condition combo and a stop-price spinner on or off, and an embedded validity view handles
 * expiry. setCondition binds the combo and spinner to an order row and passes the same row to the
 * validity view. That view's change events are then written back into its order row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using obmeno.order;
using lib.ui.control;
using lib.ui.mts;
using lib.client;
using obmeno.common;

namespace obmeno.ui.sp
{
	public class ViewSPOrderInputConditionNormalDelayed : UIView
	{	
		Rectangle? gbPriceRect = null;

		private IContainer components;
		private UIGroupBox gbPrice;
		private UIWinCombo txtNormCond;
		UILabel lblPrice;
		private ViewSPOrderInputValidity viewValidity;
		private UINumericUpDown txtStopUpDown;
		internal UICheckBox cbTrigger;

		public ViewSPOrderInputConditionNormalDelayed()
		{
			InitializeComponent();

			txtNormCond.AddAllList(MTSConst.so_cond);
			viewValidity.setTriggerEnabled();
			viewValidity.OrderValidityChanged += new EventHandler<OrderValidityEventArgs>(orderValidityChanged);
		}

		private void gbPrice_Paint(object sender, PaintEventArgs e)
		{
			if(gbPriceRect == null)
				gbPrice.DrawBorder(e.Graphics, "Condition");
		}

		public void setCondition(obmeno.order.DSOrders.ordersRow a_row)
		{
			// Binds straight to the row, so edits in the combo and spinner flow into cp_sell_buy
			// and cp_stop_price with no separate save step.
			txtNormCond.DataBindings.Add("SelectedValue", a_row, "cp_sell_buy");
			txtStopUpDown.DataBindings.Add("Value", a_row, "cp_stop_price");
			viewValidity.setCondition(a_row);
		}

		public void setFields(DataRow a_row, OrderCondition a_cond)
		{
		}

		public void cbTrigger_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both inputs follow the checkbox, which starts checked, so they start enabled.
			txtNormCond.Enabled = cbTrigger.Checked;
			txtStopUpDown.Enabled = cbTrigger.Checked;
		}

		internal void setProductInfo(System.Data.DataRow a_pro_row)
		{
			txtStopUpDown.Provider = new UIProductPriceProvider("pri_p", a_pro_row, out a_pro_row);
		}

		public void resetValue()
		{
			txtStopUpDown.Value = 0;
		}

		private void orderValidityChanged(object sender, OrderValidityEventArgs e)
		{
			// Expiry is written only when a value is present, and both cp_so_ctype and cc_ps_type
			// are stored in the same cc_ps_type column.
			if(e.ID == "exp_d")
			{
				if(e.Data != null)
				{
					viewValidity.order_row.exp_d = (DateTime)e.Data;
				}
			}
			else if(e.ID == "cp_so_ctype" || e.ID == "cc_ps_type")
			{
				viewValidity.order_row.cc_ps_type = (string)e.Data;
			}
		}

		#region " Windows.Form Designer generated code "
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.gbPrice = new lib.ui.control.UIGroupBox();
			this.cbTrigger = new lib.ui.control.UICheckBox();
			this.txtStopUpDown = new lib.ui.control.UINumericUpDown();
			this.lblPrice = new lib.ui.control.UILabel();
			this.txtNormCond = new lib.ui.control.UIWinCombo();
			this.viewValidity = new obmeno.ui.sp.ViewSPOrderInputValidity();
			this.gbPrice.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbPrice
			// 
			this.gbPrice.Controls.Add(this.cbTrigger);
			this.gbPrice.Controls.Add(this.txtStopUpDown);
			this.gbPrice.Controls.Add(this.lblPrice);
			this.gbPrice.Controls.Add(this.txtNormCond);
			this.gbPrice.Controls.Add(this.viewValidity);
			this.gbPrice.Location = new System.Drawing.Point(8, 8);
			this.gbPrice.Name = "gbPrice";
			this.gbPrice.Size = new System.Drawing.Size(416, 48);
			this.gbPrice.TabIndex = 3;
			this.gbPrice.Paint += new System.Windows.Forms.PaintEventHandler(this.gbPrice_Paint);
			// 
			// cbTrigger
			// 
			this.cbTrigger.Checked = true;
			this.cbTrigger.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbTrigger.Location = new System.Drawing.Point(24, 24);
			this.cbTrigger.Name = "cbTrigger";
			this.cbTrigger.Size = new System.Drawing.Size(104, 16);
			this.cbTrigger.TabIndex = 10;
			this.cbTrigger.Text = "Trigger";
			this.cbTrigger.CheckedChanged += new System.EventHandler(this.cbTrigger_CheckedChanged);
			// 
			// txtStopUpDown
			// 
			this.txtStopUpDown.Location = new System.Drawing.Point(232, 24);
			this.txtStopUpDown.Marks = null;
			this.txtStopUpDown.Name = "txtStopUpDown";
			this.txtStopUpDown.Size = new System.Drawing.Size(96, 20);
			this.txtStopUpDown.TabIndex = 9;
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(192, 24);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(32, 16);
			this.lblPrice.TabIndex = 7;
			this.lblPrice.Text = "Price";
			this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNormCond
			// 
			this.txtNormCond.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNormCond.DataSource = null;
			this.txtNormCond.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.txtNormCond.DropDownHeight = 100;
			this.txtNormCond.DropDownWidth = 107;
			this.txtNormCond.Location = new System.Drawing.Point(128, 24);
			this.txtNormCond.Name = "txtNormCond";
			this.txtNormCond.Size = new System.Drawing.Size(56, 20);
			this.txtNormCond.TabIndex = 8;
			// 
			// viewValidity
			// 
			this.viewValidity.Location = new System.Drawing.Point(24, 24);
			this.viewValidity.Name = "viewValidity";
			this.viewValidity.Size = new System.Drawing.Size(360, 18);
			this.viewValidity.TabIndex = 6;
			// 
			// ViewSPOrderInputConditionNormalDelayed
			// 
			this.Controls.Add(this.gbPrice);
			this.Name = "ViewSPOrderInputConditionNormalDelayed";
			this.gbPrice.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
