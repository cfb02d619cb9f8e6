using System;
using System.Collections;

using lib.info;

namespace lib.streaming.p2p
{
	/// <summary>
	/// The client's configuration as the streaming views read it: single values (getValue) and lists
	/// (ListProperties, a comma separated setting split into its items), from the application settings.
	/// </summary>
	public class ConfigurationManager
	{
		private static ConfigurationManager s_instance;

		public static ConfigurationManager Instance
		{
			get
			{
				if (s_instance == null)
				{
					s_instance = new ConfigurationManager();
				}
				return s_instance;
			}
		}

		/// <summary>The setting a_key, or null when it is not set.</summary>
		public string getValue(string a_key)
		{
			return ClientInfo.getSetting(a_key);
		}

		/// <summary>The list settings by name: each the items of the comma separated setting (none when not set).</summary>
		public ListPropertyTable ListProperties
		{
			get { return new ListPropertyTable(); }
		}

		public class ListPropertyTable
		{
			public string[] this[string a_key]
			{
				get
				{
					string l_value = ClientInfo.getSetting(a_key);
					if (l_value == null || l_value.Trim().Length == 0)
					{
						return new string[0];
					}
					string[] l_items = l_value.Split(',');
					for (int i = 0; i < l_items.Length; i++)
					{
						l_items[i] = l_items[i].Trim();
					}
					return l_items;
				}
			}
		}
	}
}
