// Stand-in for the back end's automation service (the server stub lib.proxy.AutomationServiceProxy casts
// its service to it): internet logins generated for client accounts (data/client_acc.tsv, log in
// data/cacc_user_autogen.tsv) and investor access profiles scheduled and run (data/iv_access_profile_schedule.tsv).
using System;
using System.Data;
using lib.service;
using obmeno.server;

namespace obmeno.pres
{
	public class AutomationService : lib.proxy.AutomationServiceProxy, IAutomationService
	{
		private static Random s_random = new Random();

		/// <summary>The accounts opened from a_from to a_to; only those without an internet login unless a_all.</summary>
		public DataTable CaccUserAutoGen_getClientList(string a_site, string a_user, string a_lang, DateTime a_from, DateTime a_to, Boolean a_all)
		{
			DataTable l_accounts = ServerData.getTable("client_acc");
			DataTable l_result = new DataTable("client_list");
			foreach (string l_column in new string[] { "client_acc_id", "name", "email", "mobile", "internet_login_id" })
			{
				l_result.Columns.Add(l_column);
			}
			lock (l_accounts)
			{
				foreach (DataRow l_row in l_accounts.Rows)
				{
					DateTime l_open = l_row["open_date"] == DBNull.Value ? DateTime.MinValue : (DateTime)l_row["open_date"];
					if (l_open.Date < a_from.Date || l_open.Date > a_to.Date || (!a_all && Convert.ToString(l_row["internet_login_id"]).Length > 0))
					{
						continue;
					}
					l_result.Rows.Add(l_row["client_acc_id"], l_row["name"], l_row["email"], l_row["mobile"], l_row["internet_login_id"]);
				}
			}
			return l_result;
		}

		/// <summary>
		/// Gives each account of the table (client_acc_id) an internet login (its account code when it has
		/// none) and, with a_changePwd, a new password; logs it and returns the logins and passwords.
		/// </summary>
		public DataTable CaccUserAutoGen_execute(string a_site, string a_user, DataTable a_table, Boolean a_changePwd, Boolean a_sendEmail, Boolean a_sendSMS)
		{
			DataTable l_accounts = ServerData.getTable("client_acc");
			DataTable l_log = ServerData.getTable("cacc_user_autogen");
			DataTable l_result = new DataTable("client_login");
			l_result.Columns.Add("client_acc_id");
			l_result.Columns.Add("login_id");
			l_result.Columns.Add("password");
			lock (l_accounts)
			{
				foreach (DataRow l_row in a_table.Rows)
				{
					DataRow[] l_found = l_accounts.Select("client_acc_id = '" + Convert.ToString(l_row["client_acc_id"]).Replace("'", "''") + "'");
					if (l_found.Length == 0)
					{
						continue;
					}
					DataRow l_account = l_found[0];
					if (Convert.ToString(l_account["internet_login_id"]).Length == 0)
					{
						l_account["internet_login_id"] = l_account["client_acc_code"];
					}
					l_account["enable_internet_trading"] = "Y";
					string l_password = a_changePwd ? newPassword() : "";
					l_result.Rows.Add(l_account["client_acc_id"], l_account["internet_login_id"], l_password);
					lock (l_log)
					{
						l_log.Rows.Add(l_account["client_acc_id"], l_account["internet_login_id"], "G", a_sendEmail ? "Y" : "N", a_sendSMS ? "Y" : "N", "", a_user, DateTime.Now);
					}
				}
			}
			return l_result;
		}

		/// <summary>Sets the status and remark of the logged generation of each account of the table.</summary>
		public void CaccUserAutoGen_update(string a_site, string a_user, DataTable a_table, string a_status, string a_remark)
		{
			DataTable l_log = ServerData.getTable("cacc_user_autogen");
			lock (l_log)
			{
				foreach (DataRow l_row in a_table.Rows)
				{
					foreach (DataRow l_entry in l_log.Select("client_acc_id = '" + Convert.ToString(l_row["client_acc_id"]).Replace("'", "''") + "'"))
					{
						l_entry["status"] = a_status;
						l_entry["remark"] = a_remark;
						l_entry["update_user"] = a_user;
						l_entry["update_time"] = DateTime.Now;
					}
				}
			}
		}

		/// <summary>Schedules an access profile for each account of the table (pending, P).</summary>
		public void IvAccessProfileAutoGen_schedule(string a_site, string a_user, DataTable a_table)
		{
			DataTable l_schedule = ServerData.getTable("iv_access_profile_schedule");
			lock (l_schedule)
			{
				foreach (DataRow l_row in a_table.Rows)
				{
					l_schedule.Rows.Add(a_site, l_row["client_acc_id"], "P", a_user, DateTime.Now);
				}
			}
		}

		/// <summary>Makes the pending access profiles of the site (D) and returns how many.</summary>
		public Int32 IvAccessProfileAutoGen_execute(string a_site, string a_user)
		{
			DataTable l_schedule = ServerData.getTable("iv_access_profile_schedule");
			int l_count = 0;
			lock (l_schedule)
			{
				foreach (DataRow l_row in l_schedule.Select("site_id = '" + a_site.Replace("'", "''") + "' AND status = 'P'"))
				{
					l_row["status"] = "D";
					l_count++;
				}
			}
			return l_count;
		}

		private static string newPassword()
		{
			const string l_chars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghjkmnpqrstuvwxyz23456789";
			char[] l_password = new char[8];
			lock (s_random)
			{
				for (int i = 0; i < l_password.Length; i++)
				{
					l_password[i] = l_chars[s_random.Next(l_chars.Length)];
				}
			}
			return new string(l_password);
		}
	}
}
