/*
 * Shows a dialog for generating or resetting a client's internet password. It exposes the dialog's
 * check boxes, text boxes and Y/N combo boxes as plain properties, so the caller can preset them
 * before showing the dialog and read them back afterwards. The documents a user marks as missing
 * are kept in dtReqDoc: rows with Status "Y" count as missing. btnSelectMissingDoc_Click edits
 * that table, and missingDocCodes reads it. OK calls getUI before closing the dialog, while Cancel
 * closes it without reading any input.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.util;
using lib.data;
using lib.ui.control;
using obmeno.client;
using lib.print;
using obmeno.mail;

namespace obmeno.ui
{
    #region ViewClientAccInternetPwdGen
    public partial class ViewClientAccInternetPwdGen : UIView
    {
        public ViewClientAccInternetPwdGen() : base("client.gen_pwd_elriren")
        {
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Applies the shared UILib setup to each of the nine layout panels and to the dialog's
        /// buttons, check boxes, labels, text boxes, combo boxes and radio buttons.
        /// </summary>
        void InitializeComponent()
        {
            UILib.setDockPaddingPanel(this);
            UILib.setDockPanel(tableLayoutPanel1);
            UILib.setDockPanel(tableLayoutPanel2);
            UILib.setDockPanel(tableLayoutPanel3);
            UILib.setDockPanel(tableLayoutPanel4);
            UILib.setDockPanel(tableLayoutPanel5);
            UILib.setDockPanel(tableLayoutPanel6);
            UILib.setDockPanel(tableLayoutPanel7);
            UILib.setDockPanel(tableLayoutPanel8);
            UILib.setDockPanel(tableLayoutPanel9);

            UILib.setButton(btnCancel);
            UILib.setButton(btnOK);

            UILib.setCheckBox(cbEmail);
            UILib.setCheckBox(cbPin);
            UILib.setCheckBox(cbSMS);

            UILib.setLabel(lblReason);
            UILib.setLabel(lblEmail);
            UILib.setLabel(lblPhone);
            UILib.setLabel(lable_cb_resetPwdStatus);

            UILib.setTextBox(txtEmail);
            UILib.setTextBox(txtPhone);
            UILib.setTextBox(txtReason);

            UILib.setComboBox(cb_changepwd);
            UILib.setComboBox(cb_resetPwdStatus);

            UILib.setRadioButton(radioButton1);
            UILib.setRadioButton(radioButton2);
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form, so the caller gets Cancel and none
            // of the inputs are read.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // getUI must run before DialogResult is set, because setting DialogResult on a modally
            // shown form closes it.
            getUI();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Re-prompts until the user enters a password of exactly a_length characters with a
        /// matching confirmation, or leaves the prompt with a result other than OK. It returns the
        /// last result from the prompt.
        /// </summary>
        private DialogResult checkPasswordLength(string a_pwd, int a_length)
        {
            DialogResult l_result = DialogResult.None;
            string l_pwd = "";
            // l_pwd starts empty, so for any a_length above zero the prompt is shown at least
            // once. With an a_length of 0 the loop never runs and None is returned.
            while (l_pwd.Length != a_length)
            {
                InputPasswordForm pwd_form = new InputPasswordForm();
                InputPasswordDialog pwd_dialog = new InputPasswordDialog();

                // a_length is passed as both the minimum and the maximum length, so the prompt
                // asks for exactly that many characters.
                l_result = pwd_dialog.ShowForm(pwd_form, this, language.getMessage("new_pwd_label"),
                    language.getMessage("confirm_pwd_label"), a_length, a_length);

                if (l_result == DialogResult.OK)
                {
                    // A mismatch leaves l_pwd unchanged, so continue re-opens the prompt.
                    if (pwd_form.password != pwd_form.confirm_password)
                    {
                        MessageBox.Show(language.getMessage("pwd_mismatch"));
                        continue;
                    }
                    l_pwd = pwd_form.password;

                    if (l_pwd.Length == a_length)
                    {
                        // The cb_changepwd selection is saved before updateUI and put back after
                        // it, so the user's choice survives whatever updateUI does to the combo.
                        string l_changepwd = cb_changepwd.SelectedValue.ToString();
                        updateUI();
                        this.cb_changepwd.SelectedValue = l_changepwd;
                        break;
                    }
                    // Reached when both entries match but have the wrong length, and the loop then
                    // prompts again. For example, with an a_length of 8 a six-character entry
                    // shows this message and re-opens the prompt.
                    MessageBox.Show(language.getMessage("password_len_not_match", a_length.ToString()));
                }
                else
                {
                    // Any result other than OK, such as Cancel, ends the loop and is returned as
                    // it is.
                    break;
                }
            }
            return l_result;
        }

        /// <summary>
        /// These flags read and write the check boxes directly, so a value set before the dialog is
        /// shown is the state the user sees.
        /// </summary>
        public bool isSentEmail
        {
            get { return cbEmail.Checked; }
            set { cbEmail.Checked = value; }
        }
        public bool isSentSMS
        {
            get { return cbSMS.Checked; }
            set { cbSMS.Checked = value; }
        }
        public bool isPrintPinMailer
        {
            get { return cbPin.Checked; }
            set { cbPin.Checked = value; }
        }
        public string email
        {
            get { return txtEmail.Text; }
            set { txtEmail.Text = value; }
        }
        public string phone
        {
            get { return txtPhone.Text; }
            set { txtPhone.Text = value; }
        }
        /// <summary>
        /// The combo holds "Y" or "N". Only "Y" reads as true, and setting false selects "N".
        /// </summary>
        public bool changePwd
        {
            get { return cb_changepwd.SelectedValue.ToString().Equals("Y"); }
            set
            {
                if (value)
                    cb_changepwd.SelectedValue = "Y";
                else
                    cb_changepwd.SelectedValue = "N";
            }
        }

        /// <summary>
        /// Hiding the combo also hides its parent container, so the whole container it sits in is
        /// hidden as well.
        /// </summary>
        public bool changePwdVisible 
        {
            get { return cb_changepwd.Visible; }                
            set 
            {
                cb_changepwd.Visible = value;
                cb_changepwd.Parent.Visible = value;
            }
        }

        public bool resetPwdStatus
        {
            get { return cb_resetPwdStatus.SelectedValue.ToString().Equals("Y"); }
            set
            {
                if (value)
                    cb_resetPwdStatus.SelectedValue = "Y";
                else
                    cb_resetPwdStatus.SelectedValue = "N";
            }
        }

        /// <summary>
        /// The combo and its label are shown or hidden together.
        /// </summary>
        public bool resetPwdStatusVisible
        {
            get { return cb_resetPwdStatus.Visible; }
            set 
            {
                cb_resetPwdStatus.Visible = value;
                lable_cb_resetPwdStatus.Visible = value;
            }
        }

        public string status
        {
            set { return; }
        }

        /// <summary>
        /// Joins every dtReqDoc row whose Status is "Y" as "client_docs_id|DocType", with commas
        /// between entries. For example, rows (5, ID) and (9, POA) give "5|ID,9|POA". With no such
        /// row the result is an empty string.
        /// </summary>
        public string missingDocCodes
        {
            get
            {
                string missingDocCodes = "";
                int iii = 0;
                foreach (DataRow rr in dtReqDoc.Rows)
                {
                    if (rr["Status"].ToString().Equals("Y"))
                    {
                        if (iii > 0)
                            missingDocCodes += ",";
                        missingDocCodes += rr["client_docs_id"].ToString() + "|" + rr["DocType"].ToString();
                        iii++;
                    }
                }
                return missingDocCodes;
            }
        }

        public string otherMissingDocs
        {
            get { return txtReason.Text; }
        }

        /// <summary>
        /// The email check box, label and text box are shown or hidden together. The phone and
        /// PIN-mailer methods below work the same way.
        /// </summary>
        public void setEmailVisible(bool a_visible)
        {
            cbEmail.Visible = a_visible;
            lblEmail.Visible = a_visible;
            txtEmail.Visible = a_visible;
        }

        public void setEmailInput(bool a_input)     // input: editable
        {
            txtEmail.Enabled = a_input;
        }

        public void setPhoneVisible(bool a_visible)
        {
            cbSMS.Visible = a_visible;
            lblPhone.Visible = a_visible;
            txtPhone.Visible = a_visible;
        }

        public void setPhoneInput(bool a_input)     // input: editable
        {
            txtPhone.Enabled = a_input;
        }

        public void setPinMailerVisible(bool a_visible)
        {
            cbPin.Visible = a_visible;
        }
        public DataRow cacc { get; set; }
        public DataRow user { get; set; }

        /// <summary>
        /// Shows the PIN-mailer box unchecked, so isPrintPinMailer and sendCaccIdChecked return
        /// false until the user ticks it.
        /// </summary>
        public void enableSendCaccId()
        {
            cbPin.Visible = true;
            cbPin.Checked = false;
        }

        /// <summary>
        /// Returns the same value as isPrintPinMailer, read from cbPin.
        /// </summary>
        public bool sendCaccIdChecked()
        {
            if (cbPin.Checked)
                return true;

            return false;
        }

        /// <summary>
        /// Disables all three text boxes. Toggling cbEmail or cbSMS afterwards re-enables its text
        /// box through the CheckedChanged handlers.
        /// </summary>
        public void disableTextEdit()
        {
            this.txtEmail.Enabled = false;
            this.txtPhone.Enabled = false;
            this.txtReason.Enabled = false;
        }

        public override void initializeUI()
        {

        }
        
        /// <summary>
        /// Keeps the email text box editable only while the email box is ticked. This overrides any
        /// earlier setEmailInput or disableTextEdit call.
        /// </summary>
        private void cbEmail_CheckedChanged(object sender, EventArgs e)
        {
            txtEmail.Enabled = cbEmail.Checked;
        }

        private void cbSMS_CheckedChanged(object sender, EventArgs e)
        {
            txtPhone.Enabled = cbSMS.Checked;
        }

        /// <summary>
        /// Opens the document picker with the currently missing documents preselected. On OK, it
        /// rebuilds the Status flags in dtReqDoc from the picker's result; on any other result
        /// dtReqDoc is left untouched.
        /// </summary>
        private void btnSelectMissingDoc_Click(object sender, EventArgs e)
        {
            ViewSelectMissingDoc l_view = new ViewSelectMissingDoc();
            // Clone copies the schema only, so the picker gets an empty table with the same
            // columns.
            DataTable dtSelectedDocs = dtReqDoc.Clone();
            DataRow[] filteredRow = dtReqDoc.Select("Status='Y'");
            // CopyToDataTable throws on an empty sequence, so rows are loaded only when at least
            // one is marked "Y".
            if (filteredRow.Length > 0)
                dtSelectedDocs.Load(filteredRow.CopyToDataTable().CreateDataReader());

            l_view.setView(this, dtSelectedDocs);

            if (l_view.showForm(self, UIMessages.select_msg) == DialogResult.OK)
            {
                // Every row is first reset to "N" and committed, so documents the user deselected
                // no longer count as missing.
                foreach (DataRow dr in dtReqDoc.Rows)
                {
                    dr["Status"] = "N";
                    dr.BeginEdit();
                    dr.AcceptChanges();
                    dr.EndEdit();
                }
                DataTable dtTemp = l_view.docData;
                // Marks as "Y" each document the picker returned, matching rows on client_docs_id.
                foreach (DataRow drTemp in dtTemp.Rows)
                {
                    UILib.setGridRow(dtReqDoc, "client_docs_id", drTemp["client_docs_id"].ToString(), "Status", "Y");
                }
                // Commits the new flags so that all rows read as unchanged.
                dtReqDoc.AcceptChanges();
            }
        }
    }
    #endregion
}
