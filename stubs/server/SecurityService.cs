// Stand-in for the back end's security service: users, passwords, sessions and function rights
// from data/users.tsv, data/user_functions.tsv, data/functions.tsv, data/messages.tsv; the news site's sign-in answer from data/finet_users.tsv.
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
			// the news site's sign-in answer for the user (data/finet_users.tsv): his password there and his account's state
			foreach (DataRow l_finet in ServerData.select(ServerData.getTable("finet_users"), new Dictionary<string, object> { { "user_code", a_user } }).Rows)
			{
				lib.util.json.ClientRequest.getInstance().p_first_ralderel_pwd = (string)l_finet["first_ralderel_pwd"];
				lib.util.json.ClientResponse.getInstance().p_data["personal"] = new Dictionary<string, string> { { "account_state", Convert.ToString(l_finet["account_state"]) } };
			}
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

		private Dictionary<string, PasswordInfo> m_passwordInfos = new Dictionary<string, PasswordInfo>();

		/// <summary>"Logged on since ..." while the user has a session, else empty.</summary>
		public string getLoginStatus(string a_language, string a_policy, string a_user)
		{
			lock (m_sessions)
			{
				foreach (SecuritySession l_session in m_sessions.Values)
				{
					if (string.Equals(l_session.user_code, a_user, StringComparison.OrdinalIgnoreCase))
					{
						return "Logged on since " + l_session.login_time.ToString("yyyy-MM-dd HH:mm:ss");
					}
				}
			}
			return "";
		}

		/// <summary>A random password of the policy's least length (letters and digits), stored as the user's.</summary>
		public string generatePassword(string a_policy, string a_user)
		{
			DataRow l_user = findUser(currentSession.site_id, a_user);
			if (l_user == null)
			{
				throw new SecurityException("Invalid user or password");
			}
			DataTable l_policy = getPasswordPolicy(a_policy);
			int l_length = l_policy.Rows.Count > 0 ? (int)l_policy.Rows[0]["min_length"] : 8;
			const string l_chars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnpqrstuvwxyz23456789";
			byte[] l_random = new byte[l_length];
			using (System.Security.Cryptography.RandomNumberGenerator l_generator = System.Security.Cryptography.RandomNumberGenerator.Create())
			{
				l_generator.GetBytes(l_random);
			}
			char[] l_password = new char[l_length];
			for (int i = 0; i < l_length; i++)
			{
				l_password[i] = l_chars[l_random[i] % l_chars.Length];
			}
			lock (l_user.Table)
			{
				l_user["password"] = new string(l_password);
			}
			return new string(l_password);
		}

		public void setPasswordInfo(string a_policy, string a_user, PasswordInfo a_info)
		{
			lock (m_passwordInfos)
			{
				m_passwordInfos[a_policy + "/" + a_user.ToLowerInvariant()] = a_info;
			}
		}
	
		/// <summary>A user's password goes on the user; a client account's login keeps it in data/login_passwords.tsv.</summary>
		public void setPassword(string a_policy, string a_user, string a_password)
		{
			DataRow l_user = findUser(currentSession.site_id, a_user);
			if (l_user != null)
			{
				lock (l_user.Table)
				{
					l_user["password"] = a_password;
				}
				return;
			}
			DataTable l_logins = ServerData.getTable("login_passwords");
			lock (l_logins)
			{
				DataRow[] l_rows = l_logins.Select("policy_code = '" + a_policy.Replace("'", "''") + "' and user_code = '" + a_user.Replace("'", "''") + "'");
				if (l_rows.Length > 0)
				{
					l_rows[0]["password"] = a_password;
				}
				else
				{
					l_logins.Rows.Add(a_policy, a_user, a_password);
				}
			}
		}

		public PasswordInfo getPasswordInfo(string a_policy, string a_user)
		{
			PasswordInfo l_info;
			lock (m_passwordInfos)
			{
				m_passwordInfos.TryGetValue(a_policy + "/" + a_user.ToLowerInvariant(), out l_info);
			}
			PasswordInfo l_result = new PasswordInfo();
			if (l_info != null)
			{
				l_result.forceChangePassword = l_info.forceChangePassword;
				l_result.passwordNeverExpired = l_info.passwordNeverExpired;
			}
			DataTable l_logins = ServerData.getTable("login_passwords");
			lock (l_logins)
			{
				l_result.passwordSet = findUser(currentSession.site_id, a_user) != null
					|| l_logins.Select("policy_code = '" + a_policy.Replace("'", "''") + "' and user_code = '" + a_user.Replace("'", "''") + "'").Length > 0;
			}
			return l_result;
		}
	}
}
