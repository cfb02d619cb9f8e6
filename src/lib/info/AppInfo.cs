using System.Configuration;
using lib.security;

namespace lib.info
{
	/// <summary>
	/// The application's session and host settings.
	/// </summary>
	public class AppInfo
	{
		public static SecuritySession CurrentSecuritySession;

		/// <summary>The remoting host of the server, from the client's settings.</summary>
		public static string HostRemoting
		{
			get { return ClientInfo.getSetting("HostRemoting"); }
		}

		public static bool isWebLicenseType(string a_licenseType)
		{
			return a_licenseType != null && a_licenseType.StartsWith("WEB");
		}
	}
}
