using lib.info;

namespace obmeno.core.cfg
{
	/// <summary>
	/// The connection settings of the client: a value of a section is the setting "<section>.<key>"
	/// of the program's settings (App.config).
	/// </summary>
	public class ConnConfigLoader
	{
		public ConnConfigValue getConfigValue(string a_section, string a_key)
		{
			return new ConnConfigValue(ClientInfo.getSetting(a_section + "." + a_key));
		}
	}
}
