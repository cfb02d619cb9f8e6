using lib.info;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>A group of the gateway's configuration: the application setting "group.key" of each key (null when not set).</summary>
	public class SPDFConfigGroup
	{
		private string m_group;

		public SPDFConfigGroup(string a_group)
		{
			m_group = a_group;
		}

		public string getConfig(string a_key)
		{
			return ClientInfo.getSetting(m_group + "." + a_key);
		}

		/// <summary>True when the value is "true", "1", "y" or "yes" (any case).</summary>
		public bool getBool(string a_key)
		{
			return lib.core.ObjectConvert.ToBool(getConfig(a_key));
		}
	}
}
