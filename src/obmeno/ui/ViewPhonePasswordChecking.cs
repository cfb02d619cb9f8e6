/*
 * Checks a client account and its phone password through the client service and reports the
 * outcome. On Load, init hides the skip checkbox for the BUILD_TYPE_BRIVATO build, or when the
 * user's password policy does not allow skipping the phone check. Check reads the skip flag on the
 * GUI thread and calls checkPasswordPhone in the background. It then returns to the GUI thread to
 * show an error message or, on a "Y" result, to show this view as a dialog. Ticking skip clears
 * and disables both inputs.
 */
using System;
using System.Data;
using lib.resources;
using lib.ui.form;
using lib.ui.control;
using lib.ui.appform;
using lib.app;
using lib.app.misc;
using lib.client;
using lib.common;
using lib.resources;
using lib.control;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MTSClient.presenter.Dapfor;
using lib.ui.message;
using System.Security.Cryptography;
using MTSClient.Common;

using obmeno.common;
using obmeno.common.DapforBusinessData;
using mts.contexts.gui;
using mts.controls.UIFramework;

namespace obmeno.ui
{
    public partial class ViewPhonePasswordChecking : UIFunctionFormView
    {
        public ViewPhonePasswordChecking()
        {
            InitializeComponent();

            this.btnCheck.Click += btnCheck_Click;
            this.btnClear.Click += btnClear_Click;
            this.cbSkipPwd.CheckedChanged += cbSkipPwd_CheckedChanged;

            this.Load += (sender, args) =>
            {
                init();
            };
        }

        private void init()
        {
            // In the BUILD_TYPE_BRIVATO build the skip checkbox is hidden whatever the policy. In
            // other builds it is left as it is only when PwdPolicy.SkipPhoneCheck is true.
            if (Context.KEY_BUILD_TYPE == obmeno.settings.const_devel.BUILD_TYPE_BRIVATO)
            {
                this.cbSkipPwd.Visible = false;
            }
            else if (this.ELRIMEXUserData.PwdPolicy.SkipPhoneCheck == false)
            {
                this.cbSkipPwd.Visible = false;
            }
        }

        private void InitializeComponent()
        {
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            backgroundProcess.run(new ProcessStart((p, s) =>
            {
                // The skip flag is sent as "Y" when the checkbox is ticked and "N" otherwise.
                string l_skipPwd = "N";
                this.invokeGUIThread(new Procedure(() =>
                {
                    if (this.cbSkipPwd.Checked == true)
                        l_skipPwd = "Y";
                }));

                CheckPassResult l_result = services.ClientService.checkPasswordPhone(
                                                this.txtClientAccountID.Text,
                                                this.txt4PwdPhoneChecking.Text,
                                                l_skipPwd);
                this.invokeGUIThread(new Procedure(() =>
                {
                    // For a non-null result other than "Y", RetMsg "P13" shows the phone-incorrect
                    // message and "P14" shows the password-incorrect message. Any other code shows
                    // the client-not-exist message. A null result shows the fund-status-hold error
                    // instead.
                    if (l_result.PhoneCheckResult != null && l_result.PhoneCheckResult != "Y")
                    {
                        switch (l_result.RetMsg)
                        {
                            case "P13":
                                new UIMessageDialog().showConfirmDialog(ConstantResourceMessages.CODE_AATGW_PHONE_INCORRECT);
                                break;
                            case "P14":
                                new UIMessageDialog().showConfirmDialog(ConstantResourceMessages.CODE_AATGW_PASSWORD_INCORRECT);
                                break;
                            default:
                                new UIMessageDialog().showConfirmDialog(ConstantResourceMessages.CODE_AATGW_CLIENT_NOT_EXIST);
                                break;
                        }
                    }
                    else if (l_result.PhoneCheckResult == null)
                    {
                        new UIMessageDialog().showErrorDialog("Fund Status Error", "02", ConstantResourceMessages.MSG_FUND_STATUS_HOLD);
                    }
                    else
                    {
                        // Only a "Y" result reaches here. The view is marked to be disposed on
                        // close before it is shown as a dialog.
                        this.m_need_dispose_when_close = true;
                        this.showDialog();
                    }
                }));
            }));
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.close();
        }

        private void cbSkipPwd_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking skip clears and disables both inputs, so a check then sends empty text.
            // Unticking re-enables them and puts the cursor in the account box.
            if (this.cbSkipPwd.Checked == true)
            {
                this.txtClientAccountID.Text = "";
                this.txt4PwdPhoneChecking.Text = "";
                this.txtClientAccountID.Enabled = false;
                this.txt4PwdPhoneChecking.Enabled = false;
            }
            else
            {
                this.txtClientAccountID.Enabled = true;
                this.txt4PwdPhoneChecking.Enabled = true;
                this.txtClientAccountID.Select();
            }
        }
        private void setClientAcc()
        {
            // Fills both boxes from the "cacc" and "passwd" entries of m_input_data, converting
            // each entry with ToString.
            this.txtClientAccountID.Text = this.m_input_data.getValue("cacc").ToString();
            this.txt4PwdPhoneChecking.Text = this.m_input_data.getValue("passwd").ToString();
        }
    }
}
