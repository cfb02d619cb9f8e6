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
      Console.WriteLine(a_msg,a_param);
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
            this.Name = "ViewChannelDetailInput";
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
  }
}
