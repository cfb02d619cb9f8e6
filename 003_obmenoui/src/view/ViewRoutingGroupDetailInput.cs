using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui;
using lib.ui.appgrid;
using mts.client;

namespace obmeno.ui.view
{
  public partial class ViewRoutingGroupDetailInput : UIDetailDataRowInputView
  {
    /// <summary>
    /// Order matters: key protection and the OK check are hooked before Load turns protection on.
    /// </summary>
    public ViewRoutingGroupDetailInput()
      : base()
    {
      InitializeComponent();
      this.ProtectKeyFields += this.ViewRoutingGroupDetailInput_ProtectKeyFields;
      this.BeforeOK += this.ViewRoutingGroupDetailInput_BeforeOK;
      this.Load += this.ViewRoutingGroupDetailInput_Load;
    }        

    private void disableEditExistingKeyFields()
    {
      
    }

    private void btnAddExchange_Click(object sender, EventArgs e)
    {
      this.getPage().MenuHandler.showFunction(AppConstants.VIEW_ROUTING_EXCH_INPUT);
    }

    /// <summary>
    /// Locks the routing group code so the key cannot change after the record exists.
    /// </summary>
    private void ViewRoutingGroupDetailInput_ProtectKeyFields(object sender, EventArgs e)
    {
      this.userProtectField(AppConstants.FIELD_RTG_CD, this.txtRtgCd);      
    }

    /// <summary>
    /// Stops the save when the page has produced no new row.
    /// </summary>
    private void ViewRoutingGroupDetailInput_BeforeOK(object sender, EventArgs e)
    {
      DataRow _rxRoutingGroup = this.getPage().getNewData();

      if (_rxRoutingGroup == null)
      {
        e.Cancel();
        return;
      }
    }

    private void ViewRoutingGroupDetailInput_Load(object sender, EventArgs e)
    {
      this.enableProtection();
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
      // ViewRoutingGroupDetailInput
      // 
      this.Name = "ViewRoutingGroupDetailInput";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
