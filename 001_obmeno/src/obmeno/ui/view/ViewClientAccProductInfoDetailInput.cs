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

		private void InitializeComponent()
		{
			this.txtExchange = new lib.ui.control.UITextBox();
			this.SuspendLayout();
			// 
			// txtExchange
			// 
			this.txtExchange.Location = new System.Drawing.Point(8, 8);
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.Size = new System.Drawing.Size(120, 20);
			this.txtExchange.TextChanged += this.txtExchange_ValueChanged;
			this.Controls.Add(this.txtExchange);
			// 
			// ViewClientAccProductInfoDetailInput
			// 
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
			catch (Exception ex3)
			{
				MsgBox.ShowError(ex3.Message, ex3);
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
