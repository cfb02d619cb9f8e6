namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using lib.ui.control;

	// The designer half of ViewCRSIndividualHolderInput: its controls, whose declarations were stripped, in the plainest layout.
	public partial class ViewCRSIndividualHolderInput
	{
		private System.ComponentModel.IContainer components = null;
		private UICodeListBox lbEntityType;
		private UICodeListBox lbEntitySubType;
		private UICodeListBox lbIDBRole;
		private Button btn_get_default_value;

		/// <summary>Creates and places the controls that InitializeComponent sets up.</summary>
		private void InitializeFields()
		{
			this.lbEntityType = new UICodeListBox();
			Label lblLbEntityType = new Label();
			lblLbEntityType.Text = "Entity type";
			lblLbEntityType.SetBounds(12, 12, 120, 20);
			this.Controls.Add(lblLbEntityType);
			this.lbEntityType.SetBounds(140, 12, 260, 80);
			this.Controls.Add(this.lbEntityType);
			this.lbEntitySubType = new UICodeListBox();
			Label lblLbEntitySubType = new Label();
			lblLbEntitySubType.Text = "Entity subtype";
			lblLbEntitySubType.SetBounds(12, 100, 120, 20);
			this.Controls.Add(lblLbEntitySubType);
			this.lbEntitySubType.SetBounds(140, 100, 260, 80);
			this.Controls.Add(this.lbEntitySubType);
			this.lbIDBRole = new UICodeListBox();
			Label lblLbIDBRole = new Label();
			lblLbIDBRole.Text = "IDB role";
			lblLbIDBRole.SetBounds(12, 188, 120, 20);
			this.Controls.Add(lblLbIDBRole);
			this.lbIDBRole.SetBounds(140, 188, 260, 80);
			this.Controls.Add(this.lbIDBRole);
			this.btn_get_default_value = new Button();
			this.btn_get_default_value.Text = "Default values";
			this.btn_get_default_value.SetBounds(12, 276, 150, 24);
			this.Controls.Add(this.btn_get_default_value);
			this.ClientSize = new Size(420, 358);
		}

		private void lbEntityType_ListItemClick(object sender, EventArgs e)
		{
		}

		private void lbEntitySubType_ListItemClick(object sender, EventArgs e)
		{
		}
	}
}
