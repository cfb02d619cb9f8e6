using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.client;
using mts.service.ctl.oms;
using lib.common;
using lib.ui.events;

namespace obmeno.ui.view
{
  public partial class ViewExchangeChannelDetailInput : UIDetailDataRowInputView
  {
    public ViewExchangeChannelDetailInput() 
      : base()
    {
      InitializeComponent();
      this.ProtectKeyFields += this.ViewExchangeChannelDetailInput_ProtectKeyFields;
      this.BeforeOK += this.ViewExchangeChannelDetailInput_BeforeOK;
      this.DataRowChanged += this.ViewExchangeChannelDetailInput_DataRowChanged;
    }
    
    private void debugOut(Object a_msg, params object[] a_param)
    {
#if DEBUG
      Console.WriteLine(a_msg,a_param);
#endif
    }


    public override void initializeUI()
    {
      base.initializeUI();
    }

    private void ViewExchangeChannelDetailInput_ProtectKeyFields(object sender, EventArgs e)
    {
      this.userProtectField(ApplicationConstants.C_EXCHANGE_CODE, this.txtExchangeCode);
      this.userProtectField(ApplicationConstants.C_CHANNEL_ID, this.txtChannelId);

    }

    private void ViewExchangeChannelDetailInput_BeforeOK(object sender, EventArgs e)
    {
      DataRow _dr;

      // Get data
      _dr = this.getPage().getNewData();
      if (_dr == null)
      {
        e.Cancel();
        return;
      }
      
      if ((Boolean)_dr[AppConstants.C_CHANNEL_ONLY_SENDER] == true
          &&
          (Boolean)_dr[AppConstants.C_CHANNEL_ONLY_RECEIVER] == true)
      {
        InfoMessageBox("Set flag to Accept to Sender Or Receiver Only");
        e.Cancel();
        return;
      }
    }

    private void ViewExchangeChannelDetailInput_DataRowChanged(object sender, EventArgs e)
    {
      DataRow _dr;

      if (this.getPage().getAction() == FormActionMode.Insert && this.getPage().getNewData() != null)
      {
        this.getPage().getComboBoxRowMember(this.txtExchangeCode, ApplicationConstants.C_EXCHANGE_CODE, out _dr);
        if (_dr != null)
        {
          getPage().MenuHandler.setViewSettingParam(((String)(_dr[ApplicationConstants.C_EXCHANGE_CODE])));
        }
      }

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
            // ViewExchangeChannelDetailInput
            // 
            this.Name = "ViewExchangeChannelDetailInput";
            this.ResumeLayout(false);

    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    public void setExchange(String a_exchange_code)
    {
      DataTable _data;
      
      getPage().DBInvoker.Select(AppConstants.INQ_EXCHANGE, new { exchange_code = a_exchange_code }, out _data);
      if (_data.Rows.Count > 0)
      {
        getPage().Data = _data.Rows[0];
        getPage().initializeUI();
      }
    }
  }
}
