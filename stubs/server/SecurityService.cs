// Stand-in for the back end's security service: users, passwords, sessions and function rights
// from data/users.tsv, data/user_functions.tsv, data/functions.tsv, data/messages.tsv.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security;
using lib.info;
using lib.security;
using lib.service;
using lib.ui.appform;
using lib.util;

namespace obmeno.server
{
	public class SecurityService : ISecurityService
	{
		private Dictionary<string, string> m_challenges = new Dictionary<string, string>();
		private Dictionary<string, SecuritySession> m_sessions = new Dictionary<string, SecuritySession>();

		/// <summary>The session of the last login: the caller of the calls that take no session.</summary>
		public static SecuritySession currentSession;

		public SecurityServiceBeforeLoginInfo getBeforeLoginInfo(string a_site, string a_station)
		{
			SecurityServiceBeforeLoginInfo l_info = new SecurityServiceBeforeLoginInfo();
			l_info.createTime = DateTime.Now.ToString("yyyyMMddHHmmssfff");
			l_info.stationRemark = "station=" + a_station;
			lock (m_challenges)
			{
				m_challenges[a_site + "/" + a_station] = l_info.createTime;
			}
			return l_info;
		}

		public SecurityServiceLoginInfo login(string a_site, string a_station, string a_language, string a_user, string a_encryptedPassword)
		{
			string l_challenge;
			lock (m_challenges)
			{
				if (!m_challenges.TryGetValue(a_site + "/" + a_station, out l_challenge))
				{
					throw new SecurityException("Ask for the login info first");
				}
				m_challenges.Remove(a_site + "/" + a_station);
			}
			DataRow l_user = findUser(a_site, a_user);
			SecurityServiceBeforeLoginInfo l_before = new SecurityServiceBeforeLoginInfo();
			l_before.createTime = l_challenge;
			if (l_user == null || UIViewLogin.getDefaultEncryptPassword(a_site, l_before, a_user, (string)l_user["password"]) != a_encryptedPassword)
			{
				throw new SecurityException("Invalid user or password");
			}
			SecuritySession l_session = new SecuritySession();
			l_session.site_id = a_site;
			l_session.session_id = Guid.NewGuid().ToString("N");
			l_session.user_code = a_user;
			l_session.station_id = a_station;
			l_session.ip = "127.0.0.1";
			l_session.login_time = DateTime.Now;
			lock (m_sessions)
			{
				m_sessions[l_session.session_id] = l_session;
			}
			currentSession = l_session;
			ObjectRepository.getServerService(ServiceNames.BROADCAST);
			ObjectRepository.getServerService(obmeno.info.MTSServiceNames.PriceFeed);
			MailServer.start();

			SecurityServiceLoginInfo l_info = new SecurityServiceLoginInfo();
			l_info.session = l_session;
			l_info.messages = ServerData.select(ServerData.getTable("messages"), new Dictionary<string, object> { { "lang", a_language } });
			return l_info;
		}

		private DataRow findUser(string a_site, string a_user)
		{
			foreach (DataRow l_row in ServerData.getTable("users").Rows)
			{
				if ((string)l_row["site_id"] == a_site && string.Equals((string)l_row["user_code"], a_user, StringComparison.OrdinalIgnoreCase))
				{
					return l_row;
				}
			}
			return null;
		}

		public void logout(string a_site, string a_sessionId)
		{
			lock (m_sessions)
			{
				m_sessions.Remove(a_sessionId);
			}
		}

		public SecuritySession getLoginSession(string a_site, string a_sessionId)
		{
			lock (m_sessions)
			{
				SecuritySession l_session;
				return m_sessions.TryGetValue(a_sessionId, out l_session) && l_session.site_id == a_site ? l_session : null;
			}
		}

		/// <summary>The functions that the role of the session's user may use, in the order of the function list.</summary>
		public DataTable getUserFunctions()
		{
			DataRow l_user = findUser(currentSession.site_id, currentSession.user_code);
			Dictionary<string, string> l_rights = new Dictionary<string, string>();
			foreach (DataRow l_row in ServerData.select(ServerData.getTable("user_functions"), new Dictionary<string, object> { { "role", l_user["role"] } }).Rows)
			{
				l_rights[(string)l_row["function_code"]] = (string)l_row["access_action"];
			}
			DataTable l_functions = ServerData.getTable("functions");
			DataTable l_result = l_functions.Clone();
			l_result.Columns.Add("access_action", typeof(string));
			foreach (DataRow l_row in l_functions.Rows)
			{
				string l_code = (string)l_row["function_code"];
				if (l_rights.ContainsKey("*") || l_rights.ContainsKey(l_code))
				{
					DataRow l_new = l_result.Rows.Add(l_row.ItemArray);
					l_new["access_action"] = l_rights.ContainsKey(l_code) ? l_rights[l_code] : l_rights["*"];
				}
			}
			return l_result;
		}

		public IDictionary getUserRemarks()
		{
			Hashtable l_remarks = new Hashtable();
			foreach (DataRow l_row in ServerData.select(ServerData.getTable("user_remarks"), new Dictionary<string, object> { { "user_code", currentSession.user_code } }).Rows)
			{
				l_remarks[l_row["remark_code"]] = l_row["remark_value"];
			}
			return l_remarks;
		}

		public DataTable getPasswordPolicy(string a_policy)
		{
			return ServerData.select(ServerData.getTable("password_policy"), new Dictionary<string, object> { { "policy", a_policy } });
		}

		public void checkUserPassword(string a_policy, string a_user, string a_password)
		{
			DataRow l_user = findUser(currentSession.site_id, a_user);
			if (l_user == null || (string)l_user["password"] != a_password)
			{
				throw new SecurityException("Invalid user or password");
			}
		}
	
		#region logins of client accounts and users under a policy (data/login_passwords.tsv)
		private static DataRow findLogin(string a_policy, string a_user, bool a_create)
		{
			DataTable l_logins = ServerData.getTable("login_passwords");
			lock (l_logins)
			{
				foreach (DataRow l_row in l_logins.Rows)
				{
					if (l_row.RowState != DataRowState.Deleted && (string)l_row["policy_code"] == a_policy && (string)l_row["user_code"] == a_user)
					{
						return l_row;
					}
				}
				if (!a_create)
				{
					return null;
				}
				DataRow l_new = l_logins.NewRow();
				l_new["policy_code"] = a_policy;
				l_new["user_code"] = a_user;
				l_new["password_set"] = "N";
				l_new["force_change"] = "N";
				l_new["never_expired"] = "N";
				l_new["failed_count"] = 0;
				l_logins.Rows.Add(l_new);
				return l_new;
			}
		}

		public void setPassword(string a_policy, string a_user, string a_password)
		{
			DataRow l_login = findLogin(a_policy, a_user, true);
			l_login["password"] = a_password;
			l_login["password_set"] = "Y";
			l_login["password_time"] = DateTime.Now;
			l_login["failed_count"] = 0;
		}

		public PasswordInfo getPasswordInfo(string a_policy, string a_user)
		{
			DataRow l_login = findLogin(a_policy, a_user, false);
			PasswordInfo l_info = new PasswordInfo();
			if (l_login != null)
			{
				l_info.passwordSet = Library.toString(l_login["password_set"]) == "Y";
				l_info.forceChangePassword = Library.toString(l_login["force_change"]) == "Y";
				l_info.passwordNeverExpired = Library.toString(l_login["never_expired"]) == "Y";
			}
			return l_info;
		}

		public void setPasswordInfo(string a_policy, string a_user, PasswordInfo a_info)
		{
			DataRow l_login = findLogin(a_policy, a_user, true);
			l_login["force_change"] = a_info.forceChangePassword ? "Y" : "N";
			l_login["never_expired"] = a_info.passwordNeverExpired ? "Y" : "N";
		}

		/// <summary>Locked after the policy's failed logins, expired past its age, else empty.</summary>
		public string getLoginStatus(string a_language, string a_policy, string a_user)
		{
			DataRow l_login = findLogin(a_policy, a_user, false);
			if (l_login == null || Library.toString(l_login["password_set"]) != "Y")
			{
				return "";
			}
			DataTable l_policy = getPasswordPolicy(a_policy);
			if (l_policy.Rows.Count > 0 && l_policy.Columns.Contains("max_fail_count") && l_login["failed_count"] != DBNull.Value
				&& l_policy.Rows[0]["max_fail_count"] != DBNull.Value && (int)l_login["failed_count"] >= (int)l_policy.Rows[0]["max_fail_count"])
			{
				return "Locked";
			}
			if (l_policy.Rows.Count > 0 && Library.toString(l_login["never_expired"]) != "Y" && l_login["password_time"] != DBNull.Value && l_policy.Rows[0]["max_age_days"] != DBNull.Value
				&& ((DateTime)l_login["password_time"]).AddDays((int)l_policy.Rows[0]["max_age_days"]) < DateTime.Now)
			{
				return "Password expired";
			}
			return "";
		}
		#endregion
	}
}
