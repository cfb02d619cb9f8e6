using System;
using System.Data;
using System.Windows.Forms;

using lib.common;

using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.events;
using lib.ui.table;
using lib.ui.util;
using lib.ui.win32;
using lib.ui.win32.winuser;
using lib.ui.win32.winuser.More;

using obmeno.order;

namespace obmeno.ui
{
  public partial class ViewCashMoveSELVINIA : UIControlFormView
  {
    #region Constructor

    public ViewCashMoveSELVINIA() : base()
    {

    }

    #endregion // Constructor

    #region Public Method

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #endregion //Public Method

    #region UI

    private void InitializeComponent()
    {
    }

    #endregion // UI

    #region Common Method

    protected virtual void beforeSave(CaccCashMoveInfo a_info)
    {

    }

    #endregion // Common Method

    #region Event Handler

    public override void initializeUI()
    {
      base.initializeUI();

      datasetControl.DataSetSaveBefore += datasetControl_DataSetSaveBefore;
      datasetControl.DataSetClearAfter += datasetControl_DataSetClearAfter;
    }
    #endregion // Event Handler
    #region Private Method

  #if DEBUG

    private void debugOut(object a_msg, params Object[] a_param)
    {
      DebugUtil.debugOut("ViewCashMove", a_msg, a_param);
    }
  #endif

    protected DataRow getClientInfo()
    {
      return txtCacc.getLookupData("client_info");
    }
    #endregion // Private Method

    #region Private Method (UI)

    private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
    {
      DataSetModifiesCommand model = datasetControl.model;
      CaccCashMoveDataSet dataSet = (CaccCashMoveDataSet)datasetControl.getDataSet();

      CaccCashMoveInfo info = ModelUtil.getInfoFromRow<CaccCashMoveInfo>(model.Row);

      beforeSave(info);
    }

    private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
    {
      txtCacc.resetValue();
      txtAmount.resetValue();
      txtClear_Date.resetValue();
      txtSettle_Date.resetValue();

      txtRemark.resetValue();
     

      enableControl(true, true, false);
      txtType.setValue(CASH_TRAN_TYPE.DEPOSIT);

      txtCacc.focus();
    }

    protected DateTime getWithdrawMinBankDate()
    {
      return (DateTime)getIntProperty(CASH_WITHDRAW_DATE_PROPERTY.CODE).MinValue;
    }

    private void txtType_ValueChanged(object sender, EventArgs e)
    {
      filterBankAcc();
    }

    
    private void filterBankAcc()
    {
      DataRow a_client_info = txtCacc.getLookupData("client_info");

      switch (txtType.getDataValue())
      {
        case CASH_TRAN_TYPE.DEPOSIT:
          if (DBConvertUtil.getValue<bool>(a_client_info["third_party_deposit"], false))
            txtBank.setFilterClauseColumn(BankLookup.LOOKUP_SQI_ID + ".COMPANY_ACC",
              BankLookup.LOOKUP_SQI_ID, BankLookup.LOOKUP_LVW_ID, null, null, null, "%");
          else
            txtBank.setFilterClauseColumn(BankLookup.LOOKUP_SQI_ID + ".COMPANY_ACC",
              BankLookup.LOOKUP_SQI_ID, BankLookup.LOOKUP_LVW_ID, null, null, null, txtCacc.Value);
          break;
        case CASH_TRAN_TYPE.WITHDRAW:
        default:
          if (DBConvertUtil.getValue<bool>(a_client_info["third_party_withdraw"], false))
            txtBank.setFilterClauseColumn(BankLookup.LOOKUP_SQI_ID + ".COMPANY_ACC",
              BankLookup.LOOKUP_SQI_ID, BankLookup.LOOKUP_LVW_ID, null, null, null, "%");
          else
            txtBank.setFilterClauseColumn(BankLookup.LOOKUP_SQI_ID + ".COMPANY_ACC",
              BankLookup.LOOKUP_SQI_ID, BankLookup.LOOKUP_LVW_ID, null, null, null, txtCacc.Value);
          break;
      }
    }

    private void txtCcy_ValueChanged(object sender, EventArgs e)
    {
      filterBankAcc();
    }

    private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
    {
      if (!String.IsNullOrEmpty(txtCacc.Value) == true)
      {
        filterBankAcc();

        changeBankAccLookup();
      }
    }

    private void changeBankAccLookup()
    {

    }
    #endregion // Private Method (UI)
  }
}
