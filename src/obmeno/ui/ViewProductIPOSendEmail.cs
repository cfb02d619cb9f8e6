using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.appform;
using lib.ui.form;
using lib.util;

namespace obmeno.ui
{
	/// <summary>
	/// Mails the result of an IPO to the clients who applied: the mail goes to the e-mail of each
	/// applicant of the IPO (query "ViewProductIPOSendEmail.GetIPOApp", by ipo_id) and lists their
	/// applications. Opened as a dialog from the IPO maintenance screen.
	/// </summary>
	public class ViewProductIPOSendEmail : UIViewSendEmail
	{
		#region fields
		/// <summary>The IPO whose result is mailed.</summary>
		public string ipoId = "";
		#endregion

		public ViewProductIPOSendEmail()
		{
		}

		/// <summary>Shows the mail of the IPO's result in a dialog over a_owner.</summary>
		public DialogResult ShowDialog(IWin32Window a_owner)
		{
			refreshData();
			return UIFunctionForm.createDialog(this).ShowDialog(a_owner);
		}

		#region steps
		/// <summary>Fills the addresses, subject and text from the IPO's applications.</summary>
		protected override void refreshData()
		{
			base.refreshData();
			ParameterRow l_args = new ParameterRow();
			l_args.addParameter("ipo_id", ipoId);
			DataTable l_apps = ClientInfo.CurrentDBEngine.retrieveTable("ViewProductIPOSendEmail.GetIPOApp", l_args);
			StringBuilder l_to = new StringBuilder();
			StringBuilder l_body = new StringBuilder();
			foreach (DataRow l_app in l_apps.Rows)
			{
				ParameterRow l_client = new ParameterRow();
				l_client.addParameter("client_acc_id", l_app["client_acc_id"]);
				foreach (DataRow l_acc in ClientInfo.CurrentDBEngine.retrieveTable("ViewProductIPOSendEmail.GetClientAcc", l_client).Rows)
				{
					string l_email = Library.toString(l_acc["email"]);
					if (!Library.isEmpty(l_email) && l_to.ToString().IndexOf(l_email) < 0)
					{
						l_to.Append(l_to.Length == 0 ? "" : ";").Append(l_email);
					}
				}
				l_body.Append(l_app["client_acc_id"]).Append('\t').Append(l_app["apply_qty"]).Append('\t').Append(l_app["apply_amt"]).Append('\t').Append(l_app["status"]).Append("\r\n");
			}
			txtTo.Text = l_to.ToString();
			txtSubject.Text = "IPO " + ipoId;
			txtBody.Text = l_body.ToString();
		}
		#endregion
	}
}
