using System;
using System.Configuration;

namespace lib.core
{
	/// <summary>
	/// The program's settings: the appSettings of its configuration file (obmeno.exe.config, as
	/// ClientInfo.getSetting reads it), by key.
	/// </summary>
	public class Config
	{
		/// <summary>The setting's value, or null when the configuration has no such key.</summary>
		public string getString(string a_key)
		{
			return lib.info.ClientInfo.getSetting(a_key);
		}
	}
}
