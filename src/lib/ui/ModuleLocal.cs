using lib.info;

namespace lib.ui
{
	/// <summary>
	/// The properties the data modules keep on this machine: the client's settings "Module.&lt;name&gt;".
	/// </summary>
	public class ModuleLocal
	{
		/// <summary>The value of property a_name, or null when it has none.</summary>
		public object getProperty(string a_name)
		{
			return ClientInfo.getSetting("Module." + a_name);
		}
	}
}
