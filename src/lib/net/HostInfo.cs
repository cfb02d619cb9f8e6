namespace lib.net
{
	/// <summary>
	/// A server host and port, as configured under a connect host code.
	/// </summary>
	public class HostInfo
	{
		public string serverName;
		public int servicePort;

		public HostInfo(string a_serverName, int a_servicePort)
		{
			serverName = a_serverName;
			servicePort = a_servicePort;
		}
	}
}
