using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using lib.exception;
using lib.info;
using lib.ui.control;
using lib.ui.form;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// A function screen that writes and sends an e-mail (to, subject, text) through the SMTP host of
	/// the settings (Library.sendEmail). Refresh refills the screen (refreshData), Preview shows the
	/// mail as it will go (previewEmail), Send sends it (sendEmail); a screen overrides the steps it
	/// does its own way.
	/// </summary>
	public class UIViewSendEmail : UIFunctionFormView
	{
		#region fields
		protected IContainer components = null;
		protected UITextBox txtTo = new UITextBox();
		protected UITextBox txtSubject = new UITextBox();
		protected UITextBox txtBody = new UITextBox();
		protected UIButton btnRefresh = new UIButton();
		protected UIButton btnPreview = new UIButton();
		protected UIButton btnSend = new UIButton();
		private bool m_applyAdjustSize = true;
		#endregion

		public UIViewSendEmail()
		{
			Text = "Send E-mail";
			Size = new Size(520, 300);
			addField("To", txtTo, "txtTo", 12, 21);
			addField("Subject", txtSubject, "txtSubject", 40, 21);
			addField("Text", txtBody, "txtBody", 68, 150);
			txtBody.Multiline = true;
			addButton(btnRefresh, "btnRefresh", "Refresh", 230);
			addButton(btnPreview, "btnPreview", "Preview", 320);
			addButton(btnSend, "btnSend", "Send", 410);
			btnRefresh.Click += delegate (object sender, EventArgs e) { run(refreshData); };
			btnPreview.Click += delegate (object sender, EventArgs e) { run(previewEmail); };
			btnSend.Click += delegate (object sender, EventArgs e) { run(sendEmail); };
		}

		/// <summary>Whether the host form is sized to the screen's controls.</summary>
		public bool ApplyAdjustSize
		{
			get { return m_applyAdjustSize; }
			set { m_applyAdjustSize = value; }
		}

		#region layout
		private void addField(string a_text, Control a_control, string a_name, int a_y, int a_height)
		{
			Label l_label = new Label();
			l_label.Text = a_text;
			l_label.SetBounds(12, a_y + 3, 70, 20);
			a_control.Name = a_name;
			a_control.SetBounds(90, a_y, 400, a_height);
			Controls.Add(l_label);
			Controls.Add(a_control);
		}

		private void addButton(UIButton a_button, string a_name, string a_text, int a_x)
		{
			a_button.Name = a_name;
			a_button.Text = a_text;
			a_button.SetBounds(a_x, 228, 80, 25);
			Controls.Add(a_button);
		}
		#endregion

		#region steps
		/// <summary>Refills the screen's data; the base has none of its own.</summary>
		protected virtual void refreshData()
		{
		}

		/// <summary>The mail of the screen's fields; the address is required.</summary>
		protected virtual MailMessage createEmail()
		{
			if (Library.isEmpty(txtTo.Text))
			{
				throw new AppException("Error.SendDocNoDestination", "E-mail");
			}
			MailMessage l_mail = new MailMessage();
			l_mail.From = new MailAddress(Library.isEmpty(ClientInfo.getSetting("SMTPFrom")) ? "noreply@localhost" : ClientInfo.getSetting("SMTPFrom"));
			foreach (string l_to in txtTo.Text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				l_mail.To.Add(l_to.Trim());
			}
			l_mail.Subject = txtSubject.Text;
			l_mail.Body = txtBody.Text;
			return l_mail;
		}

		/// <summary>Shows the mail as it will be sent.</summary>
		protected virtual void previewEmail()
		{
			using (MailMessage l_mail = createEmail())
			{
				ClientLib.showMessage(this, "To: " + l_mail.To + "\r\nSubject: " + l_mail.Subject + "\r\n\r\n" + l_mail.Body);
			}
		}

		/// <summary>Sends the mail through the SMTP host of the settings.</summary>
		protected virtual void sendEmail()
		{
			using (MailMessage l_mail = createEmail())
			{
				Library.sendEmail(ClientInfo.getSetting("SMTP"), ClientInfo.getSetting("SMTPUserAndPassword"), ClientInfo.getSetting("SMTPSecurityMode"), l_mail);
			}
		}

		private void run(Action a_step)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				a_step();
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
	}
}
