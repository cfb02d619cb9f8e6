using lib.info;

namespace lib.client
{
	/// <summary>The keys of the logged-in session.</summary>
	public class SessionHelper
	{
		/// <summary>The session key the server gave the local login; null before a login.</summary>
		public static string getWebSessionKeyFromLocalSession()
		{
			return AppInfo.CurrentSecuritySession == null ? null : AppInfo.CurrentSecuritySession.session_id;
		}
	}
}
