/*
 * A UIView subclass that declares a client account text box, two radio buttons (cbSendAll and
 * cbSendClient) inside a radio group box, SMS and email check boxes, buttons for sending an
 * application, sending an allotment and exiting, and a public ipoId string. Dispose releases the
 * component container only when it is called with disposing set, and then always finishes with the
 * base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.util;
using lib.ui.control;
using obmeno.common;
using mts.Configuration;

namespace obmeno.ui
{
    public class ViewProductIPOSendResult : lib.ui.control.UIView
    {
        /// <summary>
        /// txtCacc and uiLabel4 are protected, so subclasses can reach them; the other controls are
        /// private to this view.
        /// </summary>
        protected obmeno.control.TextBoxClient txtCacc;
        private lib.ui.control.UIRadioGroupBox uiRadioGroupBox1;
        protected lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UIButton btnExit;
        private lib.ui.control.UIButton btnSendIPOApplication;
        private lib.ui.control.UIRadioButton cbSendAll;
        private lib.ui.control.UIRadioButton cbSendClient;
        private lib.ui.control.UILabel lblClientName;
        private lib.ui.control.UICheckBox cbSMS;
        private lib.ui.control.UICheckBox cbEmail;
        private lib.ui.control.UIButton btnSendIPOAllotment;
        /// <summary>
        /// ipoId is a public field, so callers set it directly, with no validation or change
        /// notification.
        /// </summary>
        public String ipoId;

        /// <summary>
        /// This field has no initializer, so it stays null unless assigned, which is why Dispose
        /// tests it before releasing it.
        /// </summary>
        private System.ComponentModel.Container components;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewProductIPOSendResult()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the explicit dispose path, not when disposing is
            // false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base cleanup runs last and in every case, even when the container is null.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSendIPOApplication_Click(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSendIPOAllotment_Click(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnExit_Click(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbSendClient_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }
    }
}
