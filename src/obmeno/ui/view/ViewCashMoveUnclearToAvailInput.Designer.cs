namespace obmeno.ui.view
{
  using System;
  using System.Windows.Forms;

  // The designer half of ViewCashMoveUnclearToAvailInput: the panel of its fields, whose declaration was stripped.
  public partial class ViewCashMoveUnclearToAvailInput
  {
    private System.ComponentModel.IContainer components = null;
    private Panel panel1;

    /// <summary>Creates the panel that InitializeComponent fills, above the OK and Cancel buttons.</summary>
    private void InitializeFields()
    {
      this.panel1 = new Panel();
      this.panel1.Name = "panel1";
      this.panel1.Dock = DockStyle.Fill;
      this.Controls.Add(this.panel1);
      this.panel1.SendToBack();
    }
  }
}
