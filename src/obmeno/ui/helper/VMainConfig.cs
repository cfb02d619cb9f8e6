using lib.ui;

namespace obmeno.ui.helper
{
	/// <summary>
	/// The main configuration of the screens: the configuration of each data module by name.
	/// </summary>
	public class VMainConfig
	{
		public ModuleConfig GetModuleConfig(string a_name)
		{
			return new ModuleConfig(a_name);
		}
	}
}
