/*
 * Input form for a bank account detail row. The constructor hooks the base form's BeforeOK and
 * ProtectKeyFields events. The BeforeOK handler is empty, so a save is never cancelled here, and
 * key protection covers only the bank_acct column.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.events;
using mts.client;

namespace obmeno.ui.view
{
  public partial class ViewBankAccDetailInput : UIDetailDataRowInputView
  {
    public ViewBankAccDetailInput()
      : base()
    {
      InitializeComponent();
      this.BeforeOK += this.ViewBankAccDetailInput_BeforeOK;
      this.ProtectKeyFields += this.ViewBankAccDetailInput_ProtectKeyFields;
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.SuspendLayout();
            // 
            // ViewBankAccDetailInput
            // 
            this.Name = "ViewBankAccDetailInput";
            this.ResumeLayout(false);

    }

    #endregion

    public override void initializeUI()
    {
      base.initializeUI();
    }

    private void ViewBankAccDetailInput_BeforeOK(object sender, EventArgs e)
    {
    }

    private void ViewBankAccDetailInput_ProtectKeyFields(object sender, EventArgs e)
    {
      // Ties the bank_acct column to txtBankAcct so that the base form's key protection applies to
      // that text box.
      userProtectField("bank_acct", this.txtBankAcct);
    }
  }
}
