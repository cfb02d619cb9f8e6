namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using lib.ui.control;

	// The designer half of ViewCRSCPTinInput: its controls, whose declarations were stripped, in the plainest layout.
	public partial class ViewCRSCPTinInput
	{
		private System.ComponentModel.IContainer components = null;
		private UICodeListBox lbIDBRole;
		private Button btnAddCRS;
		private Button btn_get_default_value;

		/// <summary>Creates and places the controls that InitializeComponent sets up.</summary>
		private void InitializeFields()
		{
			this.lbIDBRole = new UICodeListBox();
			Label lblLbIDBRole = new Label();
			lblLbIDBRole.Text = "IDB role";
			lblLbIDBRole.SetBounds(12, 12, 120, 20);
			this.Controls.Add(lblLbIDBRole);
			this.lbIDBRole.SetBounds(140, 12, 260, 80);
			this.Controls.Add(this.lbIDBRole);
			this.btnAddCRS = new Button();
			this.btnAddCRS.Text = "Add CRS";
			this.btnAddCRS.SetBounds(12, 100, 150, 24);
			this.Controls.Add(this.btnAddCRS);
			this.btn_get_default_value = new Button();
			this.btn_get_default_value.Text = "Default values";
			this.btn_get_default_value.SetBounds(12, 132, 150, 24);
			this.Controls.Add(this.btn_get_default_value);
			this.ClientSize = new Size(420, 214);
		}

		private void lbIDBRole_ListItemClick(object sender, EventArgs e)
		{
		}
	}
}
