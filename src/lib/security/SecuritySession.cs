using System;

namespace lib.security
{
	/// <summary>
	/// A login session on the server.
	/// </summary>
	[Serializable]
	public class SecuritySession
	{
		public string site_id;
		public string session_id;
		public string user_code;
		public string station_id;
		public string ip;
		public DateTime login_time;

		/// <summary>The business unit the session works for: its site.</summary>
		public string getUnitID()
		{
			return site_id;
		}

		/// <summary>The time the rows changed in this session are stamped with: now.</summary>
		public DateTime UpdateTimeStamp
		{
			get { return DateTime.Now; }
		}
	}
}
