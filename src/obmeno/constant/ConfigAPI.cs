using lib.info;
using lib.util;

namespace obmeno.constant
{
	/// <summary>
	/// The configuration values the client keeps for the user (its client settings).
	/// </summary>
	public class ConfigAPI
	{
		private static readonly ConfigAPI s_instance = new ConfigAPI();

		public static ConfigAPI getInstance()
		{
			return s_instance;
		}

		/// <summary>The value of setting a_key, or an empty string when there is none.</summary>
		public string getValue(string a_key)
		{
			return Library.toString(ClientInfo.getSetting(a_key));
		}
	}
}
