using lib.info;
using lib.util;

namespace lib.client
{
	/// <summary>
	/// What the client keeps of the server for its screens: its configuration (the client settings).
	/// </summary>
	public static class CCache
	{
		/// <summary>The client's configuration values.</summary>
		public class ClientConfig
		{
			/// <summary>The value of setting a_key, or an empty string when there is none.</summary>
			public string getValue(string a_key)
			{
				return Library.toString(ClientInfo.getSetting(a_key));
			}
		}

		public static readonly ClientConfig Config = new ClientConfig();
	}
}
