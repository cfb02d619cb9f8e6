namespace lib.util.json
{
	/// <summary>
	/// The JSON web client's request side: the session values it sends with each request, set by its logon.
	/// </summary>
	public class ClientRequest
	{
		private static readonly ClientRequest instance = new ClientRequest();

		/// <summary>The user's information ids, each between bars ("|1|3|").</summary>
		public string p_ids_userinfo;
		/// <summary>The user's password for the partner news site; empty while he has none.</summary>
		public string p_first_ralderel_pwd;
		/// <summary>The partner news site.</summary>
		public string p_finet_server_url;
		public string p_user_code;

		public static ClientRequest getInstance()
		{
			return instance;
		}
	}
}
