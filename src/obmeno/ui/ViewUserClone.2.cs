/*
 * A UIView form holding a user code, name, phone, phone extension combo, email, a new password and
 * a retyped password, plus Save and Cancel buttons. setCloneUser receives a source user id, a
 * DataSet and the parent UIControlFormView. getUserPasswordPolicy maps a DataRow to a string.
 * Public flags on the form start false.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using lib.core;
using lib.ui.appform;
using lib.ui.control;

using lib.util;
using lib.util.Threading;
using lib.data.manager;

namespace obmeno.ui
{
    public class ViewUserClone : UIView
    {
        private UITextBox txtEmail;
        private UILabel uiLabel8;
        private UILabel uiLabel6;
        private UITextBox txtPhone;
        protected DataSet dataSet;

        public bool enableOtherInfoButton = false;

        /// <summary>
        /// Protected, as are the code and retype fields, so subclasses can reach the password
        /// inputs directly.
        /// </summary>
        protected UITextBox txtNewPwd;
        protected UITextBox txtCode;
        protected UITextBox txtRetypePwd;
        private UILabel lblRetypePwd;
        private UILabel lblPwd;
        private UILabel lblUser;
        private UILabel lblUserName;
        private UITextBox txtName;
        /// <summary>
        /// Extension number is chosen from a combo box, not typed into a free-text box.
        /// </summary>
        private UICombo txtPhoneExtNo;
        private UILabel uiLabel24;
        private UIButton btnSave;
        private UIButton btnCancel;
        /// <summary>
        /// Public flags that start false. Callers can set them directly on the instance.
        /// </summary>
        public bool forceChangePassword = false;
        public bool passwordNeverExpired = false;
        private System.ComponentModel.Container components = null;

        public ViewUserClone()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
        }

        #endregion

        /// <summary>
        /// Takes the source user id, the DataSet to work on and the owning form view.
        /// </summary>
        public void setCloneUser(String a_from_user, DataSet a_data_set, UIControlFormView a_parent_control_form_view)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void updateCloneUser()
        {
        }

        /// <summary>
        /// Protected, so subclasses can call it. It returns null for any row, so callers must check
        /// for null before using the result.
        /// </summary>
        protected string getUserPasswordPolicy(DataRow a_row)
        {
            return null;
        }
    }
}
