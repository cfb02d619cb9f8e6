namespace obmeno.ui.view
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  // The designer half of ViewCashCreditRatioInput: its controls, whose declarations were stripped, in the plainest layout.
  public partial class ViewCashCreditRatioInput
  {
    private System.ComponentModel.IContainer components = null;
    private ComboBox txtCcy;

    /// <summary>Creates and places the controls that InitializeComponent sets up.</summary>
    private void InitializeFields()
    {
      Label lblCcy = new Label();
      lblCcy.Text = "Currency";
      lblCcy.SetBounds(12, 15, 100, 20);
      this.Controls.Add(lblCcy);
      this.txtCcy = new ComboBox();
      this.txtCcy.Name = "txtCcy";
      this.txtCcy.DropDownStyle = ComboBoxStyle.DropDownList;
      this.txtCcy.SetBounds(120, 12, 120, 20);
      this.Controls.Add(this.txtCcy);
    }
  }
}
