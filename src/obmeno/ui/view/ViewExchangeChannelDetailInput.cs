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
      Console.WriteLine(a_msg.ToString(), a_param);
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
            this.txtExchangeCode = new lib.ui.control.UIWinCombo();
            this.txtChannelId = new lib.ui.control.UITextBox();
            this.chkOnlySender = new lib.ui.control.UICheckBox();
            this.chkOnlyReceiver = new lib.ui.control.UICheckBox();
            //
            // txtExchangeCode
            //
            this.txtExchangeCode.Name = "txtExchangeCode";
            this.txtExchangeCode.Location = new System.Drawing.Point(140, 12);
            this.txtExchangeCode.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Exchange", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            this.Controls.Add(this.txtExchangeCode);
            this.dataRowHandler.bind(ApplicationConstants.C_EXCHANGE_CODE, this.txtExchangeCode);
            //
            // txtChannelId
            //
            this.txtChannelId.Name = "txtChannelId";
            this.txtChannelId.Location = new System.Drawing.Point(140, 40);
            this.txtChannelId.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Channel", Location = new System.Drawing.Point(12, 43), AutoSize = true });
            this.Controls.Add(this.txtChannelId);
            this.dataRowHandler.bind(ApplicationConstants.C_CHANNEL_ID, this.txtChannelId);
            //
            // chkOnlySender
            //
            this.chkOnlySender.Name = "chkOnlySender";
            this.chkOnlySender.Text = "Accept to Sender Only";
            this.chkOnlySender.Location = new System.Drawing.Point(12, 68);
            this.chkOnlySender.Size = new System.Drawing.Size(220, 22);
            this.Controls.Add(this.chkOnlySender);
            this.dataRowHandler.bind(AppConstants.C_CHANNEL_ONLY_SENDER, this.chkOnlySender);
            //
            // chkOnlyReceiver
            //
            this.chkOnlyReceiver.Name = "chkOnlyReceiver";
            this.chkOnlyReceiver.Text = "Accept to Receiver Only";
            this.chkOnlyReceiver.Location = new System.Drawing.Point(12, 96);
            this.chkOnlyReceiver.Size = new System.Drawing.Size(220, 22);
            this.Controls.Add(this.chkOnlyReceiver);
            this.dataRowHandler.bind(AppConstants.C_CHANNEL_ONLY_RECEIVER, this.chkOnlyReceiver);
            this.txtExchangeCode.lookupKey = "TRADING_EXCHANGE";
            this.Name = "ViewExchangeChannelDetailInput";
            this.ResumeLayout(false);

    }

    #endregion

    #region Variables declaration
    private System.ComponentModel.IContainer components = null;
    private lib.ui.control.UIWinCombo txtExchangeCode;
    private lib.ui.control.UITextBox txtChannelId;
    private lib.ui.control.UICheckBox chkOnlySender;
    private lib.ui.control.UICheckBox chkOnlyReceiver;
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
