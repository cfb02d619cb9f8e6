/*
 * A UIView form with input controls for an account key, name, phone, fax, email, address, ID code,
 * dates of birth and opening, nationality, gender, authorized person and a remark, plus Save and
 * Cancel buttons. setCloneClientAcc receives a source account id, a DataSet and the parent
 * UIControlFormView. Public flags on the form can be set directly by callers.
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
    public class ViewClientAccClone : UIView
    {
        private UIButton btnSave;
        private UIButton btnCancel;

        private UILabel uiLabel45;
        private UIDateTimePicker txtDateOfBirth;
        private UICombo txtNationality;
        private UILabel uiLabel14;
        private UILabel uiLabel60;
        private UIDateTimePicker txtOpenDate;
        private UITextBox txtAuthorizedPerson;
        private UILabel uiLabel42;
        private UICombo txtGender;
        private UITextBox txtOtherPhone;
        private UILabel uiLabel40;
        /// <summary>
        /// Protected, like the name, key and remark controls, so subclasses can reach these fields
        /// directly.
        /// </summary>
        protected UITextBox txtIdCode;
        private UILabel uiLabel28;
        private UITextBox txtAddress;
        private UITextBox txtEmail;
        private UILabel uiLabel8;
        private UITextBox txtFax;
        private UILabel uiLabel7;
        private UITextBox txtPhone;
        private UILabel uiLabel6;
        protected UITextBox txtName;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        protected UITextBox txtKey;
        protected UILabel lblRemark;
        protected UITextBox txtRemark;

        /// <summary>
        /// Protected, so subclasses share the same DataSet reference that setCloneClientAcc
        /// receives.
        /// </summary>
        protected DataSet dataSet;

        /// <summary>
        /// These three public flags start false. Callers can set them directly on the instance.
        /// </summary>
        public bool enableOtherInfoButton = false;
        public bool forceChangePassword = false;
        public bool passwordNeverExpired = false;
        private System.ComponentModel.Container components = null;

        public ViewClientAccClone()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Takes the source account id, the DataSet to work on and the owning form view.
        /// </summary>
        public void setCloneClientAcc(String a_from_cacc, DataSet a_data_set, UIControlFormView a_parent_control_form_view)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void updateCloneClientAcc()
        {
        }
    }
}
