// Stand-in for the back end's broadcast centre: listens on the streaming port of the settings
// (Host.BROADCAST, on this machine) and sends each message to every connected client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using lib.info;
using lib.service;
using lib.streaming;
using lib.util;

namespace obmeno.server
{
	public class BroadcastCentre : IBroadcastCentre
	{
		private TcpListener m_listener;
		private List<TcpClient> m_clients = new List<TcpClient>();

		public BroadcastCentre()
		{
			m_listener = new TcpListener(IPAddress.Loopback, ClientInfo.getConnectHost("BROADCAST").servicePort);
			m_listener.Start();
			Thread l_thread = new Thread(acceptClients);
			l_thread.IsBackground = true;
			l_thread.Start();
		}

		private void acceptClients()
		{
			while (true)
			{
				TcpClient l_client = m_listener.AcceptTcpClient();
				lock (m_clients)
				{
					m_clients.Add(l_client);
				}
			}
		}

		public void sendMsg(StreamingMessage a_message)
		{
			MemoryStream l_stream = new MemoryStream();
			new BinaryFormatter().Serialize(l_stream, a_message);
			byte[] l_data = l_stream.ToArray();
			lock (m_clients)
			{
				foreach (TcpClient l_client in m_clients.ToArray())
				{
					try
					{
						NetworkStream l_out = l_client.GetStream();
						l_out.Write(BitConverter.GetBytes(l_data.Length), 0, 4);
						l_out.Write(l_data, 0, l_data.Length);
					}
					catch (IOException)
					{
						m_clients.Remove(l_client);
					}
				}
			}
		}
	}
}
