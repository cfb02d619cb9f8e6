using System;
using System.Data;
using System.Drawing;
using System.IO;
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
	/// Sends a document to a client: the channels ticked (e-mail, fax, SMS) with their destinations,
	/// the language, a subject, a text and the attached files (tableAttach, column "filename").
	/// Send checks the input, runs sendBefore, mails the document to the e-mail address through the
	/// SMTP host of the settings (Library.sendEmail) and runs sendAfter. Fax and SMS have no transport
	/// in the client: a screen that offers them records them in sendAfter.
	/// </summary>
	public class UIViewSendDoc : UIFunctionFormView
	{
		#region fields
		protected UICheckBox cbEmail = new UICheckBox();
		protected UICheckBox cbFax = new UICheckBox();
		protected UICheckBox cbSMS = new UICheckBox();
		protected UITextBox txtTo = new UITextBox();
		protected UITextBox txtFaxNo = new UITextBox();
		protected UITextBox txtPhone = new UITextBox();
		protected UICombo txtLang = new UICombo();
		protected UITextBox txtSubject = new UITextBox();
		protected UITextBox txtContent = new UITextBox();
		protected DataTable tableAttach = new DataTable("attach");
		protected UIGrid gridAttach = new UIGrid();
		protected UIButton btnAddAttach = new UIButton();
		protected UIButton btnRemoveAttach = new UIButton();
		protected UIButton btnSend = new UIButton();
		protected UIButton btnCancel = new UIButton();
		#endregion

		public UIViewSendDoc()
		{
			tableAttach.Columns.Add("filename", typeof(string));
			Text = "Send Document";
			Size = new Size(520, 470);
			int l_y = 12;
			addChannel(cbEmail, "cbEmail", "E-mail", txtTo, "txtTo", ref l_y);
			addChannel(cbFax, "cbFax", "Fax", txtFaxNo, "txtFaxNo", ref l_y);
			addChannel(cbSMS, "cbSMS", "SMS", txtPhone, "txtPhone", ref l_y);
			addField("Language", txtLang, "txtLang", ref l_y);
			txtLang.lookupKey = "SYS_LOOKUP";
			txtLang.lookupCondition = "LANGUAGE";
			addField("Subject", txtSubject, "txtSubject", ref l_y);
			addField("Content", txtContent, "txtContent", ref l_y);
			txtContent.Multiline = true;
			txtContent.Height = 90;
			l_y += 66;
			gridAttach.Name = "gridAttach";
			gridAttach.SetBounds(100, l_y, 300, 100);
			gridAttach.DataSource = tableAttach;
			Controls.Add(newLabel("Attachments", l_y));
			Controls.Add(gridAttach);
			addButton(btnAddAttach, "btnAddAttach", "Add...", 410, l_y);
			addButton(btnRemoveAttach, "btnRemoveAttach", "Remove", 410, l_y + 30);
			l_y += 110;
			addButton(btnSend, "btnSend", "Send", 320, l_y);
			addButton(btnCancel, "btnCancel", "Cancel", 410, l_y);
			btnAddAttach.Click += new EventHandler(btnAddAttach_Click);
			btnRemoveAttach.Click += new EventHandler(btnRemoveAttach_Click);
			btnSend.Click += new EventHandler(btnSend_Click);
			btnCancel.Click += delegate (object sender, EventArgs e) { Close(); };
		}

		#region layout
		private Label newLabel(string a_text, int a_y)
		{
			Label l_label = new Label();
			l_label.Text = a_text;
			l_label.SetBounds(12, a_y + 3, 85, 20);
			return l_label;
		}

		private void addField(string a_text, Control a_control, string a_name, ref int a_y)
		{
			a_control.Name = a_name;
			a_control.SetBounds(100, a_y, 300, 21);
			Controls.Add(newLabel(a_text, a_y));
			Controls.Add(a_control);
			a_y += 28;
		}

		private void addChannel(UICheckBox a_check, string a_checkName, string a_text, UITextBox a_destination, string a_name, ref int a_y)
		{
			a_check.Name = a_checkName;
			a_check.Text = a_text;
			a_check.SetBounds(12, a_y, 85, 21);
			a_destination.Name = a_name;
			a_destination.SetBounds(100, a_y, 300, 21);
			Controls.Add(a_check);
			Controls.Add(a_destination);
			a_y += 28;
		}

		private void addButton(UIButton a_button, string a_name, string a_text, int a_x, int a_y)
		{
			a_button.Name = a_name;
			a_button.Text = a_text;
			a_button.SetBounds(a_x, a_y, 80, 25);
			Controls.Add(a_button);
		}
		#endregion

		#region destinations
		/// <summary>The e-mail address; a_check ticks the e-mail channel when there is an address.</summary>
		public void setEmailTo(string a_email, bool a_check)
		{
			setDestination(cbEmail, txtTo, a_email, a_check);
		}

		public void setFaxNo(string a_faxNo, bool a_check)
		{
			setDestination(cbFax, txtFaxNo, a_faxNo, a_check);
		}

		public void setPhoneNo(string a_phoneNo, bool a_check)
		{
			setDestination(cbSMS, txtPhone, a_phoneNo, a_check);
		}

		/// <summary>The language of the document (code of the LANGUAGE lookup); a_readOnly keeps the user from changing it.</summary>
		public void setLanguage(string a_lang, bool a_readOnly)
		{
			txtLang.Value = Library.isEmpty(a_lang) ? null : a_lang;
			txtLang.ReadOnly = a_readOnly && !Library.isEmpty(a_lang);
		}

		private void setDestination(UICheckBox a_check, UITextBox a_text, string a_value, bool a_check_it)
		{
			a_text.Text = a_value == null ? "" : a_value.Trim();
			a_check.Checked = a_check_it && !Library.isEmpty(a_text.Text);
		}

		/// <summary>Adds a file to the attachments.</summary>
		public void addAttachment(string a_file)
		{
			DataRow l_row = tableAttach.NewRow();
			l_row["filename"] = a_file;
			tableAttach.Rows.Add(l_row);
		}
		#endregion

		#region send
		/// <summary>Checks the input before anything is sent; an exception stops the send.</summary>
		protected virtual void sendBefore()
		{
		}

		/// <summary>Runs after the document was sent.</summary>
		protected virtual void sendAfter()
		{
		}

		/// <summary>
		/// Sends the document: at least one channel, each ticked channel with its destination, and
		/// the files attached must exist; then sendBefore, the e-mail and sendAfter.
		/// </summary>
		public void send()
		{
			if (!cbEmail.Checked && !cbFax.Checked && !cbSMS.Checked)
			{
				throw new AppException("Error.SendDocNoChannel");
			}
			checkDestination(cbEmail, txtTo);
			checkDestination(cbFax, txtFaxNo);
			checkDestination(cbSMS, txtPhone);
			foreach (DataRow l_row in tableAttach.Select())
			{
				if (!File.Exists(l_row["filename"].ToString()))
				{
					throw new AppException("Error.FileNotFound", l_row["filename"].ToString());
				}
			}
			sendBefore();
			if (cbEmail.Checked)
			{
				sendEmail();
			}
			sendAfter();
		}

		private void checkDestination(UICheckBox a_check, UITextBox a_text)
		{
			if (a_check.Checked && Library.isEmpty(a_text.Text))
			{
				a_text.Focus();
				throw new AppException("Error.SendDocNoDestination", a_check.Text);
			}
		}

		private void sendEmail()
		{
			using (MailMessage l_mail = new MailMessage())
			{
				l_mail.From = new MailAddress(Library.isEmpty(ClientInfo.getSetting("SMTPFrom")) ? "noreply@localhost" : ClientInfo.getSetting("SMTPFrom"));
				foreach (string l_to in txtTo.Text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
				{
					l_mail.To.Add(l_to.Trim());
				}
				l_mail.Subject = txtSubject.Text;
				l_mail.Body = txtContent.Text;
				foreach (DataRow l_row in tableAttach.Select())
				{
					l_mail.Attachments.Add(new Attachment(l_row["filename"].ToString()));
				}
				Library.sendEmail(ClientInfo.getSetting("SMTP"), ClientInfo.getSetting("SMTPUserAndPassword"), ClientInfo.getSetting("SMTPSecurityMode"), l_mail);
			}
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				send();
				ClientLib.showMessage(this, ClientInfo.msg("Msg.SendDocCompleted"));
				Close();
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

		private void btnAddAttach_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog l_dialog = new OpenFileDialog())
			{
				l_dialog.Multiselect = true;
				if (l_dialog.ShowDialog(this) == DialogResult.OK)
				{
					foreach (string l_file in l_dialog.FileNames)
					{
						addAttachment(l_file);
					}
				}
			}
		}

		private void btnRemoveAttach_Click(object sender, EventArgs e)
		{
			gridAttach.deleteSelectedRows();
		}
		#endregion
	}
}
