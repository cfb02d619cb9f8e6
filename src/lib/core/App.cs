using System;

namespace lib.core
{
	/// <summary>
	/// The running application: its one instance gives the settings of the program's configuration.
	/// </summary>
	public class App
	{
		private static App s_instance = new App();

		private Config m_config = new Config();

		public static App Instance
		{
			get { return s_instance; }
		}

		public Config Config
		{
			get { return m_config; }
		}
	}
}
