using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.ui.control;
using lib.ui.events;

namespace obmeno.ui.view
{
  public partial class ViewExchangeChargeDetailInput : UIDetailDataRowInputView
  {
    public String ProductSubType
    {
      get
      {
          // Returns an empty string when no contract type is selected.
          return uiWinContractType.SelectedValue == null ? "" : ((AppConstants.CONTRACT_TYPE)(uiWinContractType.SelectedValue)).toString();
      }
      internal set
      {
        // The value is 1-based against a 0-based list, so "1" selects index 0; text that is not a
        // number throws.
        uiWinContractType.SelectedIndex = int.Parse(value) - 1;
      }
    }

    public ViewExchangeChargeDetailInput()
      : base()
    {
      InitializeComponent();
      this.ProtectKeyFields += this.ViewExchangeChargeDetailInput_ProtectKeyFields;
      this.DataRowChanged += this.ViewExchangeChargeDetailInput_DataRowChanged;
      this.BeforeOK += this.ViewExchangeChargeDetailInput_BeforeOK;
    }

    private void ViewExchangeChargeDetailInput_ProtectKeyFields(object sender, EventArgs e)
    {
      // Exchange code and commission type together form the key and are locked after insert.
      this.userProtectField(AppConstants.FIELD_EXCHANGE_CODE, this.txtExchangeCode);
      this.userProtectField(AppConstants.FIELD_COMM_TYPE, this.txtCommType);      
    }
    
    private void ViewExchangeChargeDetailInput_DataRowChanged(object sender, EventArgs e)
    {
    }
      
    /// <summary>
    /// Only stamp duty rows are range checked, and only for values above 100.
    /// </summary>
    private void ViewExchangeChargeDetailInput_BeforeOK(object sender, EventArgs e)
    {
      DataRow _dr;

      // Get data
      _dr = this.getPage().getNewData();
      if (_dr == null)
      {
        e.Cancel();
        return;
      }
      
      if (_dr[AppConstants.FIELD_COMM_TYPE].ToString() == AppConstants.CHARGE_STAMP_DUTY)
      {
        // Exactly 100 is accepted, and the cast throws if the rate column is DBNull or not
        // decimal.
        if ((decimal)_dr["commission_rate"] > 100)
        {
          InfoMessageBox("BM value must be between 0 and 100");
          e.Cancel();
          return;
        }
      }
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
            // ViewExchangeChargeDetailInput
            // 
            this.Name = "ViewExchangeChargeDetailInput";
            this.ResumeLayout(false);

    }

    #endregion
  }
}
