namespace obmeno.ui.view
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using lib.ui.control;

  // The designer half of ViewBankCcyDetailInput: its controls, whose declarations were stripped, in the plainest layout.
  public partial class ViewBankCcyDetailInput
  {
    private System.ComponentModel.IContainer components = null;
    private UICombo txtCcy;

    /// <summary>Creates and places the controls that InitializeComponent sets up.</summary>
    private void InitializeFields()
    {
      Label lblCcy = new Label();
      lblCcy.Text = "Currency";
      lblCcy.SetBounds(12, 15, 100, 20);
      this.Controls.Add(lblCcy);
      this.txtCcy = new UICombo();
      this.txtCcy.Name = "txtCcy";
      this.txtCcy.lookupKey = "CCY";
      this.txtCcy.SetBounds(120, 12, 120, 20);
      this.Controls.Add(this.txtCcy);
    }
  }
}
