/*
 * Extends a send-document form so that each send is checked first and recorded afterwards.
 * sendBefore checks the fax number when fax is selected. sendAfter runs the base send step, then
 * writes one notification record per selected channel (email, fax, SMS) through logSend. logSend
 * reads the form's language, subject, content and attachment table. clientAccId is set from
 * outside and appears in each record's content.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO; 
using Janus.Windows.GridEX;
using lib.ui.control;
using lib.util;
using lib.data;
using lib.info;

namespace obmeno.ui
{
	public class ViewSendDoc : lib.ui.appform.UIViewSendDoc
	{
		/// <summary>
		/// Account id placed at the start of each logged content string; nothing in this class
		/// assigns it.
		/// </summary>
		public string clientAccId;
		private System.ComponentModel.IContainer components = null;

		public ViewSendDoc()
		{
			InitializeComponent(); 
		} 
 
		/// <summary>
		/// Inserts one notification row in its own transaction, marked Success with no error text,
		/// using the same server time for creation and completion. For a_code "F", client "C1",
		/// attachments a.pdf and b.doc, subject "S" and body "B", notify_code is "F_SendDoc" and
		/// content is "Client C1 (a.pdf,b.doc) S B", cut to 255 characters.
		/// </summary>
		private void logSend(string a_code, string a_destination)
		{
			Transaction trans = new Transaction();
			ParameterRow row = new ParameterRow();
			row.addParameter("id", ClientInfo.CurrentDBEngine.newSeqGuid());
			row.addParameter("notify_code", a_code + "_SendDoc");
			row.addParameter("notify_lang", Library.toString(txtLang.Value));
			StringBuilder attaches = new StringBuilder();
			foreach (DataRow d in tableAttach.Select())
			{
				// Only the file name, without its folder, goes into the comma-separated list.
				FileInfo fileInfo = new FileInfo(d["filename"].ToString());
				Library.joinString(attaches, ",", fileInfo.Name);
			}
			string content = "Client " + clientAccId;
            if (!Library.isEmpty(attaches.ToString()))
			{
				content = content + " (" + attaches + ")";
			}
			content = content + " " + txtSubject.Text + " ";
			content = content + txtContent.Text;
			row.addParameter("content", Library.trimString(content, 255));
			row.addParameter("destination", Library.toNonZeroLengthString(a_destination));
			DateTime now = ClientLib.getServerSysDateTime();
			row.addParameter("create_time", now);
			row.addParameter("create_user", ClientInfo.CurrentLogonUser);
			row.addParameter("complete_time", now);
			row.addNullParameter("error_msg");
			row.addParameter("status", obmeno.info.NotificationStatus.Success);
			row.addNullParameter("message_loc");
			trans.addSqlStatement("NotificationEngine.Insert", row);
			ClientInfo.CurrentDBEngine.executeTransaction(trans);
		}

		protected override void sendBefore()
		{
			if (cbFax.Checked)
			{
				string faxNo = this.txtFaxNo.Text;
                // The fax number check applies only to site "WELREVIA" and only when a number is
                // entered; on other sites any fax number passes.
                if (AppInfo.CurrentSecuritySession.site_id == "WELREVIA" && !Library.isEmpty(faxNo))
				{
					// TrimEnd with an empty array drops trailing whitespace before the length is
					// counted, so "12345678 " passes while "1234567" or any number beginning with
					// "001" is rejected.
					if (faxNo.TrimEnd(new char[0]).Length != 8 || faxNo.StartsWith("001"))
					{
						throw new Exception("Fax No. must be 8-digits long and oversea fax no. is not supported");
					}
				}
			}
		}

		protected override void sendAfter()
		{
			base.sendAfter();
			// Each checked channel gets its own record, so sending by email and SMS together logs
			// two rows.
			if (cbEmail.Checked)
			{
				logSend("E", txtTo.Text);
			}
			if (cbFax.Checked)
			{
				logSend("F", txtFaxNo.Text);
			}
			if (cbSMS.Checked)
			{
				logSend("SMS", txtPhone.Text);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
