using System;
using System.Data;

namespace obmeno.ui
{
    public partial class ViewSendMarginCall : lib.ui.form.UIFunctionFormView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void init()
        {

        }

        public string ClientAccId
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        
        public string ClientName
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        
        public string ToPushSms
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string ToEmail
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        void debugOut(object a_msg, params object[] a_param) 
        {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
        }

        private void Send() {
        }

        private void cboSendType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ShowTemplate(DataRow a_row)
        {

        }

        private void btnFindNotificationMessage_Click(object sender, EventArgs e)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
             
           
        }
        #endregion
    }
}
