using System;
using lib.info;

namespace obmeno.streaming.util
{
	/// <summary>
	/// The name the client is known by to the streaming server: the user and the machine.
	/// </summary>
	public class EndpointNameGenerator
	{
		private static readonly EndpointNameGenerator s_instance = new EndpointNameGenerator();

		public static EndpointNameGenerator getInstance()
		{
			return s_instance;
		}

		public string clientCustomName
		{
			get { return ClientInfo.CurrentLogonUser + "@" + Environment.MachineName; }
		}
	}
}
