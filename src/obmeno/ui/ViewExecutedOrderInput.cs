/*
 * Extends the special order input screen to record an executed order. saveBefore sets the order
 * class and, during validation, cancels the save when an enabled trade date or trade time has no
 * value. InitializeComponent adds a special-order radio, two hidden fields, and a trade date/time
 * group that the check box shows and enables through ManageCheckGroupBox. Public setters let other
 * code fill side, price, quantity, exchange and product; saveAfter and resetScreen return the form
 * to add mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using lib.app;
using lib.app.ui;
using lib.data;
using lib.msg;
using lib.ui;
using lib.ui.appform;
using lib.ui.data;
using lib.ui.form;
using lib.ui.field;
using lib.ui.table;
using lib.ui.resource;
using lib.util.excel;
using lib.common;
using mng.data;
using obmeno.order;

namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewExecutedOrderInput</b> is the control for the screen maintenance 
	/// of the executed order input.
	/// </summary>

	public partial class ViewExecutedOrderInput : ViewSpecialOrderInput
	{
		#region Constructor

		public ViewExecutedOrderInput() : base()
		{
			InitializeComponent();
		}
		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer Generated Code

		/// <summary>
		/// Adds this class's own controls and attaches handlers to inherited ones such as
		/// txtProduct and txtBS; the wrapper methods below call the base handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioSO = new RadioButton();
			this.cmbExch = new ComboBox();
			this.mtxt_caccode = new TextBox();
			this.cbEnableTradeDate = new CheckBox();
			this.cbgpTradeDate = new GroupBox();
			this.txtTradeDate = new lib.ui.control.UITextBox();
			this.dbcpTradeTime = new DateTimePicker();
			this.txtTradeTime = new lib.ui.control.UITextBox();
			this.cbgpTradeDate.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioSO
			// 
			this.radioSO.Location = new Point(8, 112);
			this.radioSO.Name = "radioSO";
			this.radioSO.Size = new Size(120, 20);
			this.radioSO.Text = "Special Order";
			// 
			// cmbExch
			// 
			this.cmbExch.Location = new Point(296, 8);
			this.cmbExch.Name = "cmbExch";
			this.cmbExch.Size = new Size(96, 20);
			this.cmbExch.Visible = false;
			// 
			// mtxt_caccode
			// 
			this.mtxt_caccode.Location = new Point(296, 32);
			this.mtxt_caccode.Name = "mtxt_caccode";
			this.mtxt_caccode.Size = new Size(96, 20);
			this.mtxt_caccode.Visible = false;
			// 
			// cbEnableTradeDate
			// 
			this.cbEnableTradeDate.ForeColor = Color.Red;
			this.cbEnableTradeDate.Location = new Point(136, 112);
			this.cbEnableTradeDate.Name = "cbEnableTradeDate";
			this.cbEnableTradeDate.Size = new Size(160, 20);
			this.cbEnableTradeDate.Text = "Trade Date / Time";
			this.cbEnableTradeDate.CheckedChanged += new EventHandler(this.cbEnableTradeDate_CheckedChanged);
			// 
			// cbgpTradeDate
			// 
			this.cbgpTradeDate.Controls.AddRange(new Control[] {this.txtTradeDate, this.dbcpTradeTime, this.txtTradeTime});
			this.cbgpTradeDate.Enabled = false;
			this.cbgpTradeDate.Location = new Point(8, 136);
			this.cbgpTradeDate.Name = "cbgpTradeDate";
			this.cbgpTradeDate.Size = new Size(424, 48);
			this.cbgpTradeDate.Visible = false;
			this.txtTradeDate.Location = new Point(8, 18);
			this.txtTradeDate.Name = "txtTradeDate";
			this.txtTradeDate.Size = new Size(96, 20);
			this.dbcpTradeTime.Format = DateTimePickerFormat.Time;
			this.dbcpTradeTime.Location = new Point(112, 18);
			this.dbcpTradeTime.Name = "dbcpTradeTime";
			this.dbcpTradeTime.ShowCheckBox = true;
			this.dbcpTradeTime.Checked = false;
			this.dbcpTradeTime.Size = new Size(120, 20);
			this.txtTradeTime.Location = new Point(240, 18);
			this.txtTradeTime.Name = "txtTradeTime";
			this.txtTradeTime.Size = new Size(96, 20);
			// 
			// ViewExecutedOrderInput
			// 
			this.txtProduct.Validated += new EventHandler(this.txtProduct_Validated);
			this.txtBS.ValueChanged += new EventHandler(this.txtBS_ValueChanged);
			this.txtPrice.TextChanged += new EventHandler(this.txtPrice_ValueChanged);
			this.txtQty.TextChanged += new EventHandler(this.txtQty_ValueChanged);
			this.Controls.AddRange(new Control[] {this.radioSO, this.cmbExch, this.mtxt_caccode, this.cbEnableTradeDate, this.cbgpTradeDate});
			this.Name = "ViewExecutedOrderInput";
			this.Size = new Size(440, 192);
			this.cbgpTradeDate.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#region General Function

		protected override void saveBefore(OrderInputInfo a_info)
		{
			// recorded as an executed order, not routed as a new one
			a_info.order_class = OrderClass.ExecutedOrder;
			// These checks run only when a validation event is attached. Either an enabled empty
			// trade date or an enabled empty trade time shows EMTS20125 and cancels the save.
			if (a_info.ev_validate != null)
			{
				if (cbEnableTradeDate.Checked == true)
				{
					if (txtTradeDate.Value == null)
					{
						mmsg.showMessage("EMTS20125");
						a_info.ev_validate.cancel = true;
					}
				}

				if (dbcpTradeTime.Checked == true)
				{
					if (txtTradeTime.Value == null)
					{
						mmsg.showMessage("EMTS20125");
						a_info.ev_validate.cancel = true;
					}
				}
			}
		}

		protected override void saveAfter()
		{
			resetScreen();
		}

		#endregion


		#region Data handler


		private void txtExchange_ValueChanged(object sender, EventArgs e)
		{
			base.txtExchange_ValueChanged(sender, e);
		}

		public void txtProduct_Validated(object sender, EventArgs e)
		{
			base.txtProduct_Validated(sender, e);
		}

		private void txtBS_ValueChanged(object sender, EventArgs e)
		{
			base.txtBS_ValueChanged(sender, e);
		}

		protected override void resetScreen()
		{
			// Clears the batch flag, reloads control data, resets the trade date and puts the
			// status manager in add mode.
			_batchFlag = FLAG.NO;
			
			this.retrieveControlData();
			this.resetTradeDate();
			_statusManager.process(FLAG.ADD);
		}
		#endregion
		#region Control initialization

		public override void initializeUI()
		{
			base.initializeUI();
			radioSO.Checked = true;
		}

		public void setBS(string a_bs_flag)
		{
			// Buy selects index 0 and sell selects index 1; any other flag leaves the current
			// selection unchanged.
			if (a_bs_flag.Equals(DefaultValue.BUY_FLAG))
				txtBS.SelectedIndex = 0;
			else
			{
				if (a_bs_flag.Equals(DefaultValue.SELL_FLAG))
					txtBS.SelectedIndex = 1;
			}
		}

		public void setPrice(decimal a_price)
		{
			txtPrice.Value = a_price;
		}

		public void setQty(decimal a_qty)
		{
			txtQty.Value = a_qty;
		}

		public void setTradeRefGroup(string a_ref)
		{
		}

		public void setExchangeOrderInfo(string a_info)
		{
		}

		public void setExchange(string a_exchange)
		{
			cmbExch.SelectedValue = a_exchange;
			cmbExch.Text = a_exchange;
		}

		public void setProduct(string a_product)
		{
			txtProduct.Value = a_product;
		}

		public void setCacc(string a_client_acc_id)
		{
		}
		#endregion

		#region Trade Date

		private void cbEnableTradeDate_CheckedChanged(object sender, EventArgs e)
		{
			// The trade date group follows the check box every time its state changes.
			this.ManageCheckGroupBox(cbEnableTradeDate, cbgpTradeDate);
		}
		#endregion

		#region Price & Amount
		
		private void txtPrice_ValueChanged(object sender, EventArgs e)
		{
			this.setOrderAmount();
		}

		private void txtQty_ValueChanged(object sender, EventArgs e)
		{
			this.setOrderAmount();
		}

		private void setOrderAmount()
		{

		}

		#endregion


		#region Trade Date/ Trade Time

		/// <summary>
		/// When checked, the group is shown and enabled and the box gets white underlined text on
		/// red. When unchecked, the group is hidden and disabled and the box goes back to red text
		/// on a transparent background in the hidden account field's font.
		/// </summary>
		private void ManageCheckGroupBox(CheckBox chk, GroupBox grp)
		{
			bool l_check = chk.Checked;
			if (l_check == true)
			{				
				grp.Enabled    = true;
				grp.Visible    = true;
				chk.BackColor  = Color.Red;
				chk.ForeColor  = Color.White;
				chk.Font       = new Font(mtxt_caccode.Font , FontStyle.Underline);
			}
			else
			{
				grp.Enabled = false;		
				grp.Visible = false;
				chk.BackColor  = Color.Transparent;
				chk.ForeColor  = Color.Red;
				chk.Font       = mtxt_caccode.Font;
			}
		}
		private void cbgpTradeDate_CheckedChanged(object sender, System.EventArgs e)
		{			
			this.ManageCheckGroupBox(cbEnableTradeDate, cbgpTradeDate);
		}

		private void resetTradeDate()
		{
		}

		#endregion
	}
}
