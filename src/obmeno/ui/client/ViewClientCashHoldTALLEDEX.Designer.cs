using System;
using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.ui.client
{
	public partial class ViewClientCashHoldTALLEDEX
	{
		#region designer fields
		private UITextBox txtClientCode1;
		private UITextBox txtClientCode2;
		private UIButton btnHoldFund;
		private UIButton btnReleaseFund;
		private UIButton btnReleaseFundNoAPI;
		#endregion

		/// <summary>The range of client codes and the hold and release buttons, in a row.</summary>
		private void createControls()
		{
			this.txtClientCode1 = new UITextBox();
			this.txtClientCode2 = new UITextBox();
			this.btnHoldFund = new UIButton();
			this.btnReleaseFund = new UIButton();
			this.btnReleaseFundNoAPI = new UIButton();
			this.txtClientCode1.Name = "txtClientCode1";
			this.txtClientCode2.Name = "txtClientCode2";
			this.btnHoldFund.Name = "btnHoldFund";
			this.btnHoldFund.Text = "Hold Fund";
			this.btnReleaseFund.Name = "btnReleaseFund";
			this.btnReleaseFund.Text = "Release Fund";
			this.btnReleaseFundNoAPI.Name = "btnReleaseFundNoAPI";
			this.btnReleaseFundNoAPI.Text = "Release Fund (no API)";
			FlowLayoutPanel l_panel = new FlowLayoutPanel();
			l_panel.Dock = DockStyle.Fill;
			l_panel.Controls.AddRange(new Control[] {
				new Label() { Text = "Client Code", AutoSize = true }, this.txtClientCode1,
				new Label() { Text = "To", AutoSize = true }, this.txtClientCode2,
				this.btnHoldFund, this.btnReleaseFund, this.btnReleaseFundNoAPI });
			this.Controls.Add(l_panel);
		}
	}
}
