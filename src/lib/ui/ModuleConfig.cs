namespace lib.ui
{
	/// <summary>
	/// The configuration of a data module: its name and the named queries of its master rows and of
	/// their details ("Module.&lt;name&gt;" and "Module.&lt;name&gt;.Detail").
	/// </summary>
	public class ModuleConfig
	{
		public ModuleConfig(string a_name)
		{
			Name = a_name;
		}

		public string Name { get; private set; }

		public string MasterQuery
		{
			get { return "Module." + Name; }
		}

		public string DetailQuery
		{
			get { return "Module." + Name + ".Detail"; }
		}
	}
}
