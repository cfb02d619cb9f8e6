namespace lib.core
{
	/// <summary>The core of a server process: the one instance and its instance manager.</summary>
	public class Core
	{
		public static Core g_instance = new Core();

		public InstanceManager instanceManager = new InstanceManager();
	}
}
