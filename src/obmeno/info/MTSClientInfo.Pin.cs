using System;
using System.Data;
using System.Security.Cryptography;
using lib.data;
using lib.info;
using lib.security;
using lib.service;
using lib.util;

namespace obmeno.info
{
	/// <summary>
	/// Password (PIN) generation of client account logins from a request row of cacc_pin_gen (policy_code,
	/// client_acc_id, destination the e-mail, destination1 the phone, change_pwd_on_next_login, pin_mailer).
	/// </summary>
	public partial class MTSClientInfo
	{
		/// <summary>Generates the PIN of the request, sets it as the login's password and sends it; gives the PIN.</summary>
		public static string generatePin(string a_policy, DataRow a_request)
		{
			return generatePin(a_policy, a_request, false);
		}

		/// <summary>
		/// Generates a random numeric PIN of the policy's minimum length, sets it as the password of the account's
		/// login under the policy (changed at the next login when the request says so), sends it to the request's
		/// e-mail and phone (with the account id when a_sendCaccId) and removes the request.
		/// </summary>
		public static string generatePin(string a_policy, DataRow a_request, bool a_sendCaccId)
		{
			string l_caccId = Library.toString(a_request["client_acc_id"]);
			ISecurityService l_service = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
			DataTable l_policy = l_service.getPasswordPolicy(a_policy);
			int l_length = l_policy.Rows.Count > 0 ? Math.Max(Library.toInt(l_policy.Rows[0]["min_length"]), 6) : 6;
			byte[] l_random = new byte[l_length];
			using (RandomNumberGenerator l_generator = RandomNumberGenerator.Create())
			{
				l_generator.GetBytes(l_random);
			}
			char[] l_pin = new char[l_length];
			for (int i = 0; i < l_length; i++)
			{
				l_pin[i] = (char)('0' + l_random[i] % 10);
			}
			string l_password = new string(l_pin);
			l_service.setPassword(a_policy, l_caccId, l_password);
			PasswordInfo l_info = l_service.getPasswordInfo(a_policy, l_caccId);
			l_info.forceChangePassword = Library.toString(a_request["change_pwd_on_next_login"]) == "Y";
			l_service.setPasswordInfo(a_policy, l_caccId, l_info);

			string l_content = (a_sendCaccId ? ClientInfo.msg("ClientAccId") + ": " + l_caccId + Environment.NewLine : "")
				+ a_policy + " PIN: " + l_password;
			Transaction l_trans = new Transaction();
			foreach (string l_column in new string[] { "destination", "destination1" })
			{
				if (a_request.Table.Columns.Contains(l_column) && !Library.isEmpty(a_request[l_column]))
				{
					ParameterRow l_notify = new ParameterRow();
					l_notify.addParameter("id", Library.newGuid());
					l_notify.addParameter("notify_code", "PIN_" + a_policy);
					l_notify.addParameter("content", l_content);
					l_notify.addParameter("destination", a_request[l_column]);
					l_notify.addParameter("create_time", ClientLib.getServerSysDateTime());
					l_notify.addParameter("create_user", ClientInfo.CurrentLogonUser);
					l_notify.addParameter("status", "N");
					l_trans.addSqlStatement("NotificationEngine.Insert", l_notify);
				}
			}
			ParameterRow l_remove = new ParameterRow();
			l_remove.addParameter("policy_code", a_policy);
			l_remove.addParameter("client_acc_id", l_caccId);
			l_trans.addSqlStatement("ViewClientAcc.removeCaccPinGen", l_remove);
			ClientInfo.CurrentDBEngine.executeTransaction(l_trans);
			return l_password;
		}
	}
}
