using System;

namespace lib.info
{
	/// <summary>
	/// One server connection the client can log in through: its name, host and port.
	/// </summary>
	[Serializable()]
	public class ClientConnectionInfo
	{
		public string name;
		public string host;
		public int port;
	}
}
