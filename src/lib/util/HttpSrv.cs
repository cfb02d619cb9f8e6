using System;
using lib.info;

namespace lib.util
{
	/// <summary>
	/// The web host of the client's documents: whether they are served from a virtual directory
	/// (setting VirtualDirectoryCheck = "Y") and its address (setting VirtualDir).
	/// </summary>
	public class HttpSrv
	{
		public static bool VIRTUAL_DIRECTORY_CHECK
		{
			get { return "Y".Equals(ClientInfo.getSetting("VirtualDirectoryCheck")); }
		}

		public static string virtualDir
		{
			get { return ClientInfo.getSetting("VirtualDir") ?? ""; }
		}

		/// <summary>a_url with its %-escapes decoded.</summary>
		public static string decodeUrl(string a_url)
		{
			return Uri.UnescapeDataString(a_url);
		}
	}
}
