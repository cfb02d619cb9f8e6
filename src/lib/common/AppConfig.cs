using lib.info;

namespace lib.common
{
	/// <summary>
	/// The client's settings read as switches (ClientInfo.getSetting).
	/// </summary>
	public class AppConfig
	{
		/// <summary>True when the setting a_key is "Y"; any other value, or none, is false.</summary>
		public static bool getBooleanYN(string a_key)
		{
			return "Y".Equals(ClientInfo.getSetting(a_key));
		}
	}
}
