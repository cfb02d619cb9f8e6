using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.ui.client
{
	/// <summary>
	/// The controls of the signature enquiry: the account box and Find.
	/// </summary>
	public partial class ViewClientAccSignatureEnqWELREVIA
	{
		#region controls (created in initializeControls)
		private System.ComponentModel.IContainer components;
		private FlowLayoutPanel panelAccount;
		private UITextBox txtCacc;
		private Button btnFind;
		#endregion

		private void initializeControls()
		{
			this.components = new System.ComponentModel.Container();
			this.panelAccount = new FlowLayoutPanel();
			this.txtCacc = new UITextBox();
			this.btnFind = new Button();
			this.panelAccount.Dock = DockStyle.Top;
			this.panelAccount.AutoSize = true;
			this.txtCacc.Name = "txtCacc";
			this.txtCacc.Width = 120;
			this.btnFind.Name = "btnFind";
			this.btnFind.Text = "Find";
			this.panelAccount.Controls.Add(new Label() { Text = "Account", AutoSize = true });
			this.panelAccount.Controls.Add(this.txtCacc);
			this.panelAccount.Controls.Add(this.btnFind);
			this.Controls.Add(this.panelAccount);
		}
	}
}
