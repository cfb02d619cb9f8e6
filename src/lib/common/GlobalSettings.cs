using lib.info;

namespace lib.common
{
	/// <summary>
	/// The settings of the client by name (GlobalData.settings): the setting's value, or null when it has none.
	/// </summary>
	public class GlobalSettings
	{
		public object this[string a_name]
		{
			get { return ClientInfo.getSetting(a_name); }
		}
	}
}
