/*
 * Input view for an exchange charge row: exchange code, charge type and rate are bound to row
 * columns, while a contract type combo is filled from a fixed three-item list that the layout does
 * not bind. ProductSubType reads and sets that combo, giving other code a string form of the
 * selected contract type. Exchange code and charge type are locked as key fields, and OK cancels
 * when the page has no new row or when a stamp duty rate is over 100.
 */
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
    /// <summary>
    /// Reading and setting are not symmetric: the getter returns the selected item's toString,
    /// while the setter takes a position, so with the list Cash, Futures, Options, setting "3"
    /// selects Options, the third item.
    /// </summary>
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
      // DataRowChanged is hooked here, but its handler is empty.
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
      
      // Other charge types save with any rate; for example, a rate of 150 passes unless the type
      // is stamp duty.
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
            this.txtExchangeCode = new lib.ui.control.UIWinCombo();
            this.txtCommType = new lib.ui.control.UITextBox();
            this.uiWinContractType = new lib.ui.control.UIWinCombo();
            this.txtCommissionRate = new lib.ui.control.UITextBox();
            //
            // txtExchangeCode
            //
            this.txtExchangeCode.Name = "txtExchangeCode";
            this.txtExchangeCode.Location = new System.Drawing.Point(140, 12);
            this.txtExchangeCode.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Exchange", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            this.Controls.Add(this.txtExchangeCode);
            this.dataRowHandler.bind(AppConstants.FIELD_EXCHANGE_CODE, this.txtExchangeCode);
            //
            // txtCommType
            //
            this.txtCommType.Name = "txtCommType";
            this.txtCommType.Location = new System.Drawing.Point(140, 40);
            this.txtCommType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Charge Type", Location = new System.Drawing.Point(12, 43), AutoSize = true });
            this.Controls.Add(this.txtCommType);
            this.dataRowHandler.bind(AppConstants.FIELD_COMM_TYPE, this.txtCommType);
            //
            // uiWinContractType
            //
            this.uiWinContractType.Name = "uiWinContractType";
            this.uiWinContractType.Location = new System.Drawing.Point(140, 68);
            this.uiWinContractType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Contract Type", Location = new System.Drawing.Point(12, 71), AutoSize = true });
            this.Controls.Add(this.uiWinContractType);
            //
            // txtCommissionRate
            //
            this.txtCommissionRate.Name = "txtCommissionRate";
            this.txtCommissionRate.Location = new System.Drawing.Point(140, 96);
            this.txtCommissionRate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Rate", Location = new System.Drawing.Point(12, 99), AutoSize = true });
            this.Controls.Add(this.txtCommissionRate);
            this.dataRowHandler.bind("commission_rate", this.txtCommissionRate);
            this.txtExchangeCode.lookupKey = "TRADING_EXCHANGE";
            this.uiWinContractType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiWinContractType.DataSource = new AppConstants.CONTRACT_TYPE[] { new AppConstants.CONTRACT_TYPE("1", "Cash"), new AppConstants.CONTRACT_TYPE("2", "Futures"), new AppConstants.CONTRACT_TYPE("3", "Options") };
            this.Name = "ViewExchangeChargeDetailInput";
            this.ResumeLayout(false);

    }

    #endregion

    #region Variables declaration
    private System.ComponentModel.IContainer components = null;
    private lib.ui.control.UIWinCombo txtExchangeCode;
    private lib.ui.control.UITextBox txtCommType;
    private lib.ui.control.UIWinCombo uiWinContractType;
    private lib.ui.control.UITextBox txtCommissionRate;
    #endregion
  }
}
