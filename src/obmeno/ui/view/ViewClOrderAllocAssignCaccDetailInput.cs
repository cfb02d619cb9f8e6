/*
 * Input form for assigning an account to a client order allocation. initializeUI first runs base
 * setup. It then restricts the account type control to ACC_TYPE_SETUP, applies the credit ratio
 * filter by currency, and binds cif to txtCIF and cif_name to lblCIFToDesc. BeforeOK and
 * ProtectKeyFields are hooked up but empty, so no save is blocked and no key is locked here.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.ui.control;
using mts.client;
using lib.ui.events;

namespace obmeno.ui.view
{
  public partial class ViewClOrderAllocAssignCaccDetailInput : UIDetailDataRowInputView
  {
    public ViewClOrderAllocAssignCaccDetailInput()
      : base()
    {

      InitializeComponent();
      this.BeforeOK += this.ViewClOrderAllocAssignCaccDetailInput_BeforeOK;
      this.ProtectKeyFields += this.ViewClOrderAllocAssignCaccDetailInput_ProtectKeyFields;
    }
    
        
    /// <summary>
    /// Empty, so pressing OK goes ahead without any check from this form.
    /// </summary>
    private void ViewClOrderAllocAssignCaccDetailInput_BeforeOK(object sender, EventArgs e)
    {
    }

    private void ViewClOrderAllocAssignCaccDetailInput_ProtectKeyFields(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    public override void initializeUI()
    {
      base.initializeUI();
      Accounts.selectAccountType(this.txtAcctType, AppConstants.ACC_TYPE_SETUP);
      this.filterCaccCreditRatioByCcy();

      // The CIF bindings are made after the account type and filter calls have run.
      this.dataRowHandler.bind(this.txtCIF, "cif");
      this.dataRowHandler.bind("cif_name", lblCIFToDesc);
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
            // ViewClOrderAllocAssignCaccDetailInput
            // 
            this.Name = "ViewClOrderAllocAssignCaccDetailInput";
            this.ResumeLayout(false);

    }

    #endregion
  }
}
