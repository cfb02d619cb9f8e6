using System;
using System.Windows.Forms;

using lib.ui.control;
using lib.util;

using obmeno.info;
using obmeno.order;

namespace obmeno.ui.veltevel.ocg
{
	/// <summary>
	/// Manual trade through the OCG gateway: a trade done outside the gateway, reported with the
	/// counter broker and, where the system shows it, the exchange order number. It is saved as an
	/// exchange trade, as the BSS trades screen does for the BSS gateway.
	/// </summary>
	public class ViewOCGManualTrade : ViewSpecialOrderInput
	{
		#region Components
		protected UILabel lblBroker;
		protected UITextBox txtBroker;
		protected UILabel lblOrderNo;
		protected UITextBox txtOrderNo;
		#endregion

		#region Constructors
		public ViewOCGManualTrade()
		{
			InitializeComponent();
		}
		#endregion

		#region Designer
		private void InitializeComponent()
		{
			this.lblBroker = new UILabel();
			this.txtBroker = new UITextBox();
			this.lblOrderNo = new UILabel();
			this.txtOrderNo = new UITextBox();
			this.SuspendLayout();
			// 
			// lblBroker, txtBroker
			// 
			this.lblBroker.Location = new System.Drawing.Point(8, 112);
			this.lblBroker.Name = "lblBroker";
			this.lblBroker.Size = new System.Drawing.Size(76, 23);
			this.lblBroker.Text = "=Label.Broker";
			this.txtBroker.Location = new System.Drawing.Point(88, 112);
			this.txtBroker.Name = "txtBroker";
			this.txtBroker.Size = new System.Drawing.Size(96, 20);
			this.txtBroker.TabIndex = 7;
			// 
			// lblOrderNo, txtOrderNo
			// 
			this.lblOrderNo.Location = new System.Drawing.Point(192, 112);
			this.lblOrderNo.Name = "lblOrderNo";
			this.lblOrderNo.Size = new System.Drawing.Size(60, 23);
			this.lblOrderNo.Text = "=Label.OrderNo";
			this.txtOrderNo.Location = new System.Drawing.Point(256, 112);
			this.txtOrderNo.Name = "txtOrderNo";
			this.txtOrderNo.Size = new System.Drawing.Size(96, 20);
			this.txtOrderNo.TabIndex = 8;
			// 
			// ViewOCGManualTrade
			// 
			this.Controls.AddRange(new Control[] {this.lblBroker, this.txtBroker, this.lblOrderNo, this.txtOrderNo});
			this.Name = "ViewOCGManualTrade";
			this.Size = new System.Drawing.Size(440, 144);
			this.ResumeLayout(false);
		}
		#endregion

		#region UI
		public override void initializeUI()
		{
			base.initializeUI();
			// The exchange order number is asked only where the system feature shows it.
			this.lblOrderNo.Visible = MTSClientInfo.CurrentFeature.ShowOrderNoInOCGManualTrade;
			this.txtOrderNo.Visible = MTSClientInfo.CurrentFeature.ShowOrderNoInOCGManualTrade;
		}

		protected override void resetScreen()
		{
			this.txtProduct.exchangeCode = "VELTEVEL";
			this.txtBroker.Text = null;
			this.txtOrderNo.Text = null;
			base.resetScreen();
		}
		#endregion

		#region Save
		/// <summary>
		/// Marks the order as an exchange trade; the counter broker (padded to four digits as the
		/// gateway numbers them) and the order number travel in its exchange order info.
		/// </summary>
		protected override void saveBefore(OrderInputInfo a_info)
		{
			a_info.order_class = OrderClass.ExchangeTrade;
			NameValuePairs l_nvp = new NameValuePairs();
			l_nvp["TradeCBroker"] = Library.padLeft(this.txtBroker.Text.Trim(), 4, '0');
			if (this.txtOrderNo.Visible)
			{
				l_nvp["OrderNo"] = this.txtOrderNo.Text.Trim();
			}
			a_info.exch_order_info = l_nvp.ToString();
		}
		#endregion
	}
}
