/*
 * Edit form for one detail row. The exchange code and the two quantity text boxes are bound to row
 * columns through the row handler. The two check boxes are copied from the row when DataRowChanged
 * fires and written back through setDataValue on BeforeOK. The key-field protection event builds
 * the UI once, after the main form exists.
 */
using System;
using System.Windows.Forms;
using lib.util;

using lib.ui;
using lib.ui.app;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.common;
using lib.data.dataentity;
using lib.data.dataset;
using lib.data.dao;
using lib.client;
using lib.events;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using obmeno.ui;
using obmeno.common.appsrv;
using obmeno.common.model;

namespace obmeno.ui.view
{
	public partial class ViewClientAccProductInfoDetailInput : UIDetailDataRowInputView
	{
		/// <summary>
		/// Always true, so position limits are always treated as enabled.
		/// </summary>
		private bool enableCaccProductPosLimit {
			get { return true; }
		}
		public ViewClientAccProductInfoDetailInput() : base()
		{
			InitializeComponent();
		}

		private void ViewClientAccProductInfoDetailInput_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose( disposing );
		}

		private lib.ui.control.UITextBox txtExchange;
		/// <summary>
		/// Neither check box is bound to the row handler; the delegates in InitializeComponent copy
		/// their values in and out.
		/// </summary>
		private lib.ui.control.UICheckBox cbDisallowBuy;
		private lib.ui.control.UICheckBox cbDisallowSell;
		private lib.ui.control.UITextBox txtMaxBuyQty;
		private lib.ui.control.UITextBox txtMinSellQty;

		/// <summary>
		/// Runs inside the constructor, so the base must already have created dataRowHandler, btnOK
		/// and btnCancel. The check-box write-back is attached to BeforeOK ahead of the named
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtExchange = new lib.ui.control.UITextBox();
			this.cbDisallowBuy = new lib.ui.control.UICheckBox();
			this.cbDisallowSell = new lib.ui.control.UICheckBox();
			this.txtMaxBuyQty = new lib.ui.control.UITextBox();
			this.txtMinSellQty = new lib.ui.control.UITextBox();
			this.SuspendLayout();
			// 
			// txtExchange
			// 
			this.txtExchange.Location = new System.Drawing.Point(120, 8);
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.Size = new System.Drawing.Size(120, 20);
			this.txtExchange.TextChanged += this.txtExchange_ValueChanged;
			this.Controls.Add(this.txtExchange);
			this.Controls.Add(new lib.ui.control.UILabel() { Text = "=Exchange", Location = new System.Drawing.Point(8, 8), Size = new System.Drawing.Size(108, 20) });
			// 
			// cbDisallowBuy, cbDisallowSell
			// 
			this.cbDisallowBuy.dataType = lib.info.DataType.Char;
			this.cbDisallowBuy.Location = new System.Drawing.Point(8, 36);
			this.cbDisallowBuy.Name = "cbDisallowBuy";
			this.cbDisallowBuy.Size = new System.Drawing.Size(150, 20);
			this.cbDisallowBuy.Text = "=DisallowBuy";
			this.cbDisallowBuy.Click += this.cbDisallowBuy_Click;
			this.Controls.Add(this.cbDisallowBuy);
			this.cbDisallowSell.dataType = lib.info.DataType.Char;
			this.cbDisallowSell.Location = new System.Drawing.Point(160, 36);
			this.cbDisallowSell.Name = "cbDisallowSell";
			this.cbDisallowSell.Size = new System.Drawing.Size(150, 20);
			this.cbDisallowSell.Text = "=DisallowSell";
			this.cbDisallowSell.Click += this.cbDisallowSell_Click;
			this.Controls.Add(this.cbDisallowSell);
			// 
			// txtMaxBuyQty, txtMinSellQty
			// 
			this.txtMaxBuyQty.Location = new System.Drawing.Point(120, 64);
			this.txtMaxBuyQty.Name = "txtMaxBuyQty";
			this.txtMaxBuyQty.Size = new System.Drawing.Size(120, 20);
			this.txtMaxBuyQty.TextChanged += this.txtMaxBuyQty_TextChanged;
			this.Controls.Add(this.txtMaxBuyQty);
			this.Controls.Add(new lib.ui.control.UILabel() { Text = "=max_buy_qty", Location = new System.Drawing.Point(8, 64), Size = new System.Drawing.Size(108, 20) });
			this.txtMinSellQty.Location = new System.Drawing.Point(120, 92);
			this.txtMinSellQty.Name = "txtMinSellQty";
			this.txtMinSellQty.Size = new System.Drawing.Size(120, 20);
			this.txtMinSellQty.TextChanged += this.txtMinSellQty_TextChanged;
			this.Controls.Add(this.txtMinSellQty);
			this.Controls.Add(new lib.ui.control.UILabel() { Text = "=min_sell_qty", Location = new System.Drawing.Point(8, 92), Size = new System.Drawing.Size(108, 20) });
			this.dataRowHandler.bind("exchange_code", this.txtExchange);
			this.dataRowHandler.bind("max_buy_qty", this.txtMaxBuyQty);
			this.dataRowHandler.bind("min_sell_qty", this.txtMinSellQty);
			// the boxes keep the row's Y/N (the row handler gives check boxes true/false)
			this.DataRowChanged += delegate (object sender, EventArgs e) { this.cbDisallowBuy.Value = this.dataRow["disallow_buy"]; this.cbDisallowSell.Value = this.dataRow["disallow_sell"]; };
			this.BeforeOK += delegate (object sender, EventArgs e) { this.setDataValue("disallow_buy", this.cbDisallowBuy.Value); this.setDataValue("disallow_sell", this.cbDisallowSell.Value); };
			// 
			// ViewClientAccProductInfoDetailInput
			// 
			this.Size = new System.Drawing.Size(340, 190);
			this.btnOK.Location = new System.Drawing.Point(160, 124);
			this.btnCancel.Location = new System.Drawing.Point(244, 124);
			this.BeforeOK += this.ViewClientAccProductInfoDetailInput_BeforeOK;
			this.ProtectKeyFields += this.ViewClientAccProductInfoDetailInput_ProtectKeyFields;
			this.ResumeLayout(false);
		}

		private void ViewClientAccProductInfoDetailInput_BeforeOK(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Builds the UI lazily once the main form exists and only on the first call.
		/// </summary>
		private void ViewClientAccProductInfoDetailInput_ProtectKeyFields(object sender, EventArgs e)
		{
			if (MainForm.IsMainFormInitialized() && this.initializedUI == false)
				this.initializeUI();
		}

                #region validation

		private void txtExchange_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				string rs = this.txtExchange.Text;
			}
			catch (Exception ex)
			{
				// Errors are shown in a message box instead of escaping the TextChanged event.
				MsgBox.ShowError(ex.Message, ex);
			}
		}

		private void validateMarginRatio()
		{
		}
		private void validateMarginCounterLimit()
		{
		}

		private void validateMaxAllowedAmt()
		{
		}

		#endregion
		private void cbDisallowBuy_Click(object sender, EventArgs e)
		{
		}

		private void cbDisallowSell_Click(object sender, EventArgs e)
		{
		}

		private void txtMaxBuyQty_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtMinSellQty_TextChanged(object sender, EventArgs e)
		{
		}
	}
}
