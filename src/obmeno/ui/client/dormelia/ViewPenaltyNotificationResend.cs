/*
 * Form that resends a notification for the parameter it was opened with, then closes. The email
 * and SMS buttons both go through resendNotification, which branches on the form caption. With
 * "ResendEmail" the email button sends code "EN" and the SMS button sends "SN". With
 * "ResendEmailNotification" either button uses the single-argument resend. Any other caption sends
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.ui;
using lib.core;
using lib.client;
using lib.ui.form;
using lib.util;
using obmeno.info;
using obmeno.ui;

namespace obmeno.ui.client.dormelia {
	/// <summary>
	/// Summary description for ViewPenaltyNotificationResend.
	/// </summary>
	public class ViewPenaltyNotificationResend : lib.ui.form.UIFunctionFormView {
		#region Constructors
		public ViewPenaltyNotificationResend() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion
		#region UI
		private void debugOut(object a_msg, params object[] a_param) {
			base.debugOut(this, a_msg, a_param);
		}

		private void btnResendEmail_Click(object sender, EventArgs e) {
			resendNotification(true);
		}
		private void btnResendSMS_Click(object sender, EventArgs e) {
			resendNotification(false);
		}
		private void resendNotification(bool a_email) {
			if (this.Caption.Equals("ResendEmail")) {
				if (a_email == true)
					MTSGlobals.sendNotificationResend(this.param, "EN");
				else
					MTSGlobals.sendNotificationResend(this.param, "SN");
			} else
				if (this.Caption.Equals("ResendEmailNotification")) {
				MTSGlobals.sendNotificationResend(this.param);
			}
			// The form closes whether or not a send was made.
			this.close();
		}
		#endregion UI
		#region Dispose

		protected override void Dispose( bool disposing ) {
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// ViewPenaltyNotificationResend
			// 
			this.Name = "ViewPenaltyNotificationResend";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
