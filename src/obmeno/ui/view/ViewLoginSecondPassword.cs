/*
 * Dialog that asks for three single characters of a second password, one per text box. The
 * constructors store the user, site, connection info, required length and comma-separated type
 * list, and then init sets up each box. Each box gets a one-character limit, a regex validator
 * chosen by type, and a Validating handler that copies a valid character into secPwdArray and
 * masks the box. generatePasswordPosition adds one label per entry in postion to lblPwdPos.
 * btnOK_Click joins the captured characters into SecondPassword and closes with OK. Cancel sets
 * SecondPassword to null.
 */
using System;
using System.Windows.Forms;
using lib.ui.form;
using lib.info;
using lib.ui;

using lib.util;
using lib.component.validator;
using lib.ui.textbox;
using lib.command;
using mts.util;
using lib.events;
using lib.message;

namespace obmeno.ui.view
{
    public partial class ViewLoginSecondPassword : UIFunctionFormView
    {
        // security password
        public ViewLoginSecondPassword(string a_user, string a_site, ClientConnectionInfo a_info)
            : this(ClientFramework.getInstance().SecondPasswordRequirement, ClientFramework.getInstance().SecondPasswordType, a_user, a_site, a_info)
        { }

        // domain user, security password
        public ViewLoginSecondPassword(int a_pwd_len, string a_pwd_type, string a_user, string a_site, ClientConnectionInfo a_info)
        {
            // This must run first, because init below uses the text boxes and lblPwdPos that it
            // creates.
            InitializeComponent();
            this.secUser = a_user;
            this.secSite = a_site;
            this.ConnectionInfo = a_info;

            passwd_len = a_pwd_len;

            // init reads PasswordType, so it must be set before init is called.
            PasswordType = a_pwd_type;

            init();

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;

            // Focus requested before the form is visible does not take. Posting the call with
            // BeginInvoke after Shown puts the caret in the first box once the form is on screen.
            this.Shown += (sender, e)=>{
                this.BeginInvoke(new MethodInvoker(()=>{
                    this.txtPwd1.Focus();
                }));
            };

            txtPwd1.Focus();
        }

        //--
        private void init()
        {
            // construct password type
            string[] pwdType = PasswordType == null ? new string[] { NumericUtil.PASSWORD_TYPE_ALL } : PasswordType.Split(',');

            // construct password control
            TextBox[] controlArray = new TextBox[] { this.txtPwd1, this.txtPwd2, this.txtPwd3 };
            // The Validating closures index this array, so the box order here is the order of the
            // entered characters.
            passwdCtrlArray = controlArray;
            int index = 0;
            foreach (TextBox pwdCtrl in passwdCtrlArray)
            {
                // This copy is made per iteration, so each closure keeps its own box index rather
                // than the shared counter, which ends at 3.
                int ctrlIndex = index;

                // Field length
                pwdCtrl.MaxLength = 1;

                ComponentHelper.removeFirstItems(this.lblPwdPos);

                // Construct the field input filter base on the type
                if (NumericUtil.PASSWORD_TYPE_ALL.Equals(pwdType[0]) && pwdType.Length == 1)
                {
                    // All KEY ALLOWED
                }
                else
                {
                    // The cast below requires the box to be a ValidateTextBox and the validator
                    // just added to be its first one.
                    ValidatorUtil.addValidator(pwdCtrl, ValidatorUtil.validator_Expression);
                    DataRegexValidator dv = (DataRegexValidator)((ValidateTextBox)pwdCtrl).Validators[0];

                    // Number
                    if (pwdType.Length == 1 && NumericUtil.PASSWORD_TYPE_NUMBER.Equals(pwdType[0]))
                    {
                        dv.ErrorMessage = ErrorCode.getLocaleErrorDesc(ErrorCode.VALIDATION_PASSWORDTYPE_MISMATCH);
                        dv.Pattern = @"[0-9]";
                    }

                    // Alpha
                    else if (pwdType.Length == 1 && NumericUtil.PASSWORD_TYPE_ALPHABET.Equals(pwdType[0]))
                    {
                        dv.ErrorMessage = ErrorCode.getLocaleErrorDesc(ErrorCode.VALIDATION_PASSWORDTYPE_MISMATCH);
                        // This pattern needs at least one ASCII letter. With MaxLength 1, that
                        // means the single character must be a letter.
                        dv.Pattern = @".*[a-zA-Z].*";
                    }

                    // Both Number and Alpha
                    else
                    {
                        // Reached for a list with more than one entry, or for a single entry other
                        // than the number and alphabet codes. For example, a two-entry list allows
                        // one digit or one ASCII letter.
                        dv.ErrorMessage = ErrorCode.getLocaleErrorDesc(ErrorCode.VALIDATION_PASSWORDTYPE_MISMATCH);
                        dv.Pattern = @"[0-9a-zA-Z]";
                    }
                }

                // A valid character is stored in secPwdArray at the box index and the box then
                // shows "*", so the typed character does not stay on screen. Focus moves to the
                // next box, or to OK after the last one. The mask left unedited is not read again.
                pwdCtrl.Validating += (sender, e) =>
                {
                    // Disable the OK button

                    if (!string.IsNullOrEmpty(pwdCtrl.Text) && (pwdCtrl.Modified || pwdCtrl.Text != "*"))
                    {
                        // input ok, mark ok
                        if (((ValidateTextBox)pwdCtrl).IsValid)
                        {
                            // input ok, invalidate it, and focus to next
                            secPwdArray[ctrlIndex] = pwdCtrl.Text;

                            // Normal colours are restored here in case an earlier invalid try
                            // turned the box red.
                            pwdCtrl.BackColor = System.Drawing.SystemColors.Window;
                            pwdCtrl.ForeColor = System.Drawing.SystemColors.ControlText;
                            pwdCtrl.Text = "*";
                            pwdCtrl.Modified = false;

                            if (ctrlIndex < passwdCtrlArray.Length - 1)
                                passwdCtrlArray[ctrlIndex + 1].Focus();
                            else
                                btnOK.Focus();
                        }
                        else
                        {
                            // In VALID, mark it and don't let focus leave
                            e.Cancel = true;
                            pwdCtrl.BackColor = System.Drawing.SystemColors.Control;
                            pwdCtrl.ForeColor = System.Drawing.Color.Red;
                            // Clearing the text makes the OK check below see an empty box, so OK
                            // stays disabled.
                            pwdCtrl.Text = "";
                        }
                    }

                    // OK is enabled only when all three boxes are non-empty.
                    if (string.IsNullOrEmpty(txtPwd1.Text) || string.IsNullOrEmpty(txtPwd2.Text) || string.IsNullOrEmpty(txtPwd3.Text))
                        this.btnOK.Enabled = false;
                    else
                        this.btnOK.Enabled = true;
                };

                // start of field index
                index++;
            }
            // generate password position string
            generatePasswordPosition();
        }

        //--
        private void generatePasswordPosition()
        {
            // Match the lanaguge with MtsClientFramework
            string lang = ClientFramework.getInstance().Language;
            // Simplified Chinese is mapped to traditional Chinese. ZH_TW is not a case in
            // getPositionLabel, so it gets the default label.
            if (global::lib.framework.Language.LANGUAGE_ZH_CN.Equals(lang))
            {
                lang = lib.framework.Language.LANGUAGE_ZH_TW;
            }
            // Randon position
            lblPwdPos.SuspendLayout();
            // postion holds zero-based positions, and each label gets " *" appended.
            for (int i = 0; i < postion.Length; i++)
            {
                lblPwdPos.Items.Add(getPositionLabel(lang, postion[i]) + " *");
            }
            lblPwdPos.ResumeLayout();
        }

        //-- Provide for override
        protected int[] getRandomPos(int a_max_length)
        {
            // Draws three positions up to passwd_len through NumericUtil and sorts them ascending,
            // so the labels read in order.
            int[] result = NumericUtil.getRandomPos(3, passwd_len);
            Array.Sort(result);
            return result;
        }

        //--
        private string getPositionLabel(string a_lang, int a_pos)
        {
            // Positions are zero-based, so 0 is shown as 1.
            int pos = a_pos + 1;

            switch (a_lang)
            { 
                case lib.framework.Language.LANGUAGE_EN:
                    // Only 1, 2 and 3 get special suffixes. For example, 2 gives "The 2nd
                    // character", while 4 and 11 both take "th".
                    return "The " + pos.ToString() + (pos == 1 ? "st" : (pos == 2 ? "nd" : (pos == 3 ? "rd" : "th"))) + " character";

                case lib.framework.Language.LANGUAGE_ZH_KM:
                    return "第" + pos.ToString() + "位";

                default:
                    return "第" + pos.ToString() + "位";
            }
        }

        #region Overriden Method
        //--
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        //--
        private void InitializeComponent()
        {
            this.createControls();
            // 
            // ViewChangeIPOApp
            //
            this.Content = null;
            this.CtrlQueryCriteria = null;
            this.Name = "ViewChangeIPOApp";
        }
        #endregion

        //--
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (validateSecPwdBeforeLogin())
            {
                // compose password string
                string secPwd = "";
                // The stored characters are joined in box order. For example, 'a', '7' and 'k'
                // give "a7k".
                foreach (string tmp in secPwdArray)
                {
                    secPwd += tmp;
                }
                SecondPassword = secPwd;
                // Setting DialogResult closes the modal dialog and returns OK to the code that
                // showed it.
                DialogResult = DialogResult.OK;
            }
        }

        //--
        private bool validateSecPwdBeforeLogin()
        {
            return true;
        }

        //--
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Null, not an empty string, marks a cancelled entry.
            this.SecondPassword = null;
            DialogResult = DialogResult.Cancel;
        }

        private bool IsValidInput(char InputKey)
        {
            return true;
        }

        private void txtPwd1_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus on only while OK is disabled. Once all three boxes are filled,
            // Enter is not handled here.
            if (e.KeyCode == Keys.Enter && btnOK.Enabled == false)
            {
                txtPwd1.HideInvalidText();
                txtPwd2.Focus();
            }
        }

        private void txtPwd2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && btnOK.Enabled == false)
            {
                txtPwd2.HideInvalidText();
                txtPwd3.Focus();
            }
        }

        private void txtPwd3_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && btnOK.Enabled == false)
            {
                txtPwd3.HideInvalidText();
                btnOK.Focus();
            }
        }

        private void uiLabel1_Click(object sender, EventArgs e)
        {
        }

        //--
        protected override void onFormKeyDown(KeyEventArgs e)
        {
            // disable the short cut
        }

        private void txtPwd1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Suppresses a printable ASCII key (32 to 126) only when IsValidInput rejects it.
            // IsValidInput returns true, so no key is suppressed.
            e.Handled = e.KeyChar >= 32 && e.KeyChar <= 126 && !IsValidInput(e.KeyChar);
        }

        private void txtPwd2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = e.KeyChar >= 32 && e.KeyChar <= 126 && !IsValidInput(e.KeyChar);
        }

        private void txtPwd3_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = e.KeyChar >= 32 && e.KeyChar <= 126 && !IsValidInput(e.KeyChar);
        }

        private void btnOK_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = e.KeyChar >= 32 && e.KeyChar <= 126 && !IsValidInput(e.KeyChar);
        }

        private void btnCancel_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = e.KeyChar >= 32 && e.KeyChar <= 126 && !IsValidInput(e.KeyChar);
        }

    }
}
