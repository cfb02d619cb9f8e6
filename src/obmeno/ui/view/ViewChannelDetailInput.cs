using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.ui.control;
using mts.client;
using mts.service.ctl.AE;
using lib.common;

namespace obmeno.ui.view
{
  public partial class ViewChannelDetailInput : UIDetailDataRowInputView
  {
    public ViewChannelDetailInput()
      :base()
    {
      InitializeComponent();
      this.ProtectKeyFields += this.viewAEGroupChannelDetailInput_ProtectKeyFields;
      this.BeforeOK += this.viewAEGroupChannelDetailInput_BeforeOK;
      this.DataRowChanged += this.viewAEGroupChannelDetailInput_DataRowChanged;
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

    private void viewAEGroupChannelDetailInput_ProtectKeyFields(object sender, EventArgs e)
    {
      this.userProtectField(ApplicationConstants.C_AE_GROUP_ID, this.txtAEGroupId);
      this.userProtectField(ApplicationConstants.C_CHANNEL_ID, this.txtChannelId);

    }

    private void viewAEGroupChannelDetailInput_BeforeOK(object sender, EventArgs e)
    {
      DataRow _dr;

      // Get data
      _dr = this.getPage().getNewData();
      if (_dr == null)
      {
        e.Cancel();
        return;
      }

      if ((Boolean)_dr[AppConstants.FIELD_CHANNEL_ONLY_SENDER] == true &&
        (Boolean)_dr[AppConstants.FIELD_CHANNEL_ONLY_RECEIVER] == true)
      {
        InfoMessageBox("Set flag to Accept to Sender Or Receiver Only");
        e.Cancel();
        return;
      }

            if (Convert.ToString(_dr[AppConstants.FIELD_CHANNEL_FIX_RT_SEND_COMP_ID]).Trim().Length > 0 &&    //Added for FIX
                Convert.ToString(_dr[AppConstants.FIELD_CHANNEL_FIX_RT_TARGET_COMP_ID]).Trim().Length > 0  &&   //Added for FIX
                Convert.ToString(_dr[AppConstants.FIELD_CHANNEL_FIX_RT_SEND_COMP_ID]).Equals(
                    Convert.ToString(_dr[AppConstants.FIELD_CHANNEL_FIX_RT_TARGET_COMP_ID])))
            {
                InfoMessageBox("Send Comp Id dan Target Comp tidak boleh sama!");
                e.Cancel();
                return;
            }
    }

    private void viewAEGroupChannelDetailInput_DataRowChanged(object sender, EventArgs e)
    {
      DataRow _dr;
      if (this.getPage().getAction() == FormActionMode.Insert && this.getPage().getNewData() != null)
      {
        this.getPage().getComboBoxRowMember(this.txtExchangeCode, ApplicationConstants.C_EXCHANGE_CODE, out _dr);
        if (_dr != null)
        {
          getPage().MenuHandler.setViewSettingParam(((string)(_dr[ApplicationConstants.C_EXCHANGE_CODE])));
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
            // ViewChannelDetailInput
            // 
            this.txtAEGroupId = new lib.ui.control.UITextBox();
            this.txtChannelId = new lib.ui.control.UITextBox();
            this.txtExchangeCode = new lib.ui.control.UIWinCombo();
            this.chkOnlySender = new lib.ui.control.UICheckBox();
            this.chkOnlyReceiver = new lib.ui.control.UICheckBox();
            this.txtSendCompId = new lib.ui.control.UITextBox();
            this.txtTargetCompId = new lib.ui.control.UITextBox();
            //
            // txtAEGroupId
            //
            this.txtAEGroupId.Name = "txtAEGroupId";
            this.txtAEGroupId.Location = new System.Drawing.Point(140, 12);
            this.txtAEGroupId.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "AE Group", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            this.Controls.Add(this.txtAEGroupId);
            this.dataRowHandler.bind(ApplicationConstants.C_AE_GROUP_ID, this.txtAEGroupId);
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
            // txtExchangeCode
            //
            this.txtExchangeCode.Name = "txtExchangeCode";
            this.txtExchangeCode.Location = new System.Drawing.Point(140, 68);
            this.txtExchangeCode.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Exchange", Location = new System.Drawing.Point(12, 71), AutoSize = true });
            this.Controls.Add(this.txtExchangeCode);
            this.dataRowHandler.bind(ApplicationConstants.C_EXCHANGE_CODE, this.txtExchangeCode);
            //
            // chkOnlySender
            //
            this.chkOnlySender.Name = "chkOnlySender";
            this.chkOnlySender.Text = "Accept to Sender Only";
            this.chkOnlySender.Location = new System.Drawing.Point(12, 96);
            this.chkOnlySender.Size = new System.Drawing.Size(220, 22);
            this.Controls.Add(this.chkOnlySender);
            this.dataRowHandler.bind(AppConstants.FIELD_CHANNEL_ONLY_SENDER, this.chkOnlySender);
            //
            // chkOnlyReceiver
            //
            this.chkOnlyReceiver.Name = "chkOnlyReceiver";
            this.chkOnlyReceiver.Text = "Accept to Receiver Only";
            this.chkOnlyReceiver.Location = new System.Drawing.Point(12, 124);
            this.chkOnlyReceiver.Size = new System.Drawing.Size(220, 22);
            this.Controls.Add(this.chkOnlyReceiver);
            this.dataRowHandler.bind(AppConstants.FIELD_CHANNEL_ONLY_RECEIVER, this.chkOnlyReceiver);
            //
            // txtSendCompId
            //
            this.txtSendCompId.Name = "txtSendCompId";
            this.txtSendCompId.Location = new System.Drawing.Point(140, 152);
            this.txtSendCompId.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Send Comp Id", Location = new System.Drawing.Point(12, 155), AutoSize = true });
            this.Controls.Add(this.txtSendCompId);
            this.dataRowHandler.bind(AppConstants.FIELD_CHANNEL_FIX_RT_SEND_COMP_ID, this.txtSendCompId);
            //
            // txtTargetCompId
            //
            this.txtTargetCompId.Name = "txtTargetCompId";
            this.txtTargetCompId.Location = new System.Drawing.Point(140, 180);
            this.txtTargetCompId.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Target Comp Id", Location = new System.Drawing.Point(12, 183), AutoSize = true });
            this.Controls.Add(this.txtTargetCompId);
            this.dataRowHandler.bind(AppConstants.FIELD_CHANNEL_FIX_RT_TARGET_COMP_ID, this.txtTargetCompId);
            this.txtExchangeCode.lookupKey = "TRADING_EXCHANGE";
            this.Name = "ViewChannelDetailInput";
            this.ResumeLayout(false);

    }

    #endregion

    #region Variables declaration
    private System.ComponentModel.IContainer components = null;
    private lib.ui.control.UITextBox txtAEGroupId;
    private lib.ui.control.UITextBox txtChannelId;
    private lib.ui.control.UIWinCombo txtExchangeCode;
    private lib.ui.control.UICheckBox chkOnlySender;
    private lib.ui.control.UICheckBox chkOnlyReceiver;
    private lib.ui.control.UITextBox txtSendCompId;
    private lib.ui.control.UITextBox txtTargetCompId;
    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
