namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using lib.ui.control;

	// The designer half of ViewCRSHolderTinInput: its controls, whose declarations were stripped, in the plainest layout.
	public partial class ViewCRSHolderTinInput
	{
		private System.ComponentModel.IContainer components = null;
		private Button btnAddCRS;
		private Button btn_get_default_value;

		/// <summary>Creates and places the controls that InitializeComponent sets up.</summary>
		private void InitializeFields()
		{
			this.btnAddCRS = new Button();
			this.btnAddCRS.Text = "Add CRS";
			this.btnAddCRS.SetBounds(12, 12, 150, 24);
			this.Controls.Add(this.btnAddCRS);
			this.btn_get_default_value = new Button();
			this.btn_get_default_value.Text = "Default values";
			this.btn_get_default_value.SetBounds(12, 44, 150, 24);
			this.Controls.Add(this.btn_get_default_value);
			this.ClientSize = new Size(420, 126);
		}
	}
}
