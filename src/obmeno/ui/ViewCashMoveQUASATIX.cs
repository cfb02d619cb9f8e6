using System;
using System.Data;
using System.Text;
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
  public partial class ViewCashMoveQUASATIX : UIControlFormView
  {
    #region Constructor

    public ViewCashMoveQUASATIX() : base()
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

      if (!String.IsNullOrEmpty(checkPhonePassword()))
      {
        e.Cancel = true;
      }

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
      lblStatus.Text = "";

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

      txtBank.setFilterClauseColumn(BankLookup.LOOKUP_SQI_ID + ".COMPANY_ACC",
            BankLookup.LOOKUP_SQI_ID, BankLookup.LOOKUP_LVW_ID, null, null, null, txtCacc.Value);
      
    }

    private void txtCcy_ValueChanged(object sender, EventArgs e)
    {
      filterBankAcc();
    }

    private string checkPhonePassword()
    {
      string validationMessage = String.Empty;

      DataRetriever retriever = new DataRetriever(Settings.DATARETRIEVER_URL);

      StringBuilder weekDayChar = new StringBuilder("'");

      string s = DateUtil.FormatDate(DateUtil.PREFERRED_DATE, CommonFunc.getTodayDate());

      weekDayChar.Append(s);

      weekDayChar.Append("'");

      RestRequest sender;
      RestResponse result;
      DataRow r;

      string resultMsg = String.Empty;

      string cacc_id = txtCacc.Text;
      string phone_mobile = String.Empty;
      string phone_home = String.Empty;
      string enteredPhoneOTPPassword = String.Empty;
      int attempts = 0;

      sender = new RestRequest(obmeno.Constants.METHOD_QUERY_LOOKUP + "/ACCT_CLIENT_INFO/EKYC_RESET_PW_LAYOUT");
      sender.addCriteria("cacc_id", cacc_id);

      result = retriever.send(sender);

      DataTable t1 = result.getTable();

      if (t1.Rows.Count > 0)
      {
        r = t1.Rows[0];

        phone_mobile = Convert.ToString(r["ekyc_phone_mobile"]);
        phone_home = Convert.ToString(r["ekyc_phone_home"]);

        if (Convert.ToString(r["ekyc_pw_mobile_last_generate"]) != weekDayChar.ToString()) 
        {
          //No record found on generating today's date with password, or not in acct_client_info
          //Currently all settings(On/Off,phonenumbers,dates) and messages done in subroutine.

          sender = new RestRequest(obmeno.Constants.METHOD_QUERY_LOOKUP + "/ACCT_CLIENT_INFO/EKYC_QUERY_GEN_PW_LAYOUT");
          sender.addCriteria("cacc_id", cacc_id);
          sender.addCriteria("ekyc_phone_mobile", phone_mobile);
          sender.addCriteria("ekyc_phone_home", phone_home);
          sender.addCriteria("word_dt", weekDayChar.ToString());

          result = retriever.send(sender);

          message("No OTP generated for today yet, will generate ...");

          DataTable t2 = result.getTable();

          if (t2.Rows.Count > 0)
          {
            r = t2.Rows[0];

            resultMsg = Convert.ToString(r["validationMsg"]);

            validationMessage = resultMsg;

            if (!String.IsNullOrEmpty(resultMsg))
            {
              return validationMessage;
            }
          }
        }
      }
      else
      {
        validationMessage = "Cannot find and verify user by Account.";

        return validationMessage;
      }
      

      do //enter one OTP
      {
        attempts++;

        enteredPhoneOTPPassword = "";
        enteredPhoneOTPPassword = UIUtil.showInputBox("Please Enter OTP", "Please Enter One Time Password.", enteredPhoneOTPPassword);

        if (String.IsNullOrEmpty(enteredPhoneOTPPassword))
        {
          validationMessage = "OTP must be entered.";

          break;
        }

        //check in the same SP
        sender = new RestRequest(obmeno.Constants.METHOD_QUERY_LOOKUP + "/ACCT_CLIENT_INFO/EKYC_RESET_PW_LAYOUT");
        sender.addCriteria("cacc_id", cacc_id);
        sender.addCriteria("ekyc_client_enter_otp", enteredPhoneOTPPassword);
        sender.addCriteria("word_dt", weekDayChar.ToString());

        result = retriever.send(sender);

        DataTable t3 = result.getTable();

        if (t3.Rows.Count > 0)
        {
          r = t3.Rows[0];

          if (Convert.ToString(r["word_year"]) == DateUtil.FormatYear(DateUtil.PREFERRED_DATE)) //same year means validate ok
          {
            validationMessage = String.Empty;

            break;
          }
          else
          {
            validationMessage = "Invalid OTP!";
          }
        }
        else
        {
          validationMessage = "Invalid OTP - No Matched.";
        }
      }
      while (validationMessage == "Invalid OTP!" && attempts < 2);//in total only two times chance are allowed.

      if (validationMessage != String.Empty)
      {
        if (validationMessage != "No Change") 
        {
          UIUtil.showMessageBox(this, validationMessage);
        }
      }

      return validationMessage;
    }

    public void setClientAcc(string a_cacc_id)
    {
      txtCacc.Value = a_cacc_id;
    }

    private string getValidPhonePasswordCacc()
    {
      DataRetriever retriever = new DataRetriever(Settings.DATARETRIEVER_URL);
      RestRequest sender;
      RestResponse result;
      DataRow r;

      sender = new RestRequest(obmeno.Constants.METHOD_QUERY_LOOKUP + "/ACCT_CLIENT_INFO/EKYC_GEN_VALID_OTP_CACC");

      result = retriever.send(sender);

      DataTable t1 = result.getTable();

      if (t1.Rows.Count > 0)
      {
        r = t1.Rows[0];

        return Convert.ToString(r["cacc_id"]);
      }

      return String.Empty;
    }
    #endregion // Private Method (UI)
  }
}
