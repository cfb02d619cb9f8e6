/*
 * Input form for a bank currency row. During initializeUI, after base setup, the txtCcy lookup is
 * given an active-only extra filter, bound to the C_CCY column and subscribed to lookup changes.
 * The BeforeOK, ProtectKeyFields and LookupValueChanged handlers are all empty, so nothing is
 * validated or locked here.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.events;
using mts.client;
using lib.ui;

namespace obmeno.ui.view
{
  public partial class ViewBankCcyDetailInput : UIDetailDataRowInputView
  {
    public ViewBankCcyDetailInput()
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
            this.InitializeFields();
            this.SuspendLayout();
            // 
            // ViewBankCcyDetailInput
            // 
            this.Name = "ViewBankCcyDetailInput";
            this.ResumeLayout(false);

    }

    #endregion

    public override void initializeUI()
    {
      base.initializeUI();
      // The filter is applied before the bind and before the change handler is attached.
      this.filterBankAcc();

      this.dataRowHandler.bind(this.txtCcy, ApplicationConstants.C_CCY);
      // Because it is added in initializeUI, each further call to initializeUI attaches one more
      // subscription.
      this.txtCcy.LookupValueChanged+=new LookupValueChangedEventHandler(txtCcy_LookupValueChanged);
    }



    private void ViewBankAccDetailInput_BeforeOK(object sender, EventArgs e)
    {
    }

    private void ViewBankAccDetailInput_ProtectKeyFields(object sender, EventArgs e)
    {
    }

    private void filterBankAcc()
    {
      // Passes the result of getFilterActive() to the lookup under the name filterActive.
      txtCcy.setExtraFilter("filterActive", getFilterActive());
    }

    private void txtCcy_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
    {

    }
  }
}
