using System;
using System.Net.Sockets;

namespace lib.streaming
{
	/// <summary>A client that a socket listener accepted.</summary>
	public class SocketListenerEventArgs : EventArgs
	{
		public Socket socket;
		public string regionID;
		public string protocol;
		public string group;

		public SocketListenerEventArgs(Socket a_socket, string a_regionID, string a_protocol, string a_group)
		{
			socket = a_socket;
			regionID = a_regionID;
			protocol = a_protocol;
			group = a_group;
		}
	}
}
