// Stand-in for the back end's KYC engine (called by the server stub lib.proxy.KYCEngineProxy): the KYC
// API's users (data/kyc_users.tsv), tokens (data/kyc_tokens.tsv) and call history (data/kyc_api_history.tsv).
using System;
using System.Collections.Generic;
using System.Data;
using obmeno.server;

namespace obmeno.order
{
	public class KYCEngine : IKYCEngine
	{
		private static KYCEngine s_instance = new KYCEngine();

		public static KYCEngine getInstance()
		{
			return s_instance;
		}

		/// <summary>The KYC user of the id and secret (no row when either is wrong or the user is not active).</summary>
		public DataTable ValidateKYCUser(string client_id, string client_secret)
		{
			Dictionary<string, object> l_conditions = new Dictionary<string, object>();
			l_conditions["client_id"] = client_id;
			l_conditions["client_secret"] = client_secret;
			l_conditions["status"] = "A";
			return ServerData.select(ServerData.getTable("kyc_users"), l_conditions);
		}

		public void AddKYCAPIHistory(KYCAPIHistory apiHis)
		{
			DataTable l_table = ServerData.getTable("kyc_api_history");
			lock (l_table)
			{
				l_table.Rows.Add(apiHis.SITE_CODE, apiHis.VENDOR_CODE, apiHis.API_TYPE, apiHis.API_NAME, apiHis.API_POST_ID, apiHis.API_RESPONSE, apiHis.LOGIN_MACHINE_IP, apiHis.REMARK, apiHis.SYS_UPDTIME);
			}
		}

		public DataTable GetTokenFromDB(string token_code)
		{
			Dictionary<string, object> l_conditions = new Dictionary<string, object>();
			l_conditions["token_code"] = token_code;
			return ServerData.select(ServerData.getTable("kyc_tokens"), l_conditions);
		}

		/// <summary>Keeps the token under its code: replaces the one held, else adds it.</summary>
		public void UpdateTokenFromDB(Token token)
		{
			DataTable l_table = ServerData.getTable("kyc_tokens");
			lock (l_table)
			{
				DataRow[] l_rows = l_table.Select("token_code = '" + token.token_code.Replace("'", "''") + "'");
				DataRow l_row = l_rows.Length > 0 ? l_rows[0] : l_table.Rows.Add(token.token_code);
				l_row["access_token"] = token.access_token;
				l_row["expires_in"] = token.expires_in;
				l_row["token_type"] = token.token_type;
				l_row["create_time"] = token.create_time;
			}
		}

		/// <summary>The client accounts of the site's KYC users.</summary>
		public DataTable GetClientBySiteCode(string site_code)
		{
			Dictionary<string, object> l_conditions = new Dictionary<string, object>();
			l_conditions["site_id"] = site_code;
			DataTable l_users = ServerData.select(ServerData.getTable("kyc_users"), l_conditions);
			DataTable l_accounts = ServerData.getTable("client_acc");
			DataTable l_result = l_accounts.Clone();
			foreach (DataRow l_user in l_users.Rows)
			{
				Dictionary<string, object> l_account = new Dictionary<string, object>();
				l_account["client_acc_id"] = l_user["client_acc_id"];
				l_result.Merge(ServerData.select(l_accounts, l_account));
			}
			return l_result;
		}
	}
}
