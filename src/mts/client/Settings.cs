using System;
using lib.info;

namespace mts.client
{
	/// <summary>
	/// The trade viewer's connection settings, read from the client's connect hosts.
	/// </summary>
	public class Settings
	{
		private static Settings s_instance;

		public static Settings instance()
		{
			if (s_instance == null)
			{
				s_instance = new Settings();
			}
			return s_instance;
		}

		/// <summary>The host that takes the streaming filters: the broadcast connector's host.</summary>
		public string SOCKET_CONNECTOR_FILTER_HOST
		{
			get { return ClientInfo.getConnectHost("BROADCAST").serverName; }
		}
	}
}
