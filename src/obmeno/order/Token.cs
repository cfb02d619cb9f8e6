/*
 * Serializable holder for an access token with its code, type, expiry and creation time.
 */
using System;

namespace obmeno.order
{
	[Serializable]
	public class Token
	{
		private string _token_code;
		private string _access_token;
		/// <summary>
		/// expires_in is kept as a string, so the caller must parse it before comparing it with
		/// create_time.
		/// </summary>
		private string _expires_in;
		private string _token_type;
		private DateTime _create_time;
		

		public Token() { }

		public string token_code { get => _token_code; set => _token_code = value; }
		public string access_token { get => _access_token; set => _access_token = value; }
		public string expires_in { get => _expires_in; set => _expires_in = value; }
		public string token_type { get => _token_type; set => _token_type = value; }
		public DateTime create_time { get => _create_time; set => _create_time = value; }
	}

}
