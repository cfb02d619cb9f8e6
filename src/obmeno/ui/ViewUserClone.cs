/*
 * Lays out a user-clone form with read-only broker, telephone, mobile and email boxes, editable
 * user ID and name boxes, and Save and Cancel buttons. Save asks for confirmation with
 * MSG_PLEASE_CONFIRM before calling updateCloneUser and closing the parent form view. Cancel
 * closes the parent form view directly.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

using Janus.Windows.GridEX;

using Dapfor.Net.Ui;

using lib.ui.control;
using lib.ui.appform;
using lib.ui.message;
using lib.ui.setting;
using lib.control;
using lib.ui.behavioral;
using lib.ui.resources;
using lib.control.validator;
using lib.common;
using obmeno.common.DapforBusinessData;
using obmeno.common;
using obmeno.common.client.services.dictionary;

namespace obmeno.ui
{
    public partial class ViewUserClone : UIView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
public ViewUserClone()
        {
            // Handlers are attached only after InitializeComponent has created the buttons.
            InitializeComponent();

            this.btnSave.Click += this.btnSave_Click;
            this.btnCancel.Click += this.btnCancel_Click;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null) {
                    components.Dispose(); }
                }
                base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.lblUserID = new lib.ui.control.UILabel();
			this.lblUserName = new lib.ui.control.UILabel();
			this.lblEmail = new lib.ui.control.UILabel();
			this.txtUserID = new lib.ui.control.UITextBox();
			this.txtUserName = new lib.ui.control.UITextBox();
			this.txtEmail = new lib.ui.control.UITextBox();
			this.btnSave = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.pnlUser = new lib.ui.control.UIPanel();
			this.lblTelephone = new lib.ui.control.UILabel();
			this.lblMobilePhone = new lib.ui.control.UILabel();
			this.lblBroker = new lib.ui.control.UILabel();
			this.txtTelephone = new lib.ui.control.UITextBox();
			this.txtMobilePhone = new lib.ui.control.UITextBox();
			this.txtBroker = new lib.ui.control.UITextBox();
			this.pnlUser.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUserID
			// 
			this.lblUserID.AutoSize = true;
			this.lblUserID.DisplayHint = null;
			this.lblUserID.Location = new System.Drawing.Point(69, 136);
			this.lblUserID.Name = "lblUserID";
			this.lblUserID.Size = new System.Drawing.Size(65, 17);
			this.lblUserID.TabIndex = 0;
			this.lblUserID.Text = "User ID: ";
			// 
			// lblUserName
			// 
			this.lblUserName.AutoSize = true;
			this.lblUserName.DisplayHint = null;
			this.lblUserName.Location = new System.Drawing.Point(38, 172);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(96, 17);
			this.lblUserName.TabIndex = 0;
			this.lblUserName.Text = "User Name: ";
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.DisplayHint = null;
			this.lblEmail.Location = new System.Drawing.Point(75, 216);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(59, 17);
			this.lblEmail.TabIndex = 37;
			this.lblEmail.Text = "Email: ";
			// 
			// txtUserID
			// 
			this.txtUserID.Location = new System.Drawing.Point(142, 137);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(189, 23);
			this.txtUserID.TabIndex = 3;
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(142, 171);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(189, 23);
			this.txtUserName.TabIndex = 4;
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(142, 217);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.ReadOnly = true;
			this.txtEmail.Size = new System.Drawing.Size(189, 23);
			this.txtEmail.TabIndex = 38;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(143, 347);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(245, 347);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pnlUser
			// 
			this.pnlUser.Controls.Add(this.txtBroker);
			this.pnlUser.Controls.Add(this.txtMobilePhone);
			this.pnlUser.Controls.Add(this.txtTelephone);
			this.pnlUser.Controls.Add(this.lblBroker);
			this.pnlUser.Controls.Add(this.lblMobilePhone);
			this.pnlUser.Controls.Add(this.lblTelephone);
			this.pnlUser.Controls.Add(this.txtEmail);
			this.pnlUser.Controls.Add(this.lblEmail);
			this.pnlUser.Controls.Add(this.txtUserName);
			this.pnlUser.Controls.Add(this.txtUserID);
			this.pnlUser.Controls.Add(this.lblUserName);
			this.pnlUser.Controls.Add(this.lblUserID);
			this.pnlUser.Location = new System.Drawing.Point(27, 30);
			this.pnlUser.Name = "pnlUser";
			this.pnlUser.Size = new System.Drawing.Size(397, 255);
			this.pnlUser.TabIndex = 0;
			// 
			// lblTelephone
			// 
			this.lblTelephone.AutoSize = true;
			this.lblTelephone.DisplayHint = null;
			this.lblTelephone.Location = new System.Drawing.Point(50, 58);
			this.lblTelephone.Name = "lblTelephone";
			this.lblTelephone.Size = new System.Drawing.Size(84, 17);
			this.lblTelephone.TabIndex = 39;
			this.lblTelephone.Text = "Telephone: ";
			// 
			// lblMobilePhone
			// 
			this.lblMobilePhone.AutoSize = true;
			this.lblMobilePhone.DisplayHint = null;
			this.lblMobilePhone.Location = new System.Drawing.Point(63, 95);
			this.lblMobilePhone.Name = "lblMobilePhone";
			this.lblMobilePhone.Size = new System.Drawing.Size(71, 17);
			this.lblMobilePhone.TabIndex = 40;
			this.lblMobilePhone.Text = "Mobile: ";
			// 
			// lblBroker
			// 
			this.lblBroker.AutoSize = true;
			this.lblBroker.DisplayHint = null;
			this.lblBroker.Location = new System.Drawing.Point(92, 24);
			this.lblBroker.Name = "lblBroker";
			this.lblBroker.Size = new System.Drawing.Size(42, 17);
			this.lblBroker.TabIndex = 41;
			this.lblBroker.Text = "BRK: ";
			// 
			// txtTelephone
			// 
			this.txtTelephone.Location = new System.Drawing.Point(142, 57);
			this.txtTelephone.Name = "txtTelephone";
			this.txtTelephone.ReadOnly = true;
			this.txtTelephone.Size = new System.Drawing.Size(189, 23);
			this.txtTelephone.TabIndex = 43;
			// 
			// txtMobilePhone
			// 
			this.txtMobilePhone.Location = new System.Drawing.Point(142, 94);
			this.txtMobilePhone.Name = "txtMobilePhone";
			this.txtMobilePhone.ReadOnly = true;
			this.txtMobilePhone.Size = new System.Drawing.Size(189, 23);
			this.txtMobilePhone.TabIndex = 44;
			// 
			// txtBroker
			// 
			this.txtBroker.Location = new System.Drawing.Point(142, 23);
			this.txtBroker.Name = "txtBroker";
			this.txtBroker.ReadOnly = true;
			this.txtBroker.Size = new System.Drawing.Size(189, 23);
			this.txtBroker.TabIndex = 42;
			// 
			// ViewUserClone
			// 
			this.Controls.Add(this.pnlUser);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Name = "ViewUserClone";
			this.Size = new System.Drawing.Size(455, 393);
			this.pnlUser.ResumeLayout(false);
			this.pnlUser.PerformLayout();
			this.ResumeLayout(false);

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public void setCloneUser(string a_from_user, DataSet a_data_set, UIControlFormView a_parent_control_form_view)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                    MessageFormatter10 l_msg_formatter = new MessageFormatter10();

                    int l_result = new UIMessageDialog().showConfirmDialog(obmeno.common.resources.ConstantResourceMessages.MSG_PLEASE_CONFIRM, l_msg_formatter);
                    // The clone update and the close only run on an explicit Yes, so declining
                    // the prompt returns to editing.
                    if (l_result == lib.control.ParameterConst.PARAMETER_VALUE_YES)
                    {
                        updateCloneUser();
                        this.m_parent_control_form_view.close();
                    }

                // Runs after the prompt whatever the answer, so reason codes are refreshed even
                // when the user declines.
                base.refreshReasonCode();
            }
            finally
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the parent form view without asking for confirmation.
            this.m_parent_control_form_view.close();
        }
        private void updateCloneUser()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
protected string getUserPasswordPolicy(DataRow a_row)
        {
 // Returns null for any row.
 return null; }
    }
}
